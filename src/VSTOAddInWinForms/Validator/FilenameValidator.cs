/*
 * Checks attachment file names with three independent static tests: a length limit, a scan for
 * runs of disallowed characters, and a count and check of the dot extensions found in the name.
 * The extension test relies on GetAllDotExtensions, which lowercases every match so the fixed
 * lowercase comparisons ignore case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using VSTOAddInWinForms.Dto.Attachments;

namespace VSTOAddInWinForms.Validator
{
    public static class FilenameValidator
    {
        /// <summary>
        /// The limit is inclusive: a 90-character name passes and 91 fails; Length counts UTF-16
        /// code units.
        /// </summary>
        public static bool FilenameLengthBelowLimit(string filename)
        {
            // see XJustiz 3.1 number_of_allowed_chars_for_attachment_name
            return filename.Length <= 90;
        }

        /// <summary>
        /// The + joins adjacent disallowed characters into one match, and each match becomes (start
        /// index, length) cast to byte. Example: "ab #c.pdf" gives one tuple (2, 2) covering the
        /// space and the hash.
        /// </summary>
        public static List<Tuple<byte, byte>> FindNotAllowedChars(string filename)
        {
            // see XJustiz 3.1 prohibited_characters_in_attachment_name
            var regex = new Regex(@"([^-a-zA-Z0-9ÄäÖöÜüß_.]|\s)+");
            return regex.Matches(filename).Cast<Match> ( )
                        . Select ( x => Tuple.Create ( ( byte ) x.Index , ( byte ) x.Length ) )
                        . ToList ( ) ;
        }

        public static readonly HashSet<string> ValidSecondLevelExtensions = new HashSet<string> {
            ".pkcs7",
            ".p7s",
            ".p7m",
            ".sig",
            ".cms",
        };

        /// <summary>
        /// Extensions are counted anywhere in the name, not only at its end. Examples: "report"
        /// gives InvalidFileType, "a.ZIP" gives ProhibitedZipArchive, "claim.pdf.p7s" gives Valid,
        /// and "my.report.pdf" yields two extensions whose second, ".pdf", is not in the set, so
        /// TooManyDotsOrWrongSignatureExtension.
        /// </summary>
        public static AttachmentFilenameErrorEnum ValididateFilenameExtension ( string filename )
        {
            // see XJustiz 3.1 prohibited_character_sequences_in_attachment_name and XOeV 2.6 maximum_number_of_file_extensions
            List<string> lowercaseExtensions = GetAllDotExtensions ( filename ) ;
            if (lowercaseExtensions.Count == 0) { 
                return AttachmentFilenameErrorEnum.InvalidFileType;
            } else if ( lowercaseExtensions.Count == 1) {
                // one extension is valid
                // but not .zip
                if ( lowercaseExtensions [ 0 ] == ".zip" )
                {
                    return AttachmentFilenameErrorEnum.ProhibitedZipArchive;
                }
                else
                {
                    return AttachmentFilenameErrorEnum.Valid;
                }
            } else if ( lowercaseExtensions.Count == 2 && ValidSecondLevelExtensions.Contains (lowercaseExtensions [ 1 ] ) ) {
                // two extensions valid if second is from signature set;
                return AttachmentFilenameErrorEnum.Valid;
            } else {
                // more than two dots or invalid signatures
                return AttachmentFilenameErrorEnum.TooManyDotsOrWrongSignatureExtension;
            }
        }

        private static List<string> GetAllDotExtensions ( string filename )
        {
            // \w+ needs at least one word character after the dot, so a lone dot adds nothing:
            // "a..pdf" yields only ".pdf".
            var regex = new Regex ( @"\.\w+" ) ;
            return regex.Matches(filename).Cast<Match>().Select(x => filename.Substring(x.Index, x.Length).ToLowerInvariant()).ToList();
        }
    }
}

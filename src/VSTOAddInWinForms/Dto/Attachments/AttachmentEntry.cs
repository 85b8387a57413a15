/*
 * Holds one mail or network-folder attachment with its metadata and converts it to and from a
 * semicolon-separated header string. SerializeToHeader writes display name, document class, record
 * access, a component code and an optional confidentiality. ParseFromHeader reads that layout
 * back, logging empty fields instead of failing. CreateListFromFiles builds numbered entries from
 * a folder, and GetNetworkAttachmentIdComponents splits their ids back into folder and file.
 * Equality rests on AttachmentId, and filename validity is worked out from FileName the first time
 * it is asked for.
 */
using FileSystemHelper = VSTOAddInWinForms.Helper.FileSystemHelper;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VSTOAddInWinForms.Extensions;
using VSTOAddInWinForms.Validator;
using PathHelper = VSTOAddInWinForms.Helper.FileSystemHelper.PathHelper;

namespace VSTOAddInWinForms.Dto.Attachments
{
    public class AttachmentEntry
    {
        /// <summary>
        /// Cache for FilenameError; null means it has not been computed yet.
        /// </summary>
        private AttachmentFilenameErrorEnum? filenameError;

        public string AttachmentId { get; set; }

        public int Index { get; set; }

        public string FileName { get; set; }

        public string DisplayName { get; set; }

        public long FileSize { get; set; }

        public string DocumentClass { get; set; }

        public string DocumentConfidentiality { get; set; }

        public bool RecordAccess { get; set; }

        public EmailComponent Component { get; set; }

        public AttachmentFilenameErrorEnum FilenameError
        {
            get
            {
                // Validation runs on the first read only, and later reads return the stored
                // result.
                if (filenameError == null)
                {
                    filenameError = CheckIfFilenameIsValid(FileName);
                }
                return (AttachmentFilenameErrorEnum)filenameError;
            }
        }

        /// <summary>
        /// True when validation found a problem; a Valid result or an enum value of zero both count
        /// as not invalid.
        /// </summary>
        public bool IsFilenameInvalid => FilenameError != AttachmentFilenameErrorEnum.Valid && FilenameError != 0;

        public AttachmentTypeEnum AttachmentType { get; set; }

        public AttachmentEntry() { }

        /// <summary>
        /// Component starts as NotSet, so SerializeToHeader throws until a component is assigned;
        /// RecordAccess is true here but false after the parameterless constructor.
        /// </summary>
        public AttachmentEntry(string displayName, string fileName, long size, int index, string attachmentId, AttachmentTypeEnum attachmentType)
        {
            this.DisplayName = displayName;
            this.FileName = fileName;
            this.Index = index;
            this.FileSize = size;
            this.AttachmentId = attachmentId;
            this.Component = EmailComponent.NotSet;
            this.AttachmentType = attachmentType;
            this.RecordAccess = true;
        }

        public override bool Equals(object obj)
        {
            if (obj is AttachmentEntry other)
            {
                // An entry without an AttachmentId equals only itself.
                if (AttachmentId == null || other.AttachmentId == null)
                {
                    return ReferenceEquals(this, other);
                }
                else
                {
                    // string.Equals is ordinal and case-sensitive, so two entries with the same id
                    // are equal even when their names or sizes differ.
                    return AttachmentId.Equals(other.AttachmentId);
                }
            }
            return false;
        }

        /// <summary>
        /// Consistent with Equals: equal ids give equal hashes, and all entries without an id hash
        /// to 0 and are told apart by reference.
        /// </summary>
        public override int GetHashCode()
        {
            return AttachmentId?.GetHashCode() ?? 0;
        }

        public string SerializeToHeader()
        {
            if (Component == EmailComponent.NotSet)
            {
                throw new ArgumentException("Component is not set", nameof(Component));
            }

            // Any component other than Original is written as "003"; for example "a.pdf", class
            // "X", access true and Original give "a.pdf;X;true;001", and a null DocumentClass
            // leaves the second field empty.
            string component = Component == EmailComponent.Original ? "001" : "003";
            string header = DisplayName + ";" + DocumentClass + ";" + RecordAccess.ToString().ToLower() + ";" + component;
            // Confidentiality becomes a fifth field only when present, so headers always have four
            // or five fields.
            if (DocumentConfidentiality.IsNotNullOrEmpty())
                header += ";" + DocumentConfidentiality;

            return header;
        }

        /// <summary>
        /// Returns null only for an empty header or a wrong field count; an empty field is logged
        /// and leaves its property at the default, so callers can get a partly filled entry.
        /// </summary>
        public static AttachmentEntry ParseFromHeader(string header, int headerIndex, ILogger logger)
        {
            if (string.IsNullOrEmpty(header))
            {
                logger.Warning("Read header was empty");
                return null;
            }

            logger.Debug("Read header '{header}'", header);

            string[] headerFields = header.Split(';');
            // The bounds 4 and 5 match the four fields SerializeToHeader always writes plus the
            // optional confidentiality.
            if (headerFields.Length.Between(4, 5) == false)
            {
                logger.Warning("Invalid attachment header format");
                return null;
            }

            AttachmentEntry attachment = new AttachmentEntry { Index = headerIndex };

            if (string.IsNullOrEmpty(headerFields[0]))
            {
                logger.Error("No name for attachment found in header: {header}", header);
            }
            else
            {
                attachment.DisplayName = headerFields[0];
                // The name fills both properties, so FilenameError on a parsed entry checks the
                // header's display name.
                attachment.FileName = headerFields[0];
            }

            if (string.IsNullOrEmpty(headerFields[1]))
            {
                logger.Warning("No document class found in header: {header}", header);
            }
            else
            {
                attachment.DocumentClass = headerFields[1];
            }

            if (string.IsNullOrEmpty(headerFields[2]))
            {
                logger.Warning("No record access found on header: {header}", header);
            }
            else
            {
                // Only the exact lowercase "true" grants access; "True" or any other text gives
                // false.
                attachment.RecordAccess = headerFields[2].Equals(bool.TrueString.ToLower());
            }

            if (string.IsNullOrEmpty(headerFields[3]))
            {
                logger.Warning("Component not found on header: {header}", header);
            }
            else
            {
                // An unrecognised code gives NotSet, so the entry cannot be serialized again until
                // Component is set.
                attachment.Component = GetEmailComponent(headerFields[3], logger);
            }

            // The length check keeps a four-field header from indexing past the array.
            if (headerFields.Length > 4 && headerFields[4].IsNotNullOrEmpty())
            {
                attachment.DocumentConfidentiality = headerFields[4];
            }

            return attachment;
        }

        /// <summary>
        /// EnumerateFiles throws when the folder does not exist; an empty folder gives an empty
        /// list.
        /// </summary>
        public static List<AttachmentEntry> CreateListFromFiles(string selectedPath, ILogger logger)
        {
            int index = 0;
            // Lists only the files directly in the folder, sorted by name and numbered from 1.
            // ToList enumerates once, so the captured counter increments in sorted order. The id is
            // "folder/file", the form that restored entries have.
            var newFileList = new DirectoryInfo(selectedPath).EnumerateFiles().OrderBy(f => f.Name).Select(f => new AttachmentEntry(f.Name, f.Name, f.Length, ++index, PathHelper.CombinePaths(f.Directory.Name, f.Name), AttachmentTypeEnum.NetworkFolderAttachment) { }).ToList();
            string newFileContent = string.Join(", ", newFileList.Select(f => $"[FileName: {f.FileName}, AttachmentId: {f.AttachmentId}]"));
            logger.Debug("New network attachment entries: {newFileContent}", newFileContent);

            return newFileList;
        }

        /// <summary>
        /// Splits an id in the folder/file form; "Scans/a.pdf" gives ("Scans", "a.pdf"), "a.pdf" or
        /// "x/y/a.pdf" throw ArgumentException, and a null or empty id throws
        /// ArgumentNullException.
        /// </summary>
        public (string fileLocation, string filename) GetNetworkAttachmentIdComponents()
        {
            var id = this.AttachmentId;
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException(nameof(AttachmentId));
            }

            var components = id.Split('/');
            if (components.Length != 2)
            {
                throw new ArgumentException("AttachmentId could not be split into folder and file: " + id);
            }

            return (components[0], components[1]);
        }

        /// <summary>
        /// Starts from StateUnknown and returns it unchanged for a null or empty name. Otherwise
        /// each failed check ORs its flag in. Only when none of the five error flags is set is the
        /// result replaced by Valid, so a name that is too long and has a bad character keeps
        /// StateUnknown with InvalidLength and ContainsInvalidChars added.
        /// </summary>
        private static AttachmentFilenameErrorEnum CheckIfFilenameIsValid(string filename)
        {
            var error = AttachmentFilenameErrorEnum.StateUnknown;
            if (filename.IsNullOrEmpty())
            {
                return error;
            }

            if (FilenameValidator.FilenameLengthBelowLimit(filename) == false)
            {
                error |= AttachmentFilenameErrorEnum.InvalidLength;
            }
            if (FilenameValidator.FindNotAllowedChars(filename).Any())
            {
                error |= AttachmentFilenameErrorEnum.ContainsInvalidChars;
            }
            // The extension check returns its own flag value, which is merged in as it is.
            var extError = FilenameValidator.ValididateFilenameExtension(filename);
            if (extError != AttachmentFilenameErrorEnum.Valid)
            {
                error |= extError;
            }

            if (error.HasFlag(AttachmentFilenameErrorEnum.InvalidLength) == false
            && error.HasFlag(AttachmentFilenameErrorEnum.ContainsInvalidChars) == false
            && error.HasFlag(AttachmentFilenameErrorEnum.TooManyDotsOrWrongSignatureExtension) == false
            && error.HasFlag(AttachmentFilenameErrorEnum.InvalidFileType) == false
            && error.HasFlag(AttachmentFilenameErrorEnum.ProhibitedZipArchive) == false)
            {
                error = AttachmentFilenameErrorEnum.Valid;
            }

            return error;
        }

        /// <summary>
        /// Determines the email component type based on the provided component code.
        /// </summary>
        /// <param name="component">The component code ('001', '003').</param>
        /// <param name="logger">The logger instance used to log warnings.</param>
        /// <returns>The corresponding EmailComponent type.</returns>
        private static EmailComponent GetEmailComponent(string component, ILogger logger)
        {
            switch (component)
            {
                case "001":
                    return EmailComponent.Original;
                case "003":
                    return EmailComponent.Signature;
                // A NotSet result makes SerializeToHeader throw for this entry.
                default:
                    logger.Warning("Component unrecognized in header");
                    return EmailComponent.NotSet;
            }
        }
    }
}

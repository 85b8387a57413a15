/*
 * Checks AttachmentEntry's checks on file names and its header form. The theory maps names to
 * error flags. The length test finds the longest valid name. The header tests write an entry as
 * semicolon-separated fields, read it back, refuse headers with the wrong field count, and handle
 * a component code that has no matching value.
 */
using Serilog.Core;

using VSTOAddInWinForms.Dto.Attachments;

using Xunit;

namespace OutlookAddIn.Tests
{
    public class FileNameRuleTests
    {
        /// <summary>
        /// Errors are flags: "Anlage#1 (neu).zip" gets both the invalid-character and the zip flag,
        /// so the name checks do not stop at the first error. ".pdf.p7s" is valid, while
        /// ".pdf.docx" and a name with three dots are refused.
        /// </summary>
        [Theory]
        [InlineData("Klage.pdf", AttachmentFilenameErrorEnum.Valid)]
        [InlineData("Klage.pdf.p7s", AttachmentFilenameErrorEnum.Valid)]
        [InlineData("Klage", AttachmentFilenameErrorEnum.InvalidFileType)]
        [InlineData("Akte.zip", AttachmentFilenameErrorEnum.ProhibitedZipArchive)]
        [InlineData("Klage.pdf.docx", AttachmentFilenameErrorEnum.TooManyDotsOrWrongSignatureExtension)]
        [InlineData("a.b.c.pdf", AttachmentFilenameErrorEnum.TooManyDotsOrWrongSignatureExtension)]
        [InlineData("Anlage K1.pdf", AttachmentFilenameErrorEnum.ContainsInvalidChars)]
        [InlineData("Anlage#1 (neu).zip", AttachmentFilenameErrorEnum.ContainsInvalidChars | AttachmentFilenameErrorEnum.ProhibitedZipArchive)]
        public void FileNamesAreCheckedAsTheErvAllows(string fileName, AttachmentFilenameErrorEnum expected)
        {
            var entry = new AttachmentEntry(fileName, fileName, 10, 1, "0A", AttachmentTypeEnum.EmailAttachment);

            Assert.Equal(expected, entry.FilenameError);
            // IsFilenameInvalid is true exactly when any error flag is set.
            Assert.Equal(expected != AttachmentFilenameErrorEnum.Valid, entry.IsFilenameInvalid);
        }

        [Fact]
        public void NinetyCharactersAreTheLongestValidName()
        {
            // 86 characters plus ".pdf" make 90 characters, which is valid; one more character
            // gives InvalidLength.
            var longest = new string('a', 86) + ".pdf";

            Assert.Equal(AttachmentFilenameErrorEnum.Valid, new AttachmentEntry(longest, longest, 1, 1, "0A", AttachmentTypeEnum.EmailAttachment).FilenameError);
            Assert.Equal(AttachmentFilenameErrorEnum.InvalidLength, new AttachmentEntry("a" + longest, "a" + longest, 1, 1, "0A", AttachmentTypeEnum.EmailAttachment).FilenameError);
        }

        [Fact]
        public void HeaderRoundTripKeepsFourOrFiveFields()
        {
            var entry = new AttachmentEntry("Klage.pdf", "Klage.pdf", 10, 1, "0A", AttachmentTypeEnum.EmailAttachment)
            {
                DocumentClass = "001",
                RecordAccess = false,
                Component = EmailComponent.Signature
            };

            // The fields are name, document class, record access as lowercase true or false, and
            // component, with Signature written as "003".
            Assert.Equal("Klage.pdf;001;false;003", entry.SerializeToHeader());
            entry.DocumentConfidentiality = "002";
            // The second argument becomes the Index of the entry read back, here 3.
            var read = AttachmentEntry.ParseFromHeader(entry.SerializeToHeader(), 3, Logger.None);

            // Setting a confidentiality adds it as a fifth field.
            Assert.Equal("Klage.pdf;001;false;003;002", entry.SerializeToHeader());
            Assert.Equal(("Klage.pdf", "001", false, EmailComponent.Signature, "002", 3),
                (read.FileName, read.DocumentClass, read.RecordAccess, read.Component, read.DocumentConfidentiality, read.Index));
        }

        /// <summary>
        /// Three fields, six fields and an empty string are all refused with null.
        /// </summary>
        [Theory]
        [InlineData("Klage.pdf;001;true")]
        [InlineData("Klage.pdf;001;true;001;002;x")]
        [InlineData("")]
        public void HeaderWithAnotherFieldCountIsNotRead(string header)
        {
            Assert.Null(AttachmentEntry.ParseFromHeader(header, 1, Logger.None));
        }

        [Fact]
        public void UnknownComponentIsReadAsNotSetAndCannotBeWrittenAgain()
        {
            // Component code "002" is not mapped, so it is read as NotSet, and writing a NotSet
            // component throws.
            var read = AttachmentEntry.ParseFromHeader("Klage.pdf;001;true;002", 1, Logger.None);

            Assert.Equal(EmailComponent.NotSet, read.Component);
            Assert.Throws<System.ArgumentException>(() => read.SerializeToHeader());
        }
    }
}

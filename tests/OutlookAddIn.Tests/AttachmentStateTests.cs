/*
 * Tests GetAttachmentState, which sums up a mail's attachment entries against an AppConfig. It
 * reports mixing of mail attachments with transfer-folder entries, file count and total size
 * against the limits, invalid names and duplicates. Entries are handed over in a BindingSource.
 * StateOf builds them from real temporary files attached to a fresh mail and pairs them with a
 * config whose limits are set low.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using OutlookAddIn.Configuration;

using Serilog.Core;

using VSTOAddInWinForms.Dto.Attachments;
using VSTOAddInWinForms.Extensions;

using Xunit;

using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookAddIn.Tests
{
    public class AttachmentStateTests
    {
        /// <summary>
        /// Built from default settings with no logger, for the test whose result does not depend on
        /// the limits.
        /// </summary>
        private static readonly AppConfig Config = new AppConfig(new Properties.Settings(), null);

        private static Outlook.MailItem NewMail() => (Outlook.MailItem)new Outlook.Application().CreateItem(Outlook.OlItemType.olMailItem);

        [Fact]
        public void MailAndTransferFolderEntriesTogetherAreMixed()
        {
            var entries = new BindingSource { DataSource = new List<AttachmentEntry> { new AttachmentEntry("a.pdf", "a.pdf", 10, 1, "0A", AttachmentTypeEnum.EmailAttachment) } };
            // A single email attachment on its own does not count as mixed.
            Assert.False(NewMail().GetAttachmentState(Config, entries).MixedAttachments);

            // Adding one network-folder entry to the same BindingSource is enough to make the
            // attachments mixed.
            entries.Add(new AttachmentEntry("b.pdf", "b.pdf", 10, 2, "Ordner/b.pdf", AttachmentTypeEnum.NetworkFolderAttachment));
            var state = NewMail().GetAttachmentState(Config, entries);

            Assert.True(state.HasAttachments);
            Assert.True(state.MixedAttachments);
            Assert.True(state.HasEmailAttachments);
            Assert.True(state.HasNetworkFolderAttachments);
        }

        /// <summary>
        /// Each (name, size) pair becomes a zero-filled temporary file attached to the mail and is
        /// then converted to an entry. The config allows at most 2 files and a size limit of 2.
        /// </summary>
        private static CurrentAttachmentState StateOf(params (string name, int size)[] files)
        {
            var mail = NewMail();
            foreach (var (name, size) in files)
            {
                mail.Attachments.Add(AddInHost.CreateFile(name, size));
            }
            var entries = new BindingSource { DataSource = mail.Attachments.Cast<Outlook.Attachment>().Select(a => a.ToAttachmentEntry(Logger.None)).ToList() };
            var config = new AppConfig(new Properties.Settings { MaxNumberOfFiles = 2, MaxTotalFileSizeLimit = 2 }, null);
            return mail.GetAttachmentState(config, entries);
        }

        [Fact]
        public void LimitsInvalidNamesAndDuplicatesAreReported()
        {
            // Three 1024-byte files give 3 files against a limit of 2 and 3072 bytes in total. The
            // space in "Anlage K1.pdf" is the single name error, and the two "Klage.pdf" files are
            // the duplicates.
            var state = StateOf(("Klage.pdf", 1024), ("Klage.pdf", 1024), ("Anlage K1.pdf", 1024));

            Assert.True(state.FileCountLimitExceeded);
            Assert.Equal(3u, state.TotalFilenumber);
            Assert.True(state.SizeLimitExceeded);
            Assert.Equal(3072m, state.TotalFileSize);
            Assert.True(state.FileNameError);
            Assert.Equal(1u, state.FileNameErrorCount);
            Assert.True(state.HasDuplicateAttachments);
        }

        [Fact]
        public void AttachmentsAtTheLimitsPass()
        {
            // Two 1024-byte files, 2048 bytes in total, pass with a size limit of 2, so a total
            // exactly at the limit does not count as exceeded.
            var state = StateOf(("Klage.pdf", 1024), ("Anlage_K1.pdf", 1024));

            Assert.False(state.FileCountLimitExceeded);
            Assert.False(state.SizeLimitExceeded);
            Assert.False(state.FileNameError);
            Assert.False(state.HasDuplicateAttachments);
        }
    }
}

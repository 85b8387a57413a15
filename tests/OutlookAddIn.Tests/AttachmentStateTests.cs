using System.Collections.Generic;
using System.Windows.Forms;

using OutlookAddIn.Configuration;

using VSTOAddInWinForms.Dto.Attachments;
using VSTOAddInWinForms.Extensions;

using Xunit;

using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookAddIn.Tests
{
    public class AttachmentStateTests
    {
        private static readonly AppConfig Config = new AppConfig(new Properties.Settings(), null);

        private static Outlook.MailItem NewMail() => (Outlook.MailItem)new Outlook.Application().CreateItem(Outlook.OlItemType.olMailItem);

        [Fact]
        public void MailAndTransferFolderEntriesTogetherAreMixed()
        {
            var entries = new BindingSource { DataSource = new List<AttachmentEntry> { new AttachmentEntry("a.pdf", "a.pdf", 10, 1, "0A", AttachmentTypeEnum.EmailAttachment) } };
            Assert.False(NewMail().GetAttachmentState(Config, entries).MixedAttachments);

            entries.Add(new AttachmentEntry("b.pdf", "b.pdf", 10, 2, "Ordner/b.pdf", AttachmentTypeEnum.NetworkFolderAttachment));
            var state = NewMail().GetAttachmentState(Config, entries);

            Assert.True(state.HasAttachments);
            Assert.True(state.MixedAttachments);
            Assert.True(state.HasEmailAttachments);
            Assert.True(state.HasNetworkFolderAttachments);
        }
    }
}

/*
 * Works the attachments tab of the form shown for a mail to a court. It checks which attachments
 * are listed, that a document class stays with the entry it was set on, the per-file name error
 * label, the send button, and the refusal of the signature option for a file that is not a
 * signature. It also checks that the list keeps in step as attachments are added to and removed
 * from the mail after the form is open.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;

using VSTOAddInWinForms.Dto.Attachments;

using Xunit;

namespace OutlookAddIn.Tests
{
    public class AttachmentsTabTests
    {
        [Fact]
        public void EachAttachmentIsClassifiedAndInvalidNamesAreShownWithTheirReasons()
        {
            using var host = new AddInHost();
            var mail = host.CreateMail(AddInHost.CourtAddress);
            mail.Attachments.Add(AddInHost.CreateFile("Klage.pdf"));
            mail.Attachments.Add(AddInHost.CreateFile("Anlage K1.pdf"));
            // The zero-byte file is expected to be left out of the list.
            mail.Attachments.Add(AddInHost.CreateFile("leer.pdf", 0));
            var form = host.Display(mail);
            // Index 2 is the attachments tab.
            AddInHost.Find<TabControl>(form, "tabControl").SelectedIndex = 2;
            var list = AddInHost.Find<ListBox>(form, "listBoxAttachments");
            var documentClass = AddInHost.Find<ComboBox>(form, "comboBoxDocumentclass");

            // The test sets the class on the first entry, then selects the second to read its
            // error label, then goes back to the first to check that the class stayed with it.
            list.SelectedIndex = 0;
            documentClass.SelectedValue = "001";
            list.SelectedIndex = 1;
            var invalidNameError = AddInHost.Find<Label>(form, "labelAttachmentFilenameError").Text;
            list.SelectedIndex = 0;

            Assert.Equal(new[] { "Klage.pdf", "Anlage K1.pdf" }, list.Items.Cast<AttachmentEntry>().Select(e => e.FileName));
            Assert.Equal("001", documentClass.SelectedValue);
            Assert.Equal("001", list.Items.Cast<AttachmentEntry>().First().DocumentClass);
            Assert.StartsWith("Ungültige Zeichen", invalidNameError);
            // With an invalid name among the attachments, the send button is expected to be
            // disabled.
            Assert.False(AddInHost.Find<Button>(form, "buttonCheckAndSend").Enabled);
        }

        [Fact]
        public void NonSignatureFileCannotBeMarkedAsSignature()
        {
            using var host = new AddInHost();
            var mail = host.CreateMail(AddInHost.CourtAddress);
            mail.Attachments.Add(AddInHost.CreateFile("Klage.pdf"));
            var form = host.Display(mail);
            AddInHost.Find<TabControl>(form, "tabControl").SelectedIndex = 2;
            string message = null;
            // The modal message box blocks the radio button's handler, so the timer that closes it
            // must be running before the click.
            using var timer = AddInHost.CloseNextMessageBox(text => message = text);

            AddInHost.Find<RadioButton>(form, "radioElementSignatur").Checked = true;

            Assert.StartsWith("Bei dem Anhang muss es sich um eine abgesetzte Signatur handeln", message);
            // After the refusal the radio button is unchecked again and the entry's component
            // stays NotSet.
            Assert.False(AddInHost.Find<RadioButton>(form, "radioElementSignatur").Checked);
            Assert.Equal(EmailComponent.NotSet, AddInHost.Find<ListBox>(form, "listBoxAttachments").Items.Cast<AttachmentEntry>().Single().Component);
        }

        [Fact]
        public void AttachmentsAddedAndRemovedInTheComposeWindowFollowInTheList()
        {
            using var host = new AddInHost();
            var mail = host.CreateMail(AddInHost.CourtAddress);
            mail.Attachments.Add(AddInHost.CreateFile("Klage.pdf"));
            var form = host.Display(mail);
            var list = AddInHost.Find<ListBox>(form, "listBoxAttachments");

            // The list is expected to update without the form being shown again.
            mail.Attachments.Add(AddInHost.CreateFile("Anlage_K1.pdf"));
            Assert.Equal(new[] { "Klage.pdf", "Anlage_K1.pdf" }, list.Items.Cast<AttachmentEntry>().Select(e => e.FileName));

            // Outlook's attachment collection counts from 1, so Remove(1) takes out "Klage.pdf"
            // and leaves only "Anlage_K1.pdf".
            mail.Attachments.Remove(1);
            Assert.Equal(new[] { "Anlage_K1.pdf" }, list.Items.Cast<AttachmentEntry>().Select(e => e.FileName));
        }
    }
}

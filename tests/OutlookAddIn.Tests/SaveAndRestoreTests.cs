/*
 * Tests saving the form's data into the mail and reading it back in a new form.
 * DisplayWithMailData fills the required mail data for a court mail with one attachment. The first
 * test fills all tabs, saves, and then shows the same mail again to compare each field. The second
 * leaves the attachment without a document class and checks that saving is refused and nothing is
 * written to the mail.
 */
using System.Linq;
using System.Windows.Forms;

using VSTOAddInWinForms.Dto.Xoev;

using Xunit;

using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookAddIn.Tests
{
    public class SaveAndRestoreTests
    {
        /// <summary>
        /// A mail to a court with one attachment, its required mail data filled in the form.
        /// </summary>
        private static (Outlook.MailItem mail, Form form) DisplayWithMailData(AddInHost host)
        {
            var mail = host.CreateMail(AddInHost.CourtAddress);
            // The attachment lets both tests reach the attachment checks; the second test leaves
            // it without a document class.
            mail.Attachments.Add(AddInHost.CreateFile("Klageschrift.pdf"));
            var form = host.Display(mail);
            AddInHost.Find<ComboBox>(form, "comboBoxCourtName").SelectedValue = "K4101";
            AddInHost.Find<TextBox>(form, "textBoxSenderReferenceNumber").Text = "12 O 345/26";
            AddInHost.Find<TextBox>(form, "textBoxRecipientReferenceNumber").Text = "AZ-2026-1";
            AddInHost.Find<ComboBox>(form, "comboBoxSubjectArea").SelectedValue = "ZIV";
            return (mail, form);
        }

        [Fact]
        public void SavedFormDataIsRestoredInANewComposeWindow()
        {
            using var host = new AddInHost();
            var (mail, form) = DisplayWithMailData(host);
            // Optional fields are set too, so the restore covers more than the required data.
            AddInHost.Find<ComboBox>(form, "comboBoxSendingPriority").SelectedValue = "002";
            AddInHost.Find<TextBox>(form, "textBoxLitigationIssue").Text = "Kaufpreisforderung";

            var tabs = AddInHost.Find<TabControl>(form, "tabControl");
            // Each group of controls is filled with its own tab selected.
            tabs.SelectedTab = AddInHost.Find<TabPage>(form, "tabPageAttachmentDetails");
            AddInHost.Find<ComboBox>(form, "comboBoxDocumentclass").SelectedValue = "002";
            AddInHost.Find<ComboBox>(form, "comboBoxDocumentConfidentiality").SelectedValue = "002";
            AddInHost.Find<RadioButton>(form, "radioElementOriginal").Checked = true;

            tabs.SelectedTab = AddInHost.Find<TabPage>(form, "tabPartyToTheProceedings");
            AddInHost.Find<CheckBox>(form, "checkBoxHasPartyToTheProceedings").Checked = true;
            AddInHost.Find<RadioButton>(form, "radioButtonNaturalPerson").Checked = true;
            AddInHost.Find<ComboBox>(form, "comboBoxPartyRole").SelectedValue = "001";
            AddInHost.Find<TextBox>(form, "textBoxPartyPersonsFirstName").Text = "Erika";
            AddInHost.Find<TextBox>(form, "textBoxPartyPersonsLastName").Text = "Mustermann";
            AddInHost.Find<ComboBox>(form, "comboBoxPartyPersonsGender").SelectedValue = "2";
            AddInHost.Find<Button>(form, "buttonAddParty").PerformClick();

            // Saving runs after the click, so messages are pumped; the hidden form shows that the
            // save went through.
            AddInHost.Find<Button>(form, "buttonCheckAndSend").PerformClick();
            AddInHost.Pump(500);
            Assert.False(form.Visible);

            // Showing the same mail again builds a new form, which must get its values from the
            // data saved on the mail.
            var restored = host.Display(mail);

            Assert.True(AddInHost.Find<CheckBox>(restored, "checkBoxRecipientIsCourt").Checked);
            Assert.Equal("K4101", AddInHost.Find<ComboBox>(restored, "comboBoxCourtName").SelectedValue);
            Assert.Equal("12 O 345/26", AddInHost.Find<TextBox>(restored, "textBoxSenderReferenceNumber").Text);
            Assert.Equal("AZ-2026-1", AddInHost.Find<TextBox>(restored, "textBoxRecipientReferenceNumber").Text);
            Assert.Equal("ZIV", AddInHost.Find<ComboBox>(restored, "comboBoxSubjectArea").SelectedValue);
            Assert.Equal("002", AddInHost.Find<ComboBox>(restored, "comboBoxSendingPriority").SelectedValue);
            Assert.Equal("Kaufpreisforderung", AddInHost.Find<TextBox>(restored, "textBoxLitigationIssue").Text);
            Assert.Equal("002", AddInHost.Find<ComboBox>(restored, "comboBoxDocumentclass").SelectedValue);
            Assert.Equal("002", AddInHost.Find<ComboBox>(restored, "comboBoxDocumentConfidentiality").SelectedValue);
            Assert.True(AddInHost.Find<RadioButton>(restored, "radioElementOriginal").Checked);
            Assert.True(AddInHost.Find<CheckBox>(restored, "checkBoxHasPartyToTheProceedings").Checked);
            // Assert.Single also returns the only party, which the next lines inspect.
            var participation = Assert.Single(AddInHost.Find<ListBox>(restored, "listBoxPartyToTheProceedings").Items.Cast<Participation>());
            Assert.Equal("Erika Mustermann (Natürliche Person) als Kläger", participation.ToString());
            // The gender value "2" chosen in the form comes back as the value "weiblich" in the
            // restored party.
            Assert.Equal("weiblich", ((NaturalPersonParticipantDetails)participation.Participant.Details).Gender.Value);
        }

        [Fact]
        public void SaveWithAnUnclassifiedAttachmentShowsTheAttachmentsTabAndWritesNothing()
        {
            using var host = new AddInHost();
            var (mail, form) = DisplayWithMailData(host);

            // The attachment has no document class yet, so the check fails.
            AddInHost.Find<Button>(form, "buttonCheckAndSend").PerformClick();
            AddInHost.Pump(300);

            Assert.Equal("tabPageAttachmentDetails", AddInHost.Find<TabControl>(form, "tabControl").SelectedTab.Name);
            Assert.True(form.Visible);
            // GetProperty throws when the named property is absent, which shows the sender data
            // was never written to the mail.
            Assert.Throws<System.Runtime.InteropServices.COMException>(() => mail.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/string/{00020386-0000-0000-C000-000000000046}/xaz_sender"));
        }
    }
}

/*
 * Tests the checks on a mail's recipients, both when the form opens and after recipients change in
 * the compose window. Display returns null when a mail is rejected, and the message box text is
 * captured instead. The last test gives an Exchange recipient an SMTP address through its
 * AddressEntry.
 */
using System.Windows.Forms;

using Xunit;

using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookAddIn.Tests
{
    public class RecipientTests
    {
        [Fact]
        public void RecipientAddedInTheComposeWindowIsCheckedAfterADelay()
        {
            using var host = new AddInHost();
            var mail = host.CreateMail(AddInHost.CourtAddress);
            var form = host.Display(mail);
            var errors = AddInHost.Find<Label>(form, "labelErrorFilecountOrSize");

            // The recipient is added after the form is shown, and the error is not there straight
            // away.
            mail.Recipients.Add("kanzlei@example.org").Type = (int)Outlook.OlMailRecipientType.olCC;
            Assert.DoesNotContain("nur an einen Empfänger", errors.Text);

            // Pumping messages for 700 ms lets the delayed recipient check run and update the
            // label.
            AddInHost.Pump(700);
            Assert.Contains("Im elektronischen Rechtsverkehr darf die Nachricht nur an einen Empfänger gesendet werden.", errors.Text);
        }

        /// <summary>
        /// Both cases are rejected: two direct recipients, and a single recipient whose type is CC.
        /// </summary>
        [Theory]
        [InlineData(Outlook.OlMailRecipientType.olTo, true)]
        [InlineData(Outlook.OlMailRecipientType.olCC, false)]
        public void OnlyOneDirectRecipientIsAccepted(Outlook.OlMailRecipientType type, bool secondRecipient)
        {
            using var host = new AddInHost();
            var mail = host.CreateMail();
            mail.Recipients.Add("poststelle@ag-koeln.example.org").Type = (int)type;
            if (secondRecipient)
            {
                mail.Recipients.Add("kanzlei@example.org");
            }
            string message = null;
            // The helper closes the next message box and passes its text to the callback, so the
            // test does not block on a modal dialog.
            using var timer = AddInHost.CloseNextMessageBox(text => message = text);

            // A null result means the form was never opened for this mail.
            Assert.Null(host.Display(mail));
            Assert.Equal("Im elektronischen Rechtsverkehr darf die Nachricht nur an einen Empfänger gesendet werden.", message);
        }

        [Fact]
        public void ExchangeUserIsJudgedByItsPrimarySmtpAddress()
        {
            using var host = new AddInHost();
            // The address is an Exchange directory path, so it cannot be recognised as a court
            // from the string alone.
            var mail = host.CreateMail("Poststelle </o=Justiz/ou=Exchange/cn=Recipients/cn=poststelle>");
            // The ExchangeUser carries the primary SMTP address, and the court check uses that
            // address instead of the Address text.
            mail.Recipients[1].AddressEntry = new Outlook.AddressEntry(mail.Recipients[1].Address,
                Outlook.OlAddressEntryUserType.olExchangeUserAddressEntry, new Outlook.ExchangeUser("poststelle@landgericht-koeln.example.org"));

            var form = host.Display(mail);

            Assert.True(AddInHost.Find<CheckBox>(form, "checkBoxRecipientIsCourt").Checked);
        }
    }
}

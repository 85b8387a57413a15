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
            var mail = host.CreateMail("Amtsgericht Köln <poststelle@ag-koeln.example.org>");
            var form = host.Display(mail);
            var errors = AddInHost.Find<Label>(form, "labelErrorFilecountOrSize");

            mail.Recipients.Add("kanzlei@example.org").Type = (int)Outlook.OlMailRecipientType.olCC;
            Assert.DoesNotContain("nur an einen Empfänger", errors.Text);

            AddInHost.Pump(700);
            Assert.Contains("Im elektronischen Rechtsverkehr darf die Nachricht nur an einen Empfänger gesendet werden.", errors.Text);
        }
    }
}

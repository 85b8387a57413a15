/*
 * Tests a transfer folder picked for large documents in place of mail attachments. The folder
 * dialog is answered by ChooseFolderInNextDialog, and the folder's files then appear as
 * AttachmentEntry items in the attachment list. Choosing the folder again reads it afresh, keeping
 * settings for files that remain. The test then checks how mail attachments conflict with the
 * folder and how removing the folder entries resolves this.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;

using VSTOAddInWinForms.Dto.Attachments;

using Xunit;

namespace OutlookAddIn.Tests
{
    public class TransferFolderTests
    {
        [Fact]
        public void TransferFolderIsChosenReReadAndRemoved()
        {
            using var host = new AddInHost();
            var mail = host.CreateMail(AddInHost.CourtAddress);
            var form = host.Display(mail);
            AddInHost.Find<TabControl>(form, "tabControl").SelectedIndex = 2;
            // CreateFile returns a file path, so the folder already holds Gutachten.pdf when the
            // second file is written next to it.
            var folder = Path.GetDirectoryName(AddInHost.CreateFile("Gutachten.pdf"));
            File.WriteAllBytes(Path.Combine(folder, "Anlage_K1.pdf"), new byte[10]);
            var list = AddInHost.Find<ListBox>(form, "listBoxAttachments");
            var choose = AddInHost.Find<Button>(form, "buttonChooseNetworkFolderPath");

            // The folder can be chosen only once this box is checked.
            AddInHost.Find<CheckBox>(form, "checkBoxEnableNeworkFolder").Checked = true;
            // The helper answers only the next dialog and is disposed right after the click.
            using (AddInHost.ChooseFolderInNextDialog(folder))
            {
                choose.PerformClick();
            }
            Assert.Equal(new[] { "Anlage_K1.pdf", "Gutachten.pdf" }, list.Items.Cast<AttachmentEntry>().Select(e => e.FileName));
            // The text box shows the folder's name, not its full path.
            Assert.Equal(Path.GetFileName(folder), AddInHost.Find<TextBox>(form, "textBoxNetworkFolderPath").Text);

            // Index 1 is Gutachten.pdf here; its class is set to check that it survives the
            // re-read.
            list.SelectedIndex = 1;
            AddInHost.Find<ComboBox>(form, "comboBoxDocumentclass").SelectedValue = "002";
            File.Delete(Path.Combine(folder, "Anlage_K1.pdf"));
            File.WriteAllBytes(Path.Combine(folder, "Vollmacht.pdf"), new byte[10]);
            // Choosing the same folder again drops the deleted file, adds the new one and keeps
            // Gutachten.pdf's document class.
            using (AddInHost.ChooseFolderInNextDialog(folder))
            {
                choose.PerformClick();
            }
            var entries = list.Items.Cast<AttachmentEntry>().ToList();
            Assert.Equal(new[] { "Gutachten.pdf", "Vollmacht.pdf" }, entries.Select(e => e.FileName));
            Assert.Equal("002", entries[0].DocumentClass);

            // Adding a mail attachment while a folder is chosen produces an error and disables
            // sending.
            mail.Attachments.Add(AddInHost.CreateFile("Klage.pdf"));
            Assert.Contains("Sie haben bereits einen Ordner für die Übertragung großer Dokumente ausgewählt.", AddInHost.Find<Label>(form, "labelErrorFilecountOrSize").Text);
            Assert.False(AddInHost.Find<Button>(form, "buttonCheckAndSend").Enabled);

            // Removing the folder entries leaves only the mail's own attachment in the list.
            AddInHost.Find<Button>(form, "buttonDeleteNetworkFolderEntries").PerformClick();
            Assert.Equal(new[] { "Klage.pdf" }, list.Items.Cast<AttachmentEntry>().Select(e => e.FileName));
        }
    }
}

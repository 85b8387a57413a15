/*
 * Tests the parties tab by adding, editing and removing parties in its list box. Parties are
 * entered through the input controls and committed with the add or update button. The list box
 * then holds Participation objects, whose ToString text the test checks.
 */
using System.Linq;
using System.Windows.Forms;

using VSTOAddInWinForms.Dto.Xoev;

using Xunit;

namespace OutlookAddIn.Tests
{
    public class PartiesTabTests
    {
        [Fact]
        public void PartiesAreAddedUpdatedAndRemovedUpToFive()
        {
            using var host = new AddInHost();
            var form = host.Display(host.CreateMail(AddInHost.CourtAddress));
            AddInHost.Find<TabControl>(form, "tabControl").SelectedIndex = 1;
            // The party inputs are used only after this box is checked.
            AddInHost.Find<CheckBox>(form, "checkBoxHasPartyToTheProceedings").Checked = true;
            var parties = AddInHost.Find<ListBox>(form, "listBoxPartyToTheProceedings");
            var add = AddInHost.Find<Button>(form, "buttonAddParty");

            // Five organisations fill the list to its limit, which disables the add button.
            for (var i = 1; i <= 5; i++)
            {
                AddInHost.Find<RadioButton>(form, "radioButtonOrganization").Checked = true;
                AddInHost.Find<ComboBox>(form, "comboBoxPartyRole").SelectedValue = "002";
                AddInHost.Find<TextBox>(form, "textBoxPartyName").Text = $"Beispiel {i} GmbH";
                add.PerformClick();
            }
            Assert.Equal(5, parties.Items.Count);
            Assert.False(add.Enabled);

            // Selecting an entry loads that party back into the input fields, which the update
            // button then writes back.
            parties.SelectedIndex = 0;
            Assert.Equal("Beispiel 1 GmbH", AddInHost.Find<TextBox>(form, "textBoxPartyName").Text);
            AddInHost.Find<TextBox>(form, "textBoxPartyName").Text = "Muster AG";
            AddInHost.Find<Button>(form, "buttonUpdateParty").PerformClick();
            // The text has the form name, kind in parentheses, then "als" and the role; the role
            // value "002" set above shows here as "Beklagter".
            Assert.Contains("Muster AG (Organisation) als Beklagter", parties.Items.Cast<Participation>().Select(p => p.ToString()));

            parties.SelectedIndex = 0;
            // Removing one party drops the count below five and enables the add button again.
            AddInHost.Find<Button>(form, "buttonRemoveParty").PerformClick();
            Assert.Equal(4, parties.Items.Count);
            Assert.True(add.Enabled);
        }
    }
}

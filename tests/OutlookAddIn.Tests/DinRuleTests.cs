/*
 * Checks the DIN 91379 data-type extensions on strings, and that the party fields on the form are
 * checked against the data type meant for them. Entering a person with a digit in the first name
 * is refused with a datatype A message. An organization name that only datatype D accepts in the
 * theory is added.
 */
using System.Windows.Forms;

using VSTOAddInWinForms.Extensions;

using Xunit;

namespace OutlookAddIn.Tests
{
    public class DinRuleTests
    {
        /// <summary>
        /// Each row gives the results for datatypes A, B, C and D. In these rows each type accepts
        /// at least what the type before it does: digits and spaces fail only A, the Greek letter
        /// passes only D, and Cyrillic fails all four.
        /// </summary>
        [Theory]
        [InlineData("Müller-Lüdenscheidt", true, true, true, true)]
        [InlineData("Hauptstraße 5a", false, true, true, true)]
        [InlineData("12 O 345/26", false, true, true, true)]
        [InlineData("Ωmega Beteiligungs GmbH", false, false, false, true)]
        [InlineData("Москва", false, false, false, false)]
        public void TextIsCheckedAgainstTheDinDataTypes(string text, bool a, bool b, bool c, bool d)
        {
            // Comparing one tuple shows all four results in a single failure message.
            Assert.Equal((a, b, c, d), (text.IsDIN91379DatatypeACompliant(), text.IsDIN91379DatatypeBCompliant(), text.IsDIN91379DatatypeCCompliant(), text.IsDIN91379DatatypeDCompliant()));
        }

        [Fact]
        public void PartyFieldsUseTheirDinDataTypes()
        {
            using var host = new AddInHost();
            var form = host.Display(host.CreateMail(AddInHost.CourtAddress));
            // Tab 1 holds the parties, and the checkbox must be ticked before a party can be
            // added.
            AddInHost.Find<TabControl>(form, "tabControl").SelectedIndex = 1;
            AddInHost.Find<CheckBox>(form, "checkBoxHasPartyToTheProceedings").Checked = true;
            var add = AddInHost.Find<Button>(form, "buttonAddParty");
            var parties = AddInHost.Find<ListBox>(form, "listBoxPartyToTheProceedings");
            AddInHost.Find<ComboBox>(form, "comboBoxPartyRole").SelectedValue = "001";

            AddInHost.Find<RadioButton>(form, "radioButtonNaturalPerson").Checked = true;
            // The digit breaks datatype A, so the click adds nothing and the name error label
            // explains why.
            AddInHost.Find<TextBox>(form, "textBoxPartyPersonsFirstName").Text = "Erika 2";
            AddInHost.Find<TextBox>(form, "textBoxPartyPersonsLastName").Text = "Mustermann";
            add.PerformClick();
            Assert.Empty(parties.Items);
            Assert.StartsWith("Ungültige Zeichen. Erlaubt sind nach DIN 91379 (Datentyp A)", AddInHost.Find<Label>(form, "labelErrorPartyFullPersonsName").Text);

            AddInHost.Find<RadioButton>(form, "radioButtonOrganization").Checked = true;
            // The theory above shows only datatype D accepting this name, yet it is added here.
            AddInHost.Find<TextBox>(form, "textBoxPartyName").Text = "Ωmega Beteiligungs GmbH";
            add.PerformClick();
            Assert.Single(parties.Items);
        }
    }
}

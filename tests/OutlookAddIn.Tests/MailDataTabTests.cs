/*
 * Tests the court picker and required-field check on the mail data tab of the compose form. Each
 * test opens a fresh AddInHost, shows the form for a mail addressed to the court, finds controls
 * by name and drives them as a user would. The third test changes the shared AppConfig, so it puts
 * the change back in a finally block.
 */
using System.Windows.Forms;

using Xunit;

namespace OutlookAddIn.Tests
{
    public class MailDataTabTests
    {
        [Fact]
        public void CourtQuickSearchFiltersTheCourtList()
        {
            using var host = new AddInHost();
            var form = host.Display(host.CreateMail(AddInHost.CourtAddress));
            var courts = AddInHost.Find<ComboBox>(form, "comboBoxCourtName");
            var filter = AddInHost.Find<TextBox>(form, "textBoxCourtFilterExpression");

            // Setting Text alone refilters the list, so the filter reacts to the text change
            // itself and needs no key or button event.
            filter.Text = "Köln";
            Assert.Equal(3, courts.Items.Count);
            Assert.Equal("K4101", courts.SelectedValue);

            // A term with no match leaves the list empty rather than keeping the previous entries.
            filter.Text = "Potsdam";
            Assert.Empty(courts.Items);
        }

        [Fact]
        public void EmptyRequiredFieldIsReportedOnTheMailDataTab()
        {
            using var host = new AddInHost();
            var mail = host.CreateMail(AddInHost.CourtAddress);
            var form = host.Display(mail);
            var tabs = AddInHost.Find<TabControl>(form, "tabControl");
            // Another tab is selected first so that the later assertion shows the click itself
            // switched back to the mail data tab.
            tabs.SelectedIndex = 3;

            AddInHost.Find<Button>(form, "buttonCheckAndSend").PerformClick();

            Assert.Equal("tabPageMailData", tabs.SelectedTab.Name);
            var senderError = AddInHost.Find<Label>(form, "labelErrorSenderReferenceNumber");
            Assert.True(senderError.Visible);
            Assert.Equal("Eingabe erforderlich", senderError.Text);
            // The form stays open, so sending is held back while a required field is empty.
            Assert.True(form.Visible);
        }

        [Fact]
        public void QuickSearchMatchesWildcardsAndQuotesLiterallyAndFavouritesOnlyListsFavourites()
        {
            using var host = new AddInHost();
            // AppConfig is static and shared by every test, so this favourite must be removed in
            // the finally block or other tests would see it.
            ThisAddIn.AppConfig.AddFavouriteCourt("H2201");
            try
            {
                var form = host.Display(host.CreateMail(AddInHost.CourtAddress));
                var courts = AddInHost.Find<ComboBox>(form, "comboBoxCourtName");
                var filter = AddInHost.Find<TextBox>(form, "textBoxCourtFilterExpression");

                // The test expects no matches, so '%', quotes and brackets must not act as pattern
                // or wildcard characters in the filter.
                filter.Text = "Amts%Köln";
                Assert.Empty(courts.Items);
                filter.Text = "O'Brien [*]";
                Assert.Empty(courts.Items);

                filter.Text = string.Empty;
                AddInHost.Find<RadioButton>(form, "radioButtonListFavouriteCourts").Checked = true;
                Assert.Single(courts.Items);
                Assert.Equal("H2201", courts.SelectedValue);
                // The filter also narrows the favourites list: "Köln" matched three courts in the
                // full list but matches nothing here.
                filter.Text = "Köln";
                Assert.Empty(courts.Items);
            }
            finally
            {
                ThisAddIn.AppConfig.RemoveFavouriteCourt("H2201");
            }
        }
    }
}

/*
 * Runs the add-in end to end through AddInHost. Each test builds its own host, which loads
 * ThisAddIn into a new Outlook application, opens mails in compose windows, and reads or operates
 * the form the add-in shows for them. The tests cover what startup loads, when the form appears,
 * that a favourite court reaches the saved user settings, the version labels, and the Shutdown
 * event on quitting. Disposing the host closes every open form and quits Outlook. Test
 * parallelization is turned off for the assembly, so no two tests share Application.OpenForms at
 * the same time.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using OutlookAddIn.Configuration;

using Xunit;

namespace OutlookAddIn.Tests
{
    public class AddInTests
    {
        [Fact]
        public void StartLoadsCodeListsConfigurationAndDailyLogFile()
        {
            using var host = new AddInHost();

            // These are all ten code lists the add-in exposes, and each one must hold at least one
            // entry after startup.
            var codeLists = new[]
            {
                host.AddIn.CourtList, host.AddIn.SubjectAreaList, host.AddIn.DocumentClassList, host.AddIn.DocumentConfidentialityList,
                host.AddIn.SendingPriorityList, host.AddIn.PartyRoleNameList, host.AddIn.PartyServiceDesignationList,
                host.AddIn.PartyGenderList, host.AddIn.PartyLawOfficeFormList, host.AddIn.PartyLegalFormList
            };
            Assert.All(codeLists, codeList => Assert.NotEmpty(codeList.Entries));
            Assert.Equal(12, host.AddIn.CourtList.Entries.Count);
            Assert.Equal("VS - NUR FÜR DEN DIENSTGEBRAUCH", host.AddIn.DocumentConfidentialityList.Entries["001"]);
            // AppConfig and Logger are static on ThisAddIn, so every host in the process reads the
            // same ones.
            Assert.Equal(1000, ThisAddIn.AppConfig.MaxNumberOfFiles);
            Assert.Same(ThisAddIn.Logger, ThisAddIn.AppConfig.Logger);
            // The log file name carries the local date as eight digits (year, month, day), so
            // startup must have created today's file.
            Assert.True(File.Exists(Path.Combine(ThisAddIn.AppConfig.LogFileDirectory, $"ERV-Outlook-AddIn-{DateTime.Now:yyyyMMdd}.log")));
        }

        [Fact]
        public void MailToOneCourtGetsTheFormWithCourtTicked()
        {
            using var host = new AddInHost();

            // Display returns null unless a new, visible FormAttachmentHandling opened.
            var form = host.Display(host.CreateMail(AddInHost.CourtAddress));

            Assert.NotNull(form);
            Assert.True(AddInHost.Find<CheckBox>(form, "checkBoxRecipientIsCourt").Checked);
        }

        [Fact]
        public void MailWithoutRecipientGetsMessageAndNoForm()
        {
            using var host = new AddInHost();
            string message = null;
            // The timer is started before Display because the message box is modal and blocks
            // inside Display; the timer's tick runs in that modal loop, closes the box and records
            // its text.
            using var timer = AddInHost.CloseNextMessageBox(text => message = text);

            var form = host.Display(host.CreateMail());

            Assert.Null(form);
            Assert.Contains("Bitte erst aus dem Adressbuch einen Empfänger auswählen.", message);
        }

        [Fact]
        public void FavouriteCourtAddedInTheFormIsKeptInTheSettings()
        {
            using var host = new AddInHost();
            var form = host.Display(host.CreateMail("Landgericht Köln <poststelle@lg-koeln.example.org>"));
            var courts = AddInHost.Find<ComboBox>(form, "comboBoxCourtName");
            AddInHost.Find<RadioButton>(form, "radioButtonListAllCourts").Checked = true;
            courts.SelectedValue = "K4201";

            // A new AppConfig over a fresh Settings object then reads K4201 back, which shows the
            // court was saved and not only held by this form.
            AddInHost.Find<Button>(form, "buttonCourtListAction").PerformClick();

            Assert.Contains("K4201", new AppConfig(new Properties.Settings(), null).FavouriteCourtList);
            var localData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Every user.config under local application data is searched for one that holds both
            // the court code and the add-in's name.
            var savedSettings = Directory.GetFiles(localData, "user.config", SearchOption.AllDirectories).Select(File.ReadAllText);
            Assert.Contains(savedSettings, text => text.Contains("K4201") && text.Contains("<value>ERV-Outlook-AddIn</value>"));
            Assert.True(AddInHost.Find<RadioButton>(form, "radioButtonListFavouriteCourts").Checked);
            // This removes the court again so later runs start from the same favourites, but it is
            // skipped if an earlier assertion fails.
            ThisAddIn.AppConfig.RemoveFavouriteCourt("K4201");
        }

        [Fact]
        public void ProductInfoTabShowsAddInAndOutlookVersions()
        {
            using var host = new AddInHost();

            var form = host.Display(host.CreateMail(AddInHost.CourtAddress));

            Assert.Equal(host.AddIn.AssemblyFileVersion, AddInHost.Find<Label>(form, "labelAddInVersionInfo").Text);
            Assert.Equal("1.0.0.0", host.AddIn.AssemblyFileVersion);
            Assert.Equal(host.Application.Version, AddInHost.Find<Label>(form, "labelOutlookVersionInfo").Text);
        }

        [Fact]
        public void OutlookQuittingRunsTheShutdown()
        {
            // There is no using here, because Dispose is the step under test.
            var host = new AddInHost();
            var shutdown = false;
            host.AddIn.Shutdown += (sender, e) => shutdown = true;

            // Dispose ends with Application.Quit, and the test expects that to raise the add-in's
            // Shutdown event.
            host.Dispose();

            Assert.True(shutdown);
        }
    }
}

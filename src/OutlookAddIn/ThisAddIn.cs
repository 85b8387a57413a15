/*
 * Sets up logging, reads the add-in's version and its code lists when Outlook starts, and attaches
 * a form to every mail that opens in a window. The configuration and the Serilog logger are built
 * lazily through two static properties that call each other, and they are torn down again on
 * shutdown or quit. Startup reads ten code lists from embedded resources on parallel tasks and
 * waits for all of them. Each mail inspector later gets a form built from the configuration, the
 * logger, the version strings and those lists.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Threading.Tasks;

using Serilog;
using Serilog.Events;
using Serilog.Debugging;

using Outlook = Microsoft.Office.Interop.Outlook;

using OutlookAddIn.Configuration;
using OutlookAddIn.Extensions;

using VSTOAddInWinForms;
using VSTOAddInWinForms.Dto;

namespace OutlookAddIn
{
    public sealed partial class ThisAddIn
    {
        /// <summary>
        /// Static and filled on first access; shutdown sets both back to null so the next access
        /// rebuilds them.
        /// </summary>
        private static AppConfig _appConfig;
        private static ILogger _logger;

        /// <summary>
        /// Kept in a field so that its NewInspector subscription lives as long as the add-in.
        /// </summary>
        private Outlook.Inspectors _inspectors;

        /// <summary>
        /// Stays null when reading the version info at startup throws; the form receives it either
        /// way.
        /// </summary>
        public string AssemblyFileVersion { get; private set; }

        /// <summary>
        /// This and the nine lists below are each set by a separate task in ThisAddIn_Startup, and
        /// every mail form receives all ten.
        /// </summary>
        public JSONCodelistEntity CourtList { get; private set; }

        public JSONCodelistEntity SubjectAreaList { get; private set; }

        public JSONCodelistEntity DocumentClassList { get; private set; }

        public JSONCodelistEntity DocumentConfidentialityList { get; private set; }

        public JSONCodelistEntity SendingPriorityList { get; private set; }

        public JSONCodelistEntity PartyRoleNameList { get; private set; }

        public JSONCodelistEntity PartyServiceDesignationList { get; private set; }

        public JSONCodelistEntity PartyGenderList { get; private set; }

        public JSONCodelistEntity PartyLawOfficeFormList { get; private set; }

        public JSONCodelistEntity PartyLegalFormList { get; private set; }

        public static AppConfig AppConfig
        {
            get
            {
                if (_appConfig == null)
                {
                    // _appConfig is assigned before Logger is read on the next line, so the nested
                    // read of AppConfig inside Logger returns this instance instead of
                    // constructing another one.
                    _appConfig = new AppConfig(new Properties.Settings(), null);
                    _appConfig.Logger = Logger;
                }
                return _appConfig;
            }
        }

        public static ILogger Logger
        {
            get
            {
                // Runs on every read of Logger, routing Serilog's internal error messages to the
                // console.
                SelfLog.Enable(msg => Console.WriteLine(msg));

                // Building the configuration reads Logger once more and builds the one logger
                // there, so the configuration is read before the logger is looked for.
                if (AppConfig.Logger == null)
                {
                    var loggerConfiguration = new LoggerConfiguration();
                    // The sinks below are restricted to Verbose, so this level alone decides which
                    // events are written.
                    loggerConfiguration.MinimumLevel.Is(AppConfig.LogLevel);

                    if (AppConfig.EnableDebugConsoleLog == true)
                    {
                        const string outputTemplate = "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}";
                        loggerConfiguration.WriteTo.Debug(LogEventLevel.Verbose, outputTemplate: outputTemplate);
                    }

                    if (AppConfig.EnableFileLog == true)
                    {
                        var fileName = "ERV-Outlook-AddIn-.log";
                        // With a daily rolling interval the file sink puts the date before the
                        // extension, which is why the name ends in a dash, giving one file per day
                        // in LogFileDirectory.
                        var path = Path.Combine(AppConfig.LogFileDirectory, fileName);
                        var outputTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}";
                        // 1024 × 1024 × 1024 = 1,073,741,824 bytes; the file sink stops writing to
                        // a file once it reaches this size, because rolling on size is not
                        // switched on.
                        long? fileSizeLimitBytes = 1024L * 1024L * 1024L; // 1 GiB
                        // A null retained count keeps every old file, and a null flush interval
                        // sets no periodic flush.
                        loggerConfiguration.WriteTo.File(path: path, restrictedToMinimumLevel: LogEventLevel.Verbose, outputTemplate: outputTemplate, fileSizeLimitBytes: fileSizeLimitBytes, flushToDiskInterval: null, rollingInterval: RollingInterval.Day, retainedFileCountLimit: null);
                    }

                    // Only this branch assigns _logger, so if AppConfig.Logger is already set the
                    // getter returns whatever _logger holds.
                    _logger = loggerConfiguration.CreateLogger();
                }

                return _logger;
            }
        }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            // Time the startup of this add-in for debugging
            var stopwatch = new Stopwatch();
            Logger.Debug("Begin Startup");
            // Started after the first log line, so the elapsed times in the following messages
            // leave out building the logger.
            stopwatch.Start();
            
            // Get version info
            try
            {
                Version version = GetType().Assembly.GetName().Version;
                String fileLocation = GetType().Assembly.Location;
                // Turns the location into a file URI and flips its slashes, e.g. C:\a b\x.dll
                // becomes file:\\\C:\a%20b\x.dll, with spaces escaped.
                String fileLocationUri = (new Uri(fileLocation)).AbsoluteUri.Replace('/', '\\');
                String assemblyFileVersion = FileVersionInfo.GetVersionInfo(fileLocation).FileVersion;
                Logger.Information("Plugin location: {fileLocation}, Assembly version: {assemblyVersion}, File version: {fileVersion}", fileLocationUri, version, assemblyFileVersion);
                AssemblyFileVersion = assemblyFileVersion;
            }
            catch (Exception error)
            {
                // Reading the version is not allowed to stop the list loading below.
                Logger.Error(error, "Unable to read file version info.");
            }
            Logger.Debug($"Finished reading assembly version. Before reading court list: {stopwatch.Elapsed}");

            // Read data from resources
            var readCourtListTask = new Task(() => CourtList = Properties.Resources.GDS_Gerichte.GetResource(Logger, nameof(CourtList)));
            // Each task writes a different property, so the ten tasks share no state apart from
            // the logger.
            readCourtListTask.Start();
            Logger.Debug($"Created task read court list and started: {stopwatch.Elapsed}");

            var readSubjectAreaListTask = new Task(() => SubjectAreaList = Properties.Resources.GDS_Sachgebiet.GetResource(Logger, nameof(SubjectAreaList)));
            readSubjectAreaListTask.Start();
            Logger.Debug($"Created and started task loading subject area list: {stopwatch.Elapsed}");

            var readDocumentClassListTask = new Task(() => DocumentClassList = Properties.Resources.GDS_Dokumentklasse.GetResource(Logger, nameof(DocumentClassList)));
            readDocumentClassListTask.Start();
            Logger.Debug($"Created and started task loading document class list: {stopwatch.Elapsed}");

            var readDocumentConfidentialityListTask = new Task(() => DocumentConfidentialityList = Properties.Resources.GDS_Vertraulichkeitsstufe.GetResource(Logger, nameof(DocumentConfidentialityList)));
            readDocumentConfidentialityListTask.Start();
            Logger.Debug($"Created and started task loading document confidentiality list: {stopwatch.Elapsed}");

            var readSendingPriorityListTask = new Task(() => SendingPriorityList = Properties.Resources.GDS_Sendungsprioritaet.GetResource(Logger, nameof(SendingPriorityList)));
            readSendingPriorityListTask.Start();
            Logger.Debug($"Created and started task loading sending priority list: {stopwatch.Elapsed}");

            var readPartyRoleNameListTask = new Task(() => PartyRoleNameList = Properties.Resources.GDS_Rollenbezeichnung.GetResource(Logger, nameof(PartyRoleNameList)));
            readPartyRoleNameListTask.Start();
            Logger.Debug($"Created and started task loading party role name list: {stopwatch.Elapsed}");

            var readPartyServiceDesignationListTask = new Task(() => PartyServiceDesignationList = Properties.Resources.GDS_Dienstbezeichnung.GetResource(Logger, nameof(PartyServiceDesignationList)));
            readPartyServiceDesignationListTask.Start();
            Logger.Debug($"Created and started task loading party service designation list: {stopwatch.Elapsed}");

            var readPartyGenderListTask = new Task(() => PartyGenderList = Properties.Resources.GDS_Geschlecht.GetResource(Logger, nameof(PartyGenderList)));
            readPartyGenderListTask.Start();
            Logger.Debug($"Created and started task loading party gender list: {stopwatch.Elapsed}");

            var readPartyLawOfficeFormListTask = new Task(() => PartyLawOfficeFormList = Properties.Resources.GDS_Kanzleiform.GetResource(Logger, nameof(PartyLawOfficeFormList)));
            readPartyLawOfficeFormListTask.Start();
            Logger.Debug($"Created and started task loading party law office form list: {stopwatch.Elapsed}");

            var readPartyLegalFormListTask = new Task(() => PartyLegalFormList = Properties.Resources.Rechtsformen.GetResource(Logger, nameof(PartyLegalFormList)));
            readPartyLegalFormListTask.Start();
            Logger.Debug($"Created and started task loading party legal form list: {stopwatch.Elapsed}");

            // Blocks the Startup handler until every list is loaded; if any task threw, WaitAll
            // rethrows it wrapped in an AggregateException after all tasks have finished.
            Task.WaitAll(readCourtListTask, readSubjectAreaListTask, readDocumentClassListTask, readDocumentConfidentialityListTask,
                         readSendingPriorityListTask, readPartyRoleNameListTask, readPartyServiceDesignationListTask, readPartyGenderListTask,
                         readPartyLawOfficeFormListTask, readPartyLegalFormListTask);
            stopwatch.Stop();
            Logger.Debug($"Waited for all tasks to finish: {stopwatch.Elapsed}");
        }

        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
            // This flushes the static Log.Logger. The add-in's own logger is disposed as well, which
            // writes out and closes its log file; the next start builds the configuration and the
            // logger anew.
            Log.CloseAndFlush();
            (_logger as IDisposable)?.Dispose();
            // Clearing the field makes a second run, when both Quit and Shutdown fire, dispose
            // nothing more.
            _logger = null;
            _appConfig = null;
        }

        private void ThisAddIn_Quit()
        {
            // Quit carries no sender or arguments, so it reuses the shutdown cleanup with null and
            // EventArgs.Empty.
            ThisAddIn_Shutdown(null, EventArgs.Empty);
        }

        /// <summary>
        /// A compose window opened for a mail gets the form, unless its recipients are rejected.
        /// </summary>
        private void Inspectors_NewInspector(Outlook.Inspector inspector)
        {
            // Items that are not mails are ignored, as is a null CurrentItem, which fails the type
            // pattern.
            if (inspector.CurrentItem is not Outlook.MailItem mail)
            {
                return;
            }

            var form = new FormAttachmentHandling(mail, AppConfig, Logger, AssemblyFileVersion, Application.Version,
                CourtList, SubjectAreaList, DocumentClassList, DocumentConfidentialityList, SendingPriorityList,
                PartyRoleNameList, PartyServiceDesignationList, PartyGenderList, PartyLawOfficeFormList, PartyLegalFormList);
            // Subscribed before HandleRecipient, so the form follows attachment changes even when
            // it is never shown.
            mail.AttachmentAdd += form.AttachmentAdded;
            mail.AttachmentRemove += form.AttachmentRemoved;

            // The form is shown only when HandleRecipient returns false.
            if (!form.HandleRecipient())
            {
                form.Show();
            }
        }

        /// <summary>
        /// Called from FinishInitialization before OnStartup, so these handlers are attached before
        /// the Startup event is raised.
        /// </summary>
        private void InternalStartup()
        {
            Startup += new EventHandler(ThisAddIn_Startup);
            Shutdown += new EventHandler(ThisAddIn_Shutdown);
            ((Outlook.ApplicationEvents_11_Event)Application).Quit += new Outlook.ApplicationEvents_11_QuitEventHandler(ThisAddIn_Quit);
            _inspectors = Application.Inspectors;
            _inspectors.NewInspector += new Outlook.InspectorsEvents_NewInspectorEventHandler(Inspectors_NewInspector);
        }
    }
}

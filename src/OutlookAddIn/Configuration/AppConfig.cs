using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;

using Serilog;
using Serilog.Events;

using VSTOAddInWinForms.Interfaces;

namespace OutlookAddIn.Configuration
{
    /// <summary>
    /// The add-in's configuration, read from and saved to the user's settings.
    /// </summary>
    public class AppConfig : IAppConfig
    {
        private readonly Properties.Settings _settings;

        public AppConfig(Properties.Settings settings, ILogger logger)
        {
            _settings = settings;
            Logger = logger;
        }

        /// <summary>
        /// Null until the add-in has built its logger, which itself reads this configuration.
        /// </summary>
        public ILogger Logger { get; set; }

        public int MaxNumberOfFiles => _settings.MaxNumberOfFiles;

        public int MaxTotalFileSizeLimit => _settings.MaxTotalFileSizeLimit;

        public LogEventLevel LogLevel => _settings.LogLevel;

        public bool EnableDebugConsoleLog => _settings.EnableDebugConsoleLog;

        public bool EnableFileLog => _settings.EnableFileLog;

        /// <summary>
        /// A relative directory lies under the user's local application data.
        /// </summary>
        public string LogFileDirectory => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _settings.LogFileDirectory);

        public IReadOnlyList<string> FavouriteCourtList => FavouriteCourts.Cast<string>().ToList();

        /// <summary>
        /// Returns the number of favourite courts after the change, which is saved at once.
        /// </summary>
        public int AddFavouriteCourt(string key)
        {
            if (!FavouriteCourts.Contains(key))
            {
                FavouriteCourts.Add(key);
                SaveFavouriteCourts();
                Logger?.Information("Court {key} added to the favourites", key);
            }
            return FavouriteCourts.Count;
        }

        public int RemoveFavouriteCourt(string key)
        {
            if (FavouriteCourts.Contains(key))
            {
                FavouriteCourts.Remove(key);
                SaveFavouriteCourts();
                Logger?.Information("Court {key} removed from the favourites", key);
            }
            return FavouriteCourts.Count;
        }

        /// <summary>
        /// Every loaded value is assigned back before saving: Mono's provider writes a value read from
        /// its default as empty, and a collection changed in place only when it was assigned.
        /// </summary>
        private void SaveFavouriteCourts()
        {
            foreach (SettingsPropertyValue value in _settings.PropertyValues)
                value.PropertyValue = value.PropertyValue;
            _settings.Save();
        }

        private StringCollection FavouriteCourts => _settings.FavouriteCourts ??= new StringCollection();
    }
}

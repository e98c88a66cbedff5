// Stand-in for the VS-extension framework (area: settings): the online update check (whether one
// is due, and comparing the installed version with the latest one) and the launcher a package runs.
// The latest versions come from a local feed file (UpdateFeedPath setting), one "code version"
// line per release, "internal" after the internal builds; no network.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using EnvDTE;
using Telerik.VSX.UserSettings;

namespace Telerik.VSX.Helpers
{
    public interface IUpdateCheckLauncher
    {
        void CheckForUpdates(IServiceProvider serviceProvider);
    }

    public class OnlineUpdateSettings
    {
        public OnlineUpdateSettings(GeneralUserSettings userSettings, string productCode)
        {
            this.UserSettings = userSettings;
            this.ProductCode = productCode;
        }

        public GeneralUserSettings UserSettings { get; private set; }

        public string ProductCode { get; private set; }

        /// <summary>When the product's last check was made, or null before the first one.</summary>
        internal DateTime? LastCheckTime
        {
            get
            {
                string value = this.UserSettings.GetValue<string>(this.ProductCode + "LastUpdateCheck", null);
                return string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }

            set
            {
                this.UserSettings.SetValue(this.ProductCode + "LastUpdateCheck", value.HasValue ? value.Value.ToString("o", CultureInfo.InvariantCulture) : string.Empty);
            }
        }

        /// <summary>Switched on, and no check made within the last PerProductUpdateCheckInterval days.</summary>
        public bool CheckShouldCheckForOnlineUpdates()
        {
            if (!this.UserSettings.ShouldCheckForOnlineUpdates)
            {
                return false;
            }

            var lastCheck = this.LastCheckTime;
            return lastCheck == null || DateTime.UtcNow >= lastCheck.Value.AddDays(this.UserSettings.PerProductUpdateCheckInterval);
        }
    }

    public class UpdateChecker
    {
        public UpdateChecker(IServiceProvider serviceProvider, ProductInfo productInfo, Version installedVersion, GeneralUserSettings userSettings)
        {
            this.ServiceProvider = serviceProvider;
            this.ProductInfo = productInfo;
            this.InstalledVersion = installedVersion;
            this.UserSettings = userSettings;
        }

        public IServiceProvider ServiceProvider { get; private set; }

        public ProductInfo ProductInfo { get; private set; }

        public Version InstalledVersion { get; private set; }

        public GeneralUserSettings UserSettings { get; private set; }

        /// <summary>The latest version the last check found in the feed, or null.</summary>
        public Version LatestVersion { get; private set; }

        public bool IsUpdateAvailable
        {
            get { return this.LatestVersion != null && this.LatestVersion > this.InstalledVersion; }
        }

        /// <summary>
        /// Reads the product's latest version from the feed (internal builds only when the user
        /// wants them), tells the user on the status bar when it is newer than the installed one,
        /// and records the check.
        /// </summary>
        public void CheckForUpdate()
        {
            var feedPath = this.UserSettings.UpdateFeedPath;
            this.LatestVersion = !File.Exists(feedPath) ? null : File.ReadAllLines(feedPath)
                .Select(line => line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(fields => fields.Length >= 2 && string.Equals(fields[0], this.ProductInfo.ProductCode, StringComparison.OrdinalIgnoreCase))
                .Where(fields => this.UserSettings.ShouldUseInternalBuilds || !fields.Skip(2).Contains("internal", StringComparer.OrdinalIgnoreCase))
                .Select(fields => new Version(fields[1]))
                .OrderByDescending(version => version)
                .FirstOrDefault();

            var dte = this.ServiceProvider.GetService(typeof(DTE)) as DTE;
            if (this.IsUpdateAvailable && dte != null)
            {
                dte.StatusBar.Text = string.Format("{0} {1} is available (installed: {2}).", this.ProductInfo.ProductName, this.LatestVersion, this.InstalledVersion);
            }

            new OnlineUpdateSettings(this.UserSettings, this.ProductInfo.ProductCode).LastCheckTime = DateTime.UtcNow;
        }
    }
}

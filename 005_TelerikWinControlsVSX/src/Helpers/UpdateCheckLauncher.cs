/*
 * Runs an online update check for WinForms when the user settings allow it. It finds the installed
 * distributions, filters them with the update-checker filter, and takes the first remaining
 * version as the current one. It then hands that version, the product info and the settings to the
 * shared update checker.
 */
using System;
using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Helpers;
using Telerik.WinControls.VSX.AssemblyDiscovery;
using Telerik.WinControls.VSX.UserSettings;

namespace Telerik.WinControls.VSX.Helpers
{
    internal class UpdateCheckLauncher : IUpdateCheckLauncher
    {
        public void CheckForUpdates(IServiceProvider serviceProvider)
        {
            var userSettings = new global::Telerik.WinControls.VSX.UserSettings.UserSettings();

            var onlineUpdateSettings = new OnlineUpdateSettings(userSettings, GlobalConstants.RadControlsForWinFormsProductCode);
            if (!onlineUpdateSettings.CheckShouldCheckForOnlineUpdates())
            {
                return;
            }

            var dte = serviceProvider.GetService(typeof(DTE)) as DTE;

            Version version;

            var searcher = new WFDistributionSearcher(dte.Version);
            IList<DistributionToken> distributions = searcher.GetDistributions();

            var assemblyFilter = new UpdateCheckerAssemblyFilter();

            assemblyFilter.ApplyTo(distributions);

            // With no distributions left, an empty Version (0.0) is reported as installed;
            // otherwise the first entry after filtering is used, so list order decides the result.
            if (distributions.Count > 0)
            {
                version = distributions[0].Version;
            }
            else
            {
                version = new Version();
            }

            var updateChecker = new global::Telerik.VSX.Helpers.UpdateChecker(serviceProvider, WFProductInfo.Get(), version, userSettings);
            updateChecker.CheckForUpdate();
        }
    }
}

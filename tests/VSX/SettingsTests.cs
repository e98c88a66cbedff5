using System;
using System.IO;
using Telerik.VSX.Helpers;
using Telerik.WinControls.VSX;
using Telerik.WinControls.VSX.Helpers;
using Telerik.WinControls.VSX.UserSettings;
using VisualStudio.StandIn;
using Xunit;

namespace Tests.VSX
{
    [Collection("Distributions")]
    public class SettingsTests
    {
        /// <summary>
        /// The second instance is read through WFConfiguration with no save call in between, so the
        /// setters must store their values at once.
        /// </summary>
        [Fact]
        public void UserSettingsGiveTheirDefaultsThenTheStoredValuesToLaterInstances()
        {
            using (new SavedUserSettings())
            {
                var settings = new UserSettings();
                Assert.Equal(string.Empty, settings.LastSelectedMiscAssembly);
                Assert.Equal(1, settings.PerProductUpdateCheckInterval);
                Assert.True(settings.ShouldCheckForOnlineUpdates);
                Assert.False(settings.ShouldUseInternalBuilds);

                settings.LastSelectedMiscAssembly = "/misc/Telerik.WinControls.dll";
                settings.PerProductUpdateCheckInterval = 7;
                settings.ShouldCheckForOnlineUpdates = false;
                settings.ShouldUseInternalBuilds = true;

                var later = new WFConfiguration().UserSettings;
                Assert.Equal("/misc/Telerik.WinControls.dll", later.LastSelectedMiscAssembly);
                Assert.Equal(7, later.PerProductUpdateCheckInterval);
                Assert.False(later.ShouldCheckForOnlineUpdates);
                Assert.True(later.ShouldUseInternalBuilds);
            }
        }

        /// <summary>
        /// Rows: switched off means no check. On but already checked today means no check. On and
        /// due with no distribution compares against "0.0". On and due with a distribution compares
        /// against its Bin40 version, not its Bin version of 2014.3.1104.40.
        /// </summary>
        [Theory]
        [InlineData(false, false, null, null)]
        [InlineData(true, true, null, null)]
        [InlineData(true, false, null, "0.0")]
        [InlineData(true, false, "2015.1.225.40", "2015.1.225.40")]
        public void UpdateCheckRunsWhenSwitchedOnAndDueWithTheFirstDistributionsVersion(bool switchedOn, bool checkedToday, string installed, string comparedVersion)
        {
            using (new SavedUserSettings())
            using (var distribution = installed == null ? null : new FakeDistribution("2014.3.1104.40", installed))
            {
                var settings = new UserSettings { ShouldCheckForOnlineUpdates = switchedOn, UpdateFeedPath = Path.GetTempFileName() };
                // Only the first line is offered. The internal build is skipped because internal
                // builds are off by default, and the RCWJ line belongs to another product.
                File.WriteAllLines(settings.UpdateFeedPath, new[] { "RCWF 2016.1.112.40", "RCWF 2099.1.1.40 internal", "RCWJ 2098.1.1.40" });
                // A null last check time means the check is due.
                new OnlineUpdateSettings(settings, "RCWF").LastCheckTime = checkedToday ? DateTime.UtcNow : (DateTime?)null;
                var dte = new DTEStandIn("12.0");
                var serviceProvider = new DteServiceProvider(dte);

                new UpdateCheckLauncher().CheckForUpdates(serviceProvider);

                // The feed file is deleted before the assertions so a failing assertion does not
                // leave it behind.
                File.Delete(settings.UpdateFeedPath);
                // Host services are requested only when a check actually runs.
                Assert.Equal(comparedVersion != null, serviceProvider.Requests > 0);
                Assert.Equal(comparedVersion == null ? null : "Telerik UI for WinForms 2016.1.112.40 is available (installed: " + comparedVersion + ").", dte.StatusBar.Text);
                // A run records its time. A skipped run leaves any earlier value as it was, so the
                // time stays null when the check is switched off.
                Assert.Equal(comparedVersion != null || checkedToday, new OnlineUpdateSettings(settings, "RCWF").LastCheckTime != null);
            }
        }
    }
}

// Stand-in for the VS-extension framework (area: settings): the online update check (whether one
// is due, and comparing the installed version with the latest one) and the launcher a package runs.
using System;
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

        public bool CheckShouldCheckForOnlineUpdates()
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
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

        public void CheckForUpdate()
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }
    }
}

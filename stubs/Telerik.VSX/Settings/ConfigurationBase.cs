// Stand-in for the VS-extension framework (area: settings): a product's configuration, reading its
// user settings. The scenario folders are in WizardEngine/ConfigurationBase.Scenarios.cs.
using Telerik.VSX.UserSettings;

namespace Telerik.VSX
{
    public abstract partial class ConfigurationBase
    {
        private GeneralUserSettings userSettings;

        protected abstract GeneralUserSettings CreateUserSettings();

        public GeneralUserSettings UserSettings
        {
            get
            {
                if (this.userSettings == null)
                {
                    this.userSettings = this.CreateUserSettings();
                }

                return this.userSettings;
            }
        }

        public string LastSelectedMiscAssembly
        {
            get { return this.UserSettings.LastSelectedMiscAssembly; }
        }
    }
}

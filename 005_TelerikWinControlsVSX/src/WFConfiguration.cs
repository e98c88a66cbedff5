/*
 * Makes the shared configuration base use the WinForms UserSettings class for its user settings.
 */
using Telerik.VSX;
using Telerik.VSX.Internal;
using Telerik.VSX.UserSettings;
using Telerik.WinControls.VSX.UserSettings;

namespace Telerik.WinControls.VSX
{
    class WFConfiguration : ConfigurationBase
    {
        protected override GeneralUserSettings CreateUserSettings()
        {
            return new WinControls.VSX.UserSettings.UserSettings();
        }
    }
}

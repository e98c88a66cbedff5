/*
 * Stores the WinForms extension's user settings by passing fixed setting ids to the base GetValue
 * and SetValue, with each getter supplying a default when no value is stored. Two of the four
 * settings also carry UserSettingInfo attributes that give a caption, the group, a default, a sort
 * order and a subgroup.
 */
using Telerik.VSX.UserSettings;
using Telerik.VSX.Helpers;

namespace Telerik.WinControls.VSX.UserSettings
{
    class UserSettings : GeneralUserSettings
    {
        /// <summary>
        /// The escaped backslash leaves one backslash at runtime, so the group path is
        /// General\WinForms.
        /// </summary>
        const string GroupName = "General\\WinForms";

        const string LastSelectedMiscAssemblySettingId = "WinControlsLastSelectedMiscAssembly";
        const string PerProductUpdateCheckIntervalSettingId = "WinControlsPerProductUpdateCheckInterval";
        const string ShouldCheckForOnlineUpdatesSettingId = "WinControlsShouldCheckForOnlineUpdates";
        const string ShouldUseInternalBuildsSettingId = "WinControlsShouldUseInternalBuilds";


        public override string LastSelectedMiscAssembly
        {
            get
            {
                return GetValue<string>(LastSelectedMiscAssemblySettingId, string.Empty);
            }

            set
            {
                SetValue(LastSelectedMiscAssemblySettingId, value);
            }
        }

        public override int PerProductUpdateCheckInterval
        {
            get
            {
                // Defaults to 1 when no value is stored; no range check is applied on read or
                // write.
                return GetValue<int>(PerProductUpdateCheckIntervalSettingId, 1);
            }

            set
            {
                SetValue(PerProductUpdateCheckIntervalSettingId, value);
            }
        }

	    /// <summary>
	    /// The attribute default true matches the getter fallback below, so keep the two equal when
	    /// changing either.
	    /// </summary>
	    [UserSettingInfo(ShouldCheckForOnlineUpdatesSettingId, "Show me a message when a newer version is available on www.telerik.com", GroupName, true, SortOrder = 0, SubGroupName = "Notifications")]
        public override bool ShouldCheckForOnlineUpdates
        {
            get
            {
                return GetValue<bool>(ShouldCheckForOnlineUpdatesSettingId, true);
            }

            set
            {
                SetValue(ShouldCheckForOnlineUpdatesSettingId, value);
            }
        }

        /// <summary>
        /// Sort order 1 follows the notification setting's 0, and the false default again mirrors
        /// the getter.
        /// </summary>
        [UserSettingInfo(ShouldUseInternalBuildsSettingId, "Include Internal builds in Latest Version update and retrieval", GroupName, false, SortOrder = 1, SubGroupName = "Latest version retrieval")]
        public override bool ShouldUseInternalBuilds
        {
            get
            {
                return GetValue<bool>(ShouldUseInternalBuildsSettingId, false);
            }

            set
            {
                SetValue(ShouldUseInternalBuildsSettingId, value);
            }
        }
    }
}

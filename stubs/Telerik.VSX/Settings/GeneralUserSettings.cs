// Stand-in for the VS-extension framework (area: settings): the user settings a product keeps
// (values stored per user under their ids), and the attribute describing one on the options page.
using System;

namespace Telerik.VSX.UserSettings
{
    public abstract class GeneralUserSettings
    {
        public abstract string LastSelectedMiscAssembly { get; set; }

        public abstract int PerProductUpdateCheckInterval { get; set; }

        public abstract bool ShouldCheckForOnlineUpdates { get; set; }

        public abstract bool ShouldUseInternalBuilds { get; set; }

        protected T GetValue<T>(string settingId, T defaultValue)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }

        protected void SetValue<T>(string settingId, T value)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class UserSettingInfoAttribute : Attribute
    {
        public UserSettingInfoAttribute(string id, string description, string groupName, object defaultValue)
        {
            this.Id = id;
            this.Description = description;
            this.GroupName = groupName;
            this.DefaultValue = defaultValue;
        }

        public string Id { get; private set; }

        public string Description { get; private set; }

        public string GroupName { get; private set; }

        public object DefaultValue { get; private set; }

        public int SortOrder { get; set; }

        public string SubGroupName { get; set; }
    }
}

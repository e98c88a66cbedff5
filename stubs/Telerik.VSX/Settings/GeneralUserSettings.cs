// Stand-in for the VS-extension framework (area: settings): the user settings a product keeps
// (values stored per user under their ids in one file), and the attribute describing one on the
// options page.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Telerik.VSX.UserSettings
{
    /// <summary>
    /// Keeps each setting as a "setting" element in one XML file under the user's application data
    /// folder. Every read reloads the whole file, and every write rewrites it, under one static
    /// lock. Values pass through the type's invariant-culture TypeDescriptor converter, and a
    /// setting never stored gives the caller's default.
    /// </summary>
    public abstract class GeneralUserSettings
    {
        public abstract string LastSelectedMiscAssembly { get; set; }

        public abstract int PerProductUpdateCheckInterval { get; set; }

        public abstract bool ShouldCheckForOnlineUpdates { get; set; }

        public abstract bool ShouldUseInternalBuilds { get; set; }

        private static readonly object FileLock = new object();

        /// <summary>The user's settings file (a "setting" element with an "id" attribute per value).</summary>
        public static string SettingsFilePath
        {
            get { return Path.Combine(SettingsFolder, "UserSettings.xml"); }
        }

        internal static string SettingsFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Telerik", "VSX"); }
        }

        /// <summary>The local file the update check reads the latest versions from.</summary>
        public virtual string UpdateFeedPath
        {
            get { return this.GetValue<string>("UpdateFeedPath", Path.Combine(SettingsFolder, "UpdateFeed.txt")); }
            set { this.SetValue("UpdateFeedPath", value); }
        }

        /// <summary>The stored value of the setting, or defaultValue when it was never stored.</summary>
        protected internal T GetValue<T>(string settingId, T defaultValue)
        {
            lock (FileLock)
            {
                var setting = FindSetting(LoadSettings(), settingId);
                return setting == null ? defaultValue : (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(setting.Value);
            }
        }

        protected internal void SetValue<T>(string settingId, T value)
        {
            lock (FileLock)
            {
                var document = LoadSettings();
                var setting = FindSetting(document, settingId);
                if (setting == null)
                {
                    setting = new XElement("setting", new XAttribute("id", settingId));
                    document.Root.Add(setting);
                }

                setting.Value = TypeDescriptor.GetConverter(typeof(T)).ConvertToInvariantString(value) ?? string.Empty;
                Directory.CreateDirectory(SettingsFolder);
                document.Save(SettingsFilePath);
            }
        }

        private static XDocument LoadSettings()
        {
            return File.Exists(SettingsFilePath) ? XDocument.Load(SettingsFilePath) : new XDocument(new XElement("settings"));
        }

        private static XElement FindSetting(XDocument document, string settingId)
        {
            return document.Root.Elements("setting").FirstOrDefault(e => (string)e.Attribute("id") == settingId);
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

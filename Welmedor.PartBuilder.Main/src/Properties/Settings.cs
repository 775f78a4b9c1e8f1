namespace Welmedor.PartBuilder.Main.Properties
{
    /// <summary>
    /// The user's settings: the index file opened last through the File menu.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string IniPath
        {
            get { return (string)this["IniPath"]; }
            set { this["IniPath"] = value; }
        }
    }
}

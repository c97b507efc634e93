namespace CYRETIX.Archiving.ServiceInterface.Properties
{
    // The part's settings (its Settings.Designer.cs is not in the first commit): the Sequoia user whose credential the archive
    // reports are made under, whether job reports are skipped, and the notification web socket address handed to the client.
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("Administrator")]
        public string SequoiaUsername
        {
            get { return (string)this["SequoiaUsername"]; }
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool DisableJobReports
        {
            get { return (bool)this["DisableJobReports"]; }
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("ws://localhost:8087")]
        public string WebSocketUrl
        {
            get { return (string)this["WebSocketUrl"]; }
        }
    }
}

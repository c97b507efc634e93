namespace CYRETIX.Archiving.ClientNotification.Properties
{
    // The part's settings (its Settings.Designer.cs is not in the first commit): the address the notification web socket listens on.
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("ws://localhost:8087")]
        public string WebSocketUrl
        {
            get { return (string)this["WebSocketUrl"]; }
        }
    }
}

namespace CYRETIX.Sequoia.Server.Client.Properties
{
    // settings of the server client assembly (the Settings.settings it was generated from is not in the source)
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointPublisherServiceNetTcp")]
        public string PublisherServiceEndpointName {
            get {
                return ((string)(this["PublisherServiceEndpointName"]));
            }
        }
    }
}

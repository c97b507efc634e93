namespace CYRETIX.Sequoia.Mpe.Quanebex.Properties {
    
    // The part's application settings that QuanebexMessageProcessor reads (its Settings.Designer.cs is not in the first commit;
    // written for the build). The value can be set in the host's exe.config under <applicationSettings>.
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int UpdateCentralInventoryRetryCount {
            get {
                return ((int)(this["UpdateCentralInventoryRetryCount"]));
            }
        }
    }
}

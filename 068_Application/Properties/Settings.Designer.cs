namespace CYRETIX.Sequoia.LongRunningProcessHostingService.Properties
{
    // written for the build: the settings that the host's controllers and proxies read (applicationSettings of the exe.config)
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointStandingDataDownloadServiceNetTcp")]
        public string StandingDataDownloadServiceEndpointName {
            get {
                return ((string)(this["StandingDataDownloadServiceEndpointName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int StandingDataDownloadInitialCheckDelayMinutes {
            get {
                return ((int)(this["StandingDataDownloadInitialCheckDelayMinutes"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1440")]
        public int StandingDataDownloadFrequencyMinutes {
            get {
                return ((int)(this["StandingDataDownloadFrequencyMinutes"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StandingDataDownloadRetrieveTestVersions {
            get {
                return ((bool)(this["StandingDataDownloadRetrieveTestVersions"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int StoredProcedureCommandTimeout {
            get {
                return ((int)(this["StoredProcedureCommandTimeout"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoClearImportConsignments {
            get {
                return ((bool)(this["AutoClearImportConsignments"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int AutoClearImportConsignmentsIntervalInMinutes {
            get {
                return ((int)(this["AutoClearImportConsignmentsIntervalInMinutes"]));
            }
        }
    }
}

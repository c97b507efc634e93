namespace CYRETIX.Sequoia.QuanebexService.Properties
{
    using System.Diagnostics;
    using System.Configuration;
    using System.CodeDom.Compiler;
    
    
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
        [global::System.Configuration.DefaultSettingValueAttribute("endPointPublisherServiceNetTcp")]
        public string PublisherServiceEndpointName {
            get {
                return ((string)(this["PublisherServiceEndpointName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointLookupServiceNetTcp")]
        public string LookupServiceEndpointName {
            get {
                return ((string)(this["LookupServiceEndpointName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointDeclarationServiceNetTcp")]
        public string DeclarationServiceEndpointName {
            get {
                return ((string)(this["DeclarationServiceEndpointName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointJobServiceNetTcp")]
        public string JobServiceEndpointName {
            get {
                return ((string)(this["JobServiceEndpointName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointCrmServiceNetTcp")]
        public string CrmServiceEndpointName {
            get {
                return ((string)(this["CrmServiceEndpointName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointUpdateLauncherNetTcp")]
        public string UpdateLauncherEndpointName {
            get {
                return ((string)(this["UpdateLauncherEndpointName"]));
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
        [global::System.Configuration.DefaultSettingValueAttribute("standingDataDownloadEndpointName")]
        public string StandingDataDownloadServiceEndpointName {
            get {
                return ((string)(this["StandingDataDownloadServiceEndpointName"]));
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
        [global::System.Configuration.DefaultSettingValueAttribute("endPointClientDownloadNetTcp")]
        public string ClientDownloadEndpointName {
            get {
                return ((string)(this["ClientDownloadEndpointName"]));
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
        [global::System.Configuration.DefaultSettingValueAttribute("endPointAgentInventoryServiceNetTcp")]
        public string AgentInventoryEndpointName {
            get {
                return ((string)(this["AgentInventoryEndpointName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointQuanebexInventoryServiceNetTcp")]
        public string QuanebexInventoryEndpointName {
            get {
                return ((string)(this["QuanebexInventoryEndpointName"]));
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
        [global::System.Configuration.DefaultSettingValueAttribute("dataWarehouseEndpointName")]
        public string DataWarehouseEndpointName {
            get {
                return ((string)(this["DataWarehouseEndpointName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointLicenceServiceNetTcp")]
        public string LicenceServiceEndpointName {
            get {
                return ((string)(this["LicenceServiceEndpointName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointWorksheetServiceNetTcp")]
        public string WorksheetServiceEndpointName {
            get {
                return ((string)(this["WorksheetServiceEndpointName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int CentralAirInventoryLiveDaysAfterClearance {
            get {
                return ((int)(this["CentralAirInventoryLiveDaysAfterClearance"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointCacheServiceNetTcp")]
        public string CacheerviceEndpointName {
            get {
                return ((string)(this["CacheerviceEndpointName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutomaticallySendOutOfWarehouseDeclaration {
            get {
                return ((bool)(this["AutomaticallySendOutOfWarehouseDeclaration"]));
            }
        }
    }
}

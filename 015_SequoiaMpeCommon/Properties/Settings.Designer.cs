namespace CYRETIX.Sequoia.Mpe.Common.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("cnsgatewayoutbound")]
        public string CnsGatewayOutboundMessageQueueName {
            get {
                return ((string)(this["CnsGatewayOutboundMessageQueueName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("mcpgatewayoutbound")]
        public string McpGatewayOutboundMessageQueueName {
            get {
                return ((string)(this["McpGatewayOutboundMessageQueueName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("nctsGatewayOutbound")]
        public string NctsGatewayOutboundMessageQueueName {
            get {
                return ((string)(this["NctsGatewayOutboundMessageQueueName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("drabenixgatewayoutbound")]
        public string DrabenixGatewayOutboundMessageQueueName {
            get {
                return ((string)(this["DrabenixGatewayOutboundMessageQueueName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GenerateReportQueue")]
        public string ReportEngineQueueName {
            get {
                return ((string)(this["ReportEngineQueueName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointQuanebexServiceNetTcp")]
        public string QuanebexServiceEndpoint {
            get {
                return ((string)(this["QuanebexServiceEndpoint"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointMessageLogServiceNetTcp")]
        public string MessageLogEndpoint {
            get {
                return ((string)(this["MessageLogEndpoint"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("endPointUserServiceNetTcp")]
        public string UserServiceEndpoint {
            get {
                return ((string)(this["UserServiceEndpoint"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("edcsgatewayoutbound")]
        public string EmailGatewayOutboundMessageQueueName {
            get {
                return ((string)(this["EmailGatewayOutboundMessageQueueName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableEdcsTestGateway {
            get {
                return ((bool)(this["EnableEdcsTestGateway"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ccsukintermediarygatewayoutbound")]
        public string CcsukIntermediaryGatewayOutboundQueueName {
            get {
                return ((string)(this["CcsukIntermediaryGatewayOutboundQueueName"]));
            }
        }
    }
}

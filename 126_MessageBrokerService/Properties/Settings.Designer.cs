namespace CYRETIX.Sequoia.MessageBroker.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("messagebrokerinbound")]
        public string MessageBrokerInboundQueueName {
            get {
                return ((string)(this["MessageBrokerInboundQueueName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("orchestrationenginemessagestoprocess")]
        public string RealOrchestrationEngineInboundQueue {
            get {
                return ((string)(this["RealOrchestrationEngineInboundQueue"]));
            }
        }

        /// <summary>
        /// ;Format: .\private$\queuename
        ///    Name of queue CIMFSN are forwarded to
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("orchestrationengineinbound")]
        public string InboundQueueFromGateway {
            get {
                return ((string)(this["InboundQueueFromGateway"]));
            }
        }
    }
}

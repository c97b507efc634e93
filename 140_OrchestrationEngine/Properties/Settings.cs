// Written for the build: the application settings that the orchestration engine reads (Settings.Default), in the form of
// the settings designer, with the queue names the gateways post to and listen on (see 036's Settings) as defaults.
namespace CYRETIX.Sequoia.OrchestrationEngine.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// A single shared instance wrapped by ApplicationSettingsBase.Synchronized, so access to
        /// its values is synchronized across threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Every setting is read through this instance. The properties below are application-scoped
        /// and have getters only, so their values come from the application configuration, or from
        /// the DefaultSettingValue attribute when the configuration has no entry.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The indexer key must match the setting name exactly. The default
        /// orchestrationengineinbound applies only when the configuration supplies no value.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("orchestrationengineinbound")]
        public string OrchestrationEngineInboundMessageQueueName {
            get {
                return ((string)(this["OrchestrationEngineInboundMessageQueueName"]));
            }
        }
        
        /// <summary>
        /// Same pattern as the inbound queue: a configured value overrides
        /// orchestrationengineoutbound.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("orchestrationengineoutbound")]
        public string OrchestrationEngineOutboundMessageQueueName {
            get {
                return ((string)(this["OrchestrationEngineOutboundMessageQueueName"]));
            }
        }
        
        /// <summary>
        /// Defaults to messagebrokerinbound. As with every queue name here, the value is a plain
        /// string and is not checked for emptiness.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("messagebrokerinbound")]
        public string MessageBrokerInboundQueueName {
            get {
                return ((string)(this["MessageBrokerInboundQueueName"]));
            }
        }
        
        /// <summary>
        /// The retry queue and its failed counterpart below are separate settings, so each can be
        /// renamed in configuration without affecting the other.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("orchestrationengineretry")]
        public string RetryMessageQueueName {
            get {
                return ((string)(this["RetryMessageQueueName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("orchestrationengineretryfailed")]
        public string RetryMessageFailedQueueName {
            get {
                return ((string)(this["RetryMessageFailedQueueName"]));
            }
        }
        
        /// <summary>
        /// The default is the text False, which the settings infrastructure converts to a bool, so
        /// tracking is off unless the configuration turns it on.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableWorkflowTracking {
            get {
                return ((bool)(this["EnableWorkflowTracking"]));
            }
        }
        
        /// <summary>
        /// The default is a serialized empty ArrayOfString, so with no configured value this
        /// returns an empty StringCollection rather than null.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection MessageToAlwaysAttemptToRehydrateWorkflow {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["MessageToAlwaysAttemptToRehydrateWorkflow"]));
            }
        }
    }
}

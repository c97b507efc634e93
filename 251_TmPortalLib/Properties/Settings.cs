/*
 * Supplies the add-in's application-scoped settings: two message queue names and a database
 * connection string. One synchronized instance is shared through Default. Application-scoped
 * settings are read-only at run time and come from the application's configuration file. The
 * DefaultSettingValue attribute supplies each value when that file does not.
 */
namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Properties
{
    /// <summary>
    /// The add-in's settings: the message queues it posts reprocessed messages to and the message log database.
    /// (Written from its callers: the first commit holds no Settings.Designer.cs for this add-in.)
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the settings object so that reads from several threads go through one
        /// lock.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("orchestrationengineinbound")]
        public string OrchestrationEngineInboundMessageQueueName
        {
            get
            {
                // The indexer key must match the property name exactly, because
                // ApplicationSettingsBase finds the setting by that name.
                return ((string)(this["OrchestrationEngineInboundMessageQueueName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("heliosmessageinbound")]
        public string HeliosInboundMessageQueueName
        {
            get
            {
                return ((string)(this["HeliosInboundMessageQueueName"]));
            }
        }

        /// <summary>
        /// Marked as a connection string, so the settings system stores it as one.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=eCargo;Integrated Security=True")]
        public string eCargoConnectionString
        {
            get
            {
                return ((string)(this["eCargoConnectionString"]));
            }
        }
    }
}

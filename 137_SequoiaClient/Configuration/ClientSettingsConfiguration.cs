namespace CYRETIX.Sequoia.Reporting.PrintService.Configuration
{
    using System;
    using System.Configuration;

    /// <summary>
    /// The SEQUOIA client settings configuration section.
    /// </summary>
    [Serializable]
    public class ClientSettingsConfigurationSection : ConfigurationSection, IClientSettings
    {
        /// <summary>
        /// The client settings section name.
        /// </summary>
        private const string ConfigurationClientSettingsSectionName = "printClient";

        /// <summary>
        /// The client settings client name.
        /// </summary>
        private const string ConfigurationClientSettingsClientName = "clientName";

        /// <summary>
        /// The client settings start minimised.
        /// </summary>
        private const string ConfigurationClientSettingsStartMinimised = "startMinimised";

        /// <summary>
        /// The client settings sleep period.
        /// </summary>
        private const string ConfigurationClientSettingsQueueSleepPeriod = "queueSleepPeriodInMilliseconds";

        /// <summary>
        /// The queue sleep period
        /// </summary>
        private const int DefaultQueueSleepPeriod = 30 * 1000;

        /// <summary>
        /// The default start minimised value.
        /// </summary>
        private const string DefaultStartMinimised = "false";

        /// <summary>
        /// Gets the printer client name.
        /// </summary>
        [ConfigurationProperty(ConfigurationClientSettingsClientName, IsRequired = true, IsKey = true)]
        public string ClientName
        {
            get
            {
                return (string)this[ConfigurationClientSettingsClientName];
            }

            set
            {
                this[ConfigurationClientSettingsClientName] = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether start minimised.
        /// </summary>
        [ConfigurationProperty(ConfigurationClientSettingsStartMinimised, DefaultValue = DefaultStartMinimised, IsRequired = false)]
        public bool StartMinimised
        {
            get
            {
                return (bool)this[ConfigurationClientSettingsStartMinimised];
            }

            set
            {
                this[ConfigurationClientSettingsStartMinimised] = value;
            }
        }

        /// <summary>
        /// Gets a value indicating sleep.
        /// </summary>
        [ConfigurationProperty(ConfigurationClientSettingsQueueSleepPeriod, DefaultValue = DefaultQueueSleepPeriod, IsRequired = false)]
        public int QueueSleepPeriod
        {
            get
            {
                return (int)this[ConfigurationClientSettingsQueueSleepPeriod];
            }

            set
            {
                this[ConfigurationClientSettingsQueueSleepPeriod] = value;
            }
        }

        /// <summary>
        /// Create a new <see cref="IClientSettings"/> instance from configuration. 
        /// </summary>
        /// <returns>
        /// A new <see cref="IClientSettings"/> instance; null if the configuration section does not exist or its value is invalid.
        /// </returns>
        public static IClientSettings CreateFromConfig()
        {
            return ConfigurationManager.GetSection(ConfigurationClientSettingsSectionName) as IClientSettings;
        }
    }

    /// <summary>
    /// The client settings factory.
    /// </summary>
    public class ClientSettingsFactory
    {
        /// <summary>
        /// The get settings.
        /// </summary>
        /// <returns>
        /// a new instance of <see cref="IClientSettings"/> instance.
        /// </returns>
        public IClientSettings GetSettings()
        {
            return ClientSettingsConfigurationSection.CreateFromConfig();
        }
    }
}

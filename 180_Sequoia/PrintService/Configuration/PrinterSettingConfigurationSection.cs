namespace CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration
{
    using System;
    using System.Configuration;

    /// <summary>
    /// Provides programmatic access to configuration sections.
    /// </summary>
    [Serializable]
    public class PrinterSettingConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Gets or sets the printer settings.
        /// </summary>
        /// <value>The printer settings.</value>
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public PrinterSettingConfigurationElementCollection PrinterSettings
        {
            get
            {
                return (PrinterSettingConfigurationElementCollection)this[string.Empty];
            }

            set
            {
                this[string.Empty] = value;
            }
        }
    }
}

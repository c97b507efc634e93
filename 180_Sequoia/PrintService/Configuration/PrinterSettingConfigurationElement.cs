namespace CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration
{
    using System;
    using System.Configuration;

    /// <summary>
    /// Represents a configuration element within a configuration file.
    /// </summary>
    [Serializable]
    public class PrinterSettingConfigurationElement : ConfigurationElement
    {
        private const string PrinterSettingsElementKeyName = "name";
        private const string PrinterSettingsAddressName = "address";
        private const string PrinterSettingsNumberOfCopies = "copies";
        private const string PrinterSettingsMappings = "mappings";
        private const string PrintDuplexName = "printDuplex";
        private const string DefaultNumberOfCopies = "1";

        /// <summary>
        /// Gets or sets the printer name.
        /// </summary>
        /// <value>The printer name.</value>
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name
        {
            get
            {
                return this[PrinterSettingsElementKeyName] as string;
            }

            set
            {
                this[PrinterSettingsElementKeyName] = value;
            }
        }

        /// <summary>
        ///  Gets or sets the address of the printer.
        /// </summary>
        /// <value>The printer address.</value>
        [ConfigurationProperty("address", IsRequired = true)]
        public string Address
        {
            get
            {
                return this[PrinterSettingsAddressName] as string;
            }

            set
            {
                this[PrinterSettingsAddressName] = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of copies to print.
        /// </summary>
        /// <value>The copies.</value>
        [ConfigurationProperty("copies", DefaultValue = DefaultNumberOfCopies)]
        public short Copies
        {
            get
            {
                return (short)this[PrinterSettingsNumberOfCopies];
            }

            set
            {
                this[PrinterSettingsNumberOfCopies] = value;
            }
        }

        /// <summary>
        /// Gets or sets the printer settings mappings.
        /// </summary>
        /// <value>The mappings.</value>
        [ConfigurationProperty("mappings")]
        public ReportToRoleMappingElementCollection Mappings
        {
            get
            {
                return this[PrinterSettingsMappings] as ReportToRoleMappingElementCollection;
            }

            set
            {
                this[PrinterSettingsMappings] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to print duplex.
        /// Default to false
        /// </summary>
        /// <value><c>true</c> if [print duplex]; otherwise, <c>false</c>.</value>
        [ConfigurationProperty("printDuplex", IsRequired = false, DefaultValue = false)]
        public bool PrintDuplex
        {
            get
            {
                return (bool)this[PrintDuplexName];
            }

            set
            {
                this[PrintDuplexName] = value;
            }
        }
    }
}

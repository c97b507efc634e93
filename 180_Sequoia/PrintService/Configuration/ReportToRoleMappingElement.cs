namespace CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration
{
    using System.Configuration;

    /// <summary>
    /// Represents a configuration element within 
    /// printer setting configuration element within a configuration file.
    /// </summary>
    public class ReportToRoleMappingElement : ConfigurationElement
    {
        private const string PrinterSettingsName = "mappingName";
        private const string PrinterSettingsReportName = "reportName";
        private const string PrinterSettingsRole = "role";
        private const string PrinterSettingsBadge = "badge";

        /// <summary>
        /// Gets or sets the printer setting mapping name.
        /// </summary>
        /// <value>The printer setting mapping name.</value>
        [ConfigurationProperty(PrinterSettingsName, IsRequired = true, IsKey = true)]
        public string Name
        {
            get
            {
                return (string)this[PrinterSettingsName];
            }

            set
            {
                this[PrinterSettingsName] = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the report.
        /// </summary>
        /// <value>The name of the report.</value>
        [ConfigurationProperty(PrinterSettingsReportName, IsRequired = true)]
        public string ReportName
        {
            get 
            { 
                return (string)this[PrinterSettingsReportName];
            }
            
            set 
            { 
                this[PrinterSettingsReportName] = value;
                this.RefreshName();
            }
        }

        /// <summary>
        /// Gets or sets the role.
        /// </summary>
        /// <value>The role.</value>
        [ConfigurationProperty(PrinterSettingsRole, IsRequired = true)]
        public string Role
        {
            get 
            {
                return (string)this[PrinterSettingsRole];
            }

            set 
            { 
                this[PrinterSettingsRole] = value;
                this.RefreshName();
            }
        }

        /// <summary>
        /// Gets or sets the badge.
        /// </summary>
        /// <value>The badge.</value>
        [ConfigurationProperty(PrinterSettingsBadge, IsRequired = true)]
        public string Badge
        {
            get 
            { 
                return (string)this[PrinterSettingsBadge];
            }

            set 
            { 
                this[PrinterSettingsBadge] = value;
                this.RefreshName();
            }
        }

        /// <summary>
        /// Refreshes the name.
        /// </summary>
        private void RefreshName()
        {
            this.Name = string.Format("{0}-{1}-{2}", this.ReportName, this.Role, this.Badge);
        }
    }
}

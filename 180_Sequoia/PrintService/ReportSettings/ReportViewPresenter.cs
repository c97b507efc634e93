namespace CYRETIX.Sequoia.Common.Configuration.PrintService.ReportSettings
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;
    using Properties;

    /// <summary>
    /// Presenter used to display and work with report-specific printer settings.
    /// </summary>
    public class ReportViewPresenter : IReportViewPresenter, IPrinterConfigurationPresenter
    {
        /// <summary>
        /// Gets the default PrinterSetting.
        /// </summary>
        public PrinterSetting DefaultPrinter 
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the Name of the presenter.
        /// </summary>
        public string DisplayName 
        { 
            get { return Resources.ReportViewPresenterDisplayName; } 
        }
        
        /// <summary>
        /// Gets the description of the presenter.
        /// </summary>
        public string Description 
        { 
            get { return Resources.ReportPageTooltip; } 
        }
        
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        public Control View 
        {
            get { return this.ReportView as Control; }
        }

        /// <summary>
        /// Gets or sets the report view.
        /// </summary>
        /// <value>The report view.</value>
        protected IReportView ReportView { get; private set; }

        /// <summary>
        /// Gets or sets the report names.
        /// </summary>
        /// <value>The report names.</value>
        protected List<string> ReportNames { get; private set; }

        /// <summary>
        /// Gets or sets the report specific printers.
        /// </summary>
        /// <value>The report specific printers.</value>
        protected Dictionary<string, PrinterSetting> ReportSpecificPrinters { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportViewPresenter"/> class.
        /// </summary>
        /// <param name="reportNames">The report names.</param>
        public ReportViewPresenter(List<string> reportNames)
        {
            this.ReportNames = new List<string>();
            this.ReportSpecificPrinters = new Dictionary<string, PrinterSetting>();

            this.ReportNames = reportNames;
            this.ReportView = new ReportView(){ Presenter = this };
        }

        /// <summary>
        /// Adds a report-specific printer with the specified values.
        /// </summary>
        public void AddReportSpecificPrinter()
        {
            PrinterSetting newSetting = ReportSpecificPrinterSettingDialog.GetReportSpecificPrinter(new BindingSource() { DataSource = this.ReportNames }, this.View);
            if (newSetting == null)
            {
                return;
            }

            KeyValuePair<string, PrinterSetting> existingSettingItem = this.ReportSpecificPrinters.Where(x => x.Value.ReportName == newSetting.ReportName).FirstOrDefault();
            if (existingSettingItem.Key == null)
            {
                newSetting.BadgeCode = "$asmdefault$";  // Default must be $asmdefault$ and not an empty string or the parsing routine does not find it.
                string key = MakeKeyFromSetting(newSetting);
                this.ReportSpecificPrinters.Add(key, newSetting);
            }
            else
            {
                // We found an existing entry so update it with what we got back from the report printing settings dialog.
                existingSettingItem.Value.PrinterName = newSetting.PrinterName;
                existingSettingItem.Value.Copies = newSetting.Copies;
                existingSettingItem.Value.PrintDuplex = newSetting.PrintDuplex;
                this.ReportSpecificPrinters.Remove(existingSettingItem.Key);
                this.ReportSpecificPrinters[MakeKeyFromSetting(existingSettingItem.Value)] = existingSettingItem.Value;
            }

            this.ReportView.DisplayReportSpecificPrinterSettings(this.ReportSpecificPrinters);
        }

        /// <summary>
        /// Saves the changes to the configuration file specified
        /// by configurationToUpdate.
        /// </summary>
        /// <param name="configurationToUpdate">The configuration to update.</param>
        public void SaveChanges(PrinterSettingConfigurationSection configurationToUpdate)
        {
            // Save the report-specific printers.
            foreach (KeyValuePair<string, PrinterSetting> pair in this.ReportSpecificPrinters)
            {
                configurationToUpdate.PrinterSettings.Add(this.MakePrinterConfigElement(pair.Key, pair.Value));
            }
        }

        /// <summary>
        /// Sets up the view by passing it everything needed to display
        /// the current report-specific printer settings.
        /// </summary>
        public void SetupView()
        {
            this.ReportView.DisplayReportSpecificPrinterSettings(this.ReportSpecificPrinters);
        }

        /// <summary>
        /// Makes the <see cref="PrinterSettingConfigurationElement"/> from the printer setting to send to the print service configuration element..
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="printerSetting">The printer setting models.</param>
        /// <returns>A <see cref="PrinterSettingConfigurationElement"/></returns>
        private PrinterSettingConfigurationElement MakePrinterConfigElement(string key, PrinterSetting printerSetting)
        {
            PrinterSettingConfigurationElement printerConfig = new PrinterSettingConfigurationElement()
            {
                Name = key,
                Address = printerSetting.PrinterName,
                Copies = System.Convert.ToInt16(printerSetting.Copies),
                PrintDuplex = printerSetting.PrintDuplex
            };

            ReportToRoleMappingElement mapping = new ReportToRoleMappingElement()
            {
                ReportName = printerSetting.ReportName,
                Role = printerSetting.RoleName,
                Badge = printerSetting.BadgeCode
            };

            printerConfig.Mappings.Add(mapping);

            return printerConfig;
        }

        /// <summary>
        /// Removes the report specific printer.
        /// </summary>
        /// <param name="setting">The setting.</param>
        public void RemoveReportSpecificPrinter(PrinterSetting setting)
        {
            string key = MakeKeyFromSetting(setting);
            if (!this.ReportSpecificPrinters.ContainsKey(key))
            {
                return;
            }

            this.ReportSpecificPrinters.Remove(key);
            this.ReportView.DisplayReportSpecificPrinterSettings(this.ReportSpecificPrinters);
        }

        /// <summary>
        /// Parses the specified configuration into the report-specific printers.
        /// </summary>
        /// <param name="configurationSection">The configuration section.</param>
        public void ParseConfiguration(PrinterSettingConfigurationSection configurationSection)
        {
            // first get all the settings from the configuration section
            Dictionary<string, PrinterSetting> allMappings = new Dictionary<string, PrinterSetting>();
            foreach (PrinterSettingConfigurationElement printer in configurationSection.PrinterSettings)
            {
                foreach (ReportToRoleMappingElement mapping in printer.Mappings)
                {
                    string key = MakeKeyFromValues(printer.Address, mapping.ReportName, mapping.Role, mapping.Badge);
                    if (!allMappings.ContainsKey(key))
                    {
                        allMappings.Add(
                            key,
                            new PrinterSetting()
                                {
                                    PrinterName = printer.Address,
                                    ReportName = mapping.ReportName,
                                    RoleName = mapping.Role,
                                    BadgeCode = mapping.Badge,
                                    Copies = printer.Copies,
                                    PrintDuplex = printer.PrintDuplex
                                });
                    }
                }
            }

            // Report-specific printers have one specific report with no role or badge. 
            // -Remove rows that aren't report-specific printers
            // -Add the rest to the report-specific settings
            this.ReportSpecificPrinters.AddFromEnumeration(allMappings.Where(x => x.Value.ReportName != string.Empty && x.Value.ReportName != "default" && (x.Value.BadgeCode == "$asmdefault$" && x.Value.RoleName == string.Empty || x.Value.BadgeCode == string.Empty && x.Value.RoleName == "$asmdefault$")));
        }

        /// <summary>
        /// Makes the string key from the printer setting provided.
        /// </summary>
        /// <param name="setting">The setting.</param>
        /// <returns>A string utilized as a key into a dictionary.</returns>
        private static string MakeKeyFromSetting(PrinterSetting setting)
        {
            return MakeKeyFromValues(
                setting.PrinterName,
                setting.ReportName,
                setting.RoleName,
                setting.BadgeCode);
        }

        /// <summary>
        /// Make the key from the values provided.
        /// </summary>
        /// <param name="printerAddress">The printer address.</param>
        /// <param name="reportName">Name of the report.</param>
        /// <param name="roleName">Name of the role.</param>
        /// <param name="badgeCode">The badge code.</param>
        /// <returns>A string utilized as a key into a dictionary.</returns>
        private static string MakeKeyFromValues(string printerAddress, string reportName, string roleName, string badgeCode)
        {
            return string.Format(
                "{0}-{1}-{2}-{3}",
                printerAddress,
                reportName,
                roleName,
                badgeCode);
        }
    }
}

/*
 * Reads printer settings from a printers.config file next to the executing assembly, turns
 * matching configuration elements into IPrinter objects, and writes edits back to the same file.
 * Every public method reloads the file through LoadConfiguration and LoadSection, so calls share
 * no state beyond the static logger and section name. The lookups by report, role, badge and
 * default entry hand matching to PrintSettingsLocator and wrap the first match in a Printer.
 * UpdateSettings loads once, applies updates before deletions, and saves that same Configuration
 * object.
 */
namespace CYRETIX.Sequoia.Reporting.PrintService.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Reflection;
	
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;

    /// <summary>
    /// Creates <see cref="IPrinter"/> instances from a configuration file.
    /// </summary>
    public class PrinterSettingsFactory
    {
        /// <summary>
        /// Logging variable
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(PrinterSettingsFactory));

        /// <summary>
        /// Printer configuration section name
        /// </summary>
        private const string SectionName = "printerSettings";

        /// <summary>
        /// Returns the <see cref="Printer"/> that matches the supplied <paramref name="report"/>
        /// </summary>
        /// <param name="report">The report to match.</param>
        /// <returns>>Returns the <see cref="IPrinter"/> that matches the <paramref name="report"/> or a <see cref="DefaultPrinter"/> if no matching configuration is found.</returns>
        public IPrinter GetPrinterSettings(IReportPrinter report)
        {
            // The report is checked before the configuration file is opened, so a bad argument
            // never triggers a file read or save.
            Check.ArgumentNotNull(report, "report");

            // The file is read afresh on every call, so changes saved by UpdateSettings show up in
            // the next lookup.
            var printers = GetPrinterConfiguration();
            IPrinter printerSetting = null;

            if (printers != null)
            {
                // The locator matches on the report itself; a null result means no entry matched,
                // and the error log below names the report and role for diagnosis.
                var foundPrinter = PrintSettingsLocator.FindPrinterSettings(report, printers);

                if (foundPrinter != null)
                {
                    printerSetting = new Printer(foundPrinter);
                }
                else
                {
                    Logger.ErrorFormat("Printer Settings not found in config for report {0} and role {1}.", report.ReferenceData.ReportName, report.ReferenceData.UserRole);
                }
            }
            else
            {
                Logger.Error("Printer Settings section not found in config, using default.");
            }

            // printerSetting is still null after both the missing-section branch and the no-match
            // branch, so this one check gives both a DefaultPrinter and this method never returns
            // null.
            if (printerSetting == null)
            {
                printerSetting = new DefaultPrinter();
            }

            return printerSetting;
        }

        /// <summary>
        /// The get printer settings for role.
        /// </summary>
        /// <param name="roleName">
        /// The role name.
        /// </param>
        /// <returns>
        /// The <see cref="IPrinter"/>.
        /// </returns>
        public IPrinter GetPrinterSettingsForRole(string roleName)
        {
            // A null or empty role returns null without reading the file; unlike
            // GetPrinterSettings, this method has no DefaultPrinter fallback.
            if (string.IsNullOrEmpty(roleName))
            {
                return null;
            }

            var printers = GetPrinterConfiguration();

            if (printers != null)
            {
                // The configuration collection is cast and copied into a typed list because the
                // locator takes a list of elements rather than the section.
                var printerSettingsForRole = PrintSettingsLocator.GetPrinterConfiguredForRole(printers.PrinterSettings.Cast<PrinterSettingConfigurationElement>().ToList(), roleName);

                if (printerSettingsForRole.Any())
                {
                    // With several matches the first in the locator's order wins; for example, two
                    // entries for the same role produce only this debug line, and the first is
                    // wrapped in a Printer.
                    if (printerSettingsForRole.Count() > 1)
                    {
                        Logger.Debug("Found more than one matching entry in the Printer Settings, using the first");
                    }

                    return new Printer(printerSettingsForRole.First());
                }

                Logger.InfoFormat("Printer Settings not found in config for role {0}.", roleName);
            }
            else
            {
                Logger.Info("Printer Settings section not found in config, using default.");
            }

            // Both a missing section and a role with no match end here, so callers must handle a
            // null result.
            return null;
        }

        /// <summary>
        /// The get printer settings for cyretix default config.
        /// </summary>
        /// <returns>
        /// The <see cref="IPrinter"/>.
        /// </returns>
        public IPrinter GetPrinterSettingsForCyretixDefault()
        {
            // Unlike the role and badge lookups there is no argument, so no early return happens;
            // the file is always read.
            var printers = this.GetPrinterConfiguration();

            if (printers != null)
            {
                var printerSettingsForCyretixDefault = PrintSettingsLocator.GetPrinterConfiguredForCyretixDefault(printers.PrinterSettings.Cast<PrinterSettingConfigurationElement>().ToList());

                if (printerSettingsForCyretixDefault.Any())
                {
                    if (printerSettingsForCyretixDefault.Count() > 1)
                    {
                        Logger.Debug("Found more than one matching entry in the Printer Settings, using the first");
                    }

                    return new Printer(printerSettingsForCyretixDefault.First());
                }

                Logger.Info("Printer Settings not found in config for CYRETIX Default.");
            }
            else
            {
                Logger.Info("Printer Settings section not found in config, using default.");
            }

            return null;
        }

        /// <summary>
        /// The get printer settings for badge.
        /// </summary>
        /// <param name="badgeName">
        /// The badge name.
        /// </param>
        /// <returns>
        /// The <see cref="IPrinter"/>.
        /// </returns>
        public IPrinter GetPrinterSettingsForBadge(string badgeName)
        {
            // A null or empty badge name returns null before the file is read, the same as the
            // role lookup.
            if (string.IsNullOrEmpty(badgeName))
            {
                return null;
            }

            var printers = GetPrinterConfiguration();
            if (printers != null)
            {
                var foundPrinters = PrintSettingsLocator.GetPrinterConfiguredForBadge(printers.PrinterSettings.Cast<PrinterSettingConfigurationElement>().ToList(), badgeName);

                if (foundPrinters.Any())
                {
                    if (foundPrinters.Count() > 1)
                    {
                        Logger.Debug("Found more than one matching entry in the Printer Settings, using the first");
                    }

                    return new Printer(foundPrinters.First());
                }

                Logger.InfoFormat("Printer Settings not found in config for badge {0}.", badgeName);
            }
            else
            {
                Logger.Info("Printer Settings section not found in config, using default.");
            }

            return null;
        }

        /// <summary>
        /// Wraps the two loading steps; a null result means the section could not be read as a
        /// PrinterSettingConfigurationSection.
        /// </summary>
        private PrinterSettingConfigurationSection GetPrinterConfiguration()
        {
            return LoadSection(LoadConfiguration());
        }

        private static System.Configuration.Configuration LoadConfiguration()
        {
            // The path is built from the executing assembly's folder, not the current working
            // directory, so the file must sit beside the assembly that holds this class.
            string configPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "printers.config");
            var printerSettings = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = configPath }, ConfigurationUserLevel.None);

            Logger.DebugFormat("Loadeded printer configuration from [{0}]", configPath);

            return printerSettings;
        }

        private static PrinterSettingConfigurationSection LoadSection(System.Configuration.Configuration configuration)
        {
            PrinterSettingConfigurationSection section = null;

            if (configuration != null)
            {
                section = configuration.GetSection(SectionName) as PrinterSettingConfigurationSection;

                // IsPresent is false when the section type is known but the file holds no element
                // for it.
                if (section == null || section.ElementInformation.IsPresent == false)
                {
                    // A new empty section is added and saved only when no section of that name is
                    // registered at all; after that, lookups find no entries instead of getting
                    // null, and later loads see the section in the file.
                    if (configuration.Sections[SectionName] == null)
                    {
                        section = new PrinterSettingConfigurationSection();
                        configuration.Sections.Add(SectionName, section);
                        // ForceSave makes the new section be written even though it holds no
                        // changed values, which would otherwise leave it out of the saved file.
                        section.SectionInformation.ForceSave = true;
                        configuration.Save();
                    }
                }
            }

            return section;
        }

        /// <summary>
        /// Get all printer settings
        /// </summary>
        /// <returns>Printer settings</returns>
        public List<IPrinter> GetAllPrinterSettings()
        {
            var allPrinters = new List<IPrinter>();
            // This does the same as GetPrinterConfiguration, but returns an empty list rather than
            // null when the section is unusable.
            var printers = LoadSection(LoadConfiguration());

            if (printers != null)
            {
                // PrinterSettings is iterated without a generic type, so the explicit loop
                // variable type casts each item.
                foreach (PrinterSettingConfigurationElement printer in printers.PrinterSettings)
                {
                    var newPrinter = new Printer(printer);
                    allPrinters.Add(newPrinter);
                    Logger.DebugFormat("Adding new printer [{0}]", newPrinter.ToDebugString());
                }
            }
            else
            {
                Logger.Error("Printer Settings section not found in config.");
            }

            return allPrinters;
        }

        /// <summary>
        /// Update the printer settings.
        /// </summary>
        /// <param name="printersToUpdate">The printers to update.</param>
        /// <param name="printersToDelete">The printers to delete.</param>
        public void UpdateSettings(IList<IPrinter> printersToUpdate, IList<IPrinter> printersToDelete)
        {
            Check.ArgumentNotNull(printersToUpdate, "printersToUpdate");
            Check.ArgumentNotNull(printersToDelete, "printersToDelete");

            // The Configuration object is kept so that the section edited below belongs to the
            // same object that is saved.
            System.Configuration.Configuration printerSettingConfiguration = LoadConfiguration();
            PrinterSettingConfigurationSection section = LoadSection(printerSettingConfiguration);

            // Updates run before deletions, so a printer named in both lists ends up removed: it
            // is first added or updated, then deleted by name.
            UpdatePrinters(section, printersToUpdate);
            DeletePrinters(section, printersToDelete);

            // ForceSave makes the section be written even when the edits leave no value marked as
            // changed.
            section.SectionInformation.ForceSave = true;
            printerSettingConfiguration.Save();
        }

        /// <summary>
        /// Updates the printers.
        /// </summary>
        /// <param name="section">The section.</param>
        /// <param name="printersToUpdate">The printers to update.</param>
        private static void UpdatePrinters(PrinterSettingConfigurationSection section, IList<IPrinter> printersToUpdate)
        {
            foreach (var printer in printersToUpdate)
            {
                // Entries are keyed by printer name; no existing entry means the printer is new,
                // so GetNewElement builds one and it is added, otherwise the existing element is
                // updated in place.
                PrinterSettingConfigurationElement printerSettingToUpdate = section.PrinterSettings[printer.Name];

                if (printerSettingToUpdate == null)
                {
                    printerSettingToUpdate = printer.GetNewElement();
                    section.PrinterSettings.Add(printerSettingToUpdate);
                }
                else
                {
                    printer.UpdateElement(printerSettingToUpdate);
                }
            }
        }

        /// <summary>
        /// Deletes the printers.
        /// </summary>
        /// <param name="section">The section.</param>
        /// <param name="printersToDelete">The printers to delete.</param>
        private static void DeletePrinters(PrinterSettingConfigurationSection section, IList<IPrinter> printersToDelete)
        {
            foreach (var printer in printersToDelete)
            {
                // Names with no matching entry are skipped without logging, so deleting an unknown
                // printer has no effect.
                PrinterSettingConfigurationElement printerSettingToDelete = section.PrinterSettings[printer.Name];

                if (printerSettingToDelete != null)
                {
                    section.PrinterSettings.Remove(printerSettingToDelete);
                }
            }
        }
    }
}

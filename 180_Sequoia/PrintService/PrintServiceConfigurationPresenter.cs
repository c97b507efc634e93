/*
 * Loads a print service configuration file through System.Configuration, finds or creates its
 * printer settings section, and edits it through three subordinate presenters for reports, roles
 * and badges, whose views are hosted in one configuration view. ManageConfiguration must run
 * first, because it sets the configuration, the section and the view that SaveChanges later uses.
 * Report names read from a Unity configuration file are handed to all three presenters. One
 * default printer is kept here: it is taken at load from the first presenter that has one, can be
 * replaced through UpdateDefaultPresenter, and is written back as its own element. Saving empties
 * the section, adds that default, lets each presenter add its own elements, then writes the file.
 */
namespace CYRETIX.Sequoia.Common.Configuration.PrintService
{
    using CYRETIX.Sequoia.Common.Configuration;
    using CYRETIX.Sequoia.Common.Configuration.PrintService.BadgeSettings;
    using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;
    using CYRETIX.Sequoia.Common.Configuration.PrintService.ReportSettings;
    using CYRETIX.Sequoia.Common.Configuration.PrintService.RoleSettings;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Linq;

    public class PrintServiceConfigurationPresenter : IPrintServiceConfigurationPresenter
    {
        private const string SectionName = "printerSettings";
        /// <summary>
        /// List order sets the order of parsing, hosting and saving, and decides which presenter's
        /// default printer wins.
        /// </summary>
        private readonly List<IPrinterConfigurationPresenter> m_SubordinatePresenters = new List<IPrinterConfigurationPresenter>();
        /// <summary>
        /// Null until ParseConfiguration, which always leaves it set.
        /// </summary>
        private PrinterSetting m_DefaultPrinter;

        public Control View
        {
            get { return (Control)ConfigurationView; }
        }

        protected IPrintServiceConfigurationView ConfigurationView { get; private set; }

        protected System.Configuration.Configuration ConfigurationController { get; private set; }

        protected
            PrinterSettingConfigurationSection ConfigurationSection { get; private set; }

        protected BindingSource ViewBindingSource { get; private set; }

        /// <summary>
        /// Throws FileNotFoundException when the print service file is missing, and returns null
        /// when the section cannot be loaded as a PrinterSettingConfigurationSection.
        /// </summary>
        public Control ManageConfiguration(string printServiceConfigurationFile, string reportUnityConfigFile)
        {
            var printServiceConfigurationFileWrapper = new CYRETIX.Common.FileSystem.FileWrapper(printServiceConfigurationFile);
            if (!printServiceConfigurationFileWrapper.Exists)
            { 
                throw new FileNotFoundException(printServiceConfigurationFile);
            }
            var fileContents = printServiceConfigurationFileWrapper.ReadAllText();
            // The raw text is rewritten on disk before System.Configuration reads it, with every
            // occurrence of one fixed string replaced; the file is written back even when nothing
            // matched.
            var replacedFileContents = fileContents.Replace("ErtsReleaseNote", "QuanebexReleaseNote");
            printServiceConfigurationFileWrapper.WriteAllText(replacedFileContents);

            ConfigurationController = LoadConfiguration(printServiceConfigurationFile);
            ConfigurationSection = LoadSection(ConfigurationController);

            if (ConfigurationSection == null)
            {
                return null;
            }

            var printTypeNamesForTypesConfiguredAsReport = GetReportNames(reportUnityConfigFile);

            m_SubordinatePresenters.Add(new ReportViewPresenter(printTypeNamesForTypesConfiguredAsReport));
            m_SubordinatePresenters.Add(new RoleViewPresenter(printTypeNamesForTypesConfiguredAsReport));
            m_SubordinatePresenters.Add(new BadgeViewPresenter(printTypeNamesForTypesConfiguredAsReport));

            // Parsing comes before MakeView, so the presenters have their data and
            // m_DefaultPrinter is set before any view is built.
            ParseConfiguration(ConfigurationSection);
            MakeView(ConfigurationSection);
            return View;
        }

        /// <summary>
        /// Collects the name attribute of each register element under a unity/containers/container
        /// named "ReportContainer", deduplicated and sorted; registers "B", "A", "B" give ["A",
        /// "B"]. A missing file gives an empty list.
        /// </summary>
        private List<String> GetReportNames(string reportUnityConfigFile)
        {
            var reportList = new List<string>();
            var reportUnityFile = new CYRETIX.Common.FileSystem.FileWrapper(reportUnityConfigFile);
            if (!reportUnityFile.Exists)
            {
               return reportList;
            }

            string[] reportNames;
            // DTDs are ignored and no resolver is set, so external references in the file are not
            // fetched.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            using (var reader = XmlReader.Create(reportUnityConfigFile, readerSettings))
            {
                reportNames = XDocument.Load(reader).Descendants("unity")
                                         .Descendants("containers").Descendants("container")
                                         .Where(x => (string)x.Attribute("name") == "ReportContainer").Descendants("register")
                                         .Where(x => x.Attribute("name") != null)
                                         .Select(printType => printType.Attribute("name").Value)
                                         .Distinct().OrderBy(x => x).Select(x => x).ToArray();
            }

            reportList.AddRange(reportNames);

            return reportList;
        }

        private void ParseConfiguration(PrinterSettingConfigurationSection configurationSection)
        {
            foreach (var presenter in m_SubordinatePresenters)
            {
                presenter.ParseConfiguration(configurationSection);
                // The first presenter in list order that reports a default keeps it; later
                // presenters are still parsed.
                if (m_DefaultPrinter == null)
                {
                    m_DefaultPrinter = presenter.DefaultPrinter;
                }
            }

            if (m_DefaultPrinter == null)
            {
                // Fallback with no printer and one copy; SaveChanges skips writing a default whose
                // name is empty.
                m_DefaultPrinter = new PrinterSetting
                                       {
                                           PrinterName = string.Empty,
                                           Copies = 1
                                       };
            }
        }

        private void MakeView(PrinterSettingConfigurationSection configurationSection)
        {
            ViewBindingSource = new BindingSource(configurationSection, string.Empty);
            ConfigurationView = new PrintServiceConfigurationView();

            // The view gets its presenter before the bindings and subordinate views are added.
            ConfigurationView.SetPresenter(this);
            ConfigurationView.SetupBindings(ViewBindingSource);

            foreach (var presenter in m_SubordinatePresenters)
            {
                presenter.SetupView();
                ConfigurationView.HostSubordinateView(presenter.View, presenter.DisplayName, presenter.Description);
            }

            // After ParseConfiguration this is always non-null.
            if (m_DefaultPrinter != null)
            {
                ConfigurationView.SetSequoiaDefaultPrinter(m_DefaultPrinter);
            }
        }

        private static PrinterSettingConfigurationSection LoadSection(System.Configuration.Configuration configuration)
        {
            PrinterSettingConfigurationSection section = null;

            if (configuration != null)
            {
                section = configuration.GetSection(SectionName) as PrinterSettingConfigurationSection;
                // Falls back only when the section is missing or absent from the file. A new empty
                // section is created and saved only if no section of this name is declared at all.
                // A declared section of another type leaves null, which ManageConfiguration
                // returns.
                if (section == null || !section.ElementInformation.IsPresent)
                {
                    if (configuration.Sections[SectionName] == null)
                    {
                        section = new PrinterSettingConfigurationSection();
                        configuration.Sections.Add(SectionName, section);
                        // ForceSave makes the empty section appear in the file, and Save writes it
                        // at once.
                        section.SectionInformation.ForceSave = true;
                        configuration.Save();
                    }
                }
            }

            return section;
        }

        private static System.Configuration.Configuration LoadConfiguration(string printServicesConfigFile)
        {
            // Opens the given file directly as an exe configuration, with no user-level overlay.
            return ConfigurationManager.OpenMappedExeConfiguration(
  new ExeConfigurationFileMap { ExeConfigFilename = printServicesConfigFile }, ConfigurationUserLevel.None); 
        }

        /// <summary>
        /// Returns false without changing the section when the view rejects its values; otherwise
        /// it rebuilds the section and saves the file.
        /// </summary>
        public bool SaveChanges()
        {
            //validate the view values
            if (!ConfigurationView.Validate())
            {
                return false;
            }

            // Copied to an array first, since removing from the collection while enumerating it
            // would break the loop.
            var printerSettings = ConfigurationSection.PrinterSettings.Cast<PrinterSettingConfigurationElement>().ToArray();

            foreach (var configurationElement in printerSettings)
            {
                ConfigurationSection.PrinterSettings.Remove(configurationElement);
            }

            if (m_DefaultPrinter != null && !string.IsNullOrEmpty(m_DefaultPrinter.PrinterName))
            {
                ConfigurationSection.PrinterSettings.Add(MakeSequoiaDefaultPrinterConfigElement("SequoiaDefaultPrinter", m_DefaultPrinter));
            }

            //Let the subordinate presenters save themselves
            foreach (var presenter in m_SubordinatePresenters)
            {
                // Each presenter adds its own elements to the emptied section, after the default
                // element.
                presenter.SaveChanges(ConfigurationSection);
            }

            // Writes the rebuilt section to the print service file.
            ConfigurationController.Save();
            return true;
        }

        /// <summary>
        /// Builds the default element with two mappings, which mark it as the default for badges
        /// and for roles through "$asmdefault$" in the badge or role field. Copies above 32767 make
        /// Convert.ToInt16 throw an OverflowException.
        /// </summary>
        private PrinterSettingConfigurationElement MakeSequoiaDefaultPrinterConfigElement(string key, PrinterSetting printerSetting)
        {
            var elem = new PrinterSettingConfigurationElement
                          {
                              Name = key,
                              Address = printerSetting.PrinterName,
                              Copies = Convert.ToInt16(printerSetting.Copies)
                          };

            var elemMappingBadge = new ReportToRoleMappingElement { ReportName = "default", Role = string.Empty, Badge = "$asmdefault$", Name = "BadgeDefaultPrinter" };
            var elemMappingRole = new ReportToRoleMappingElement { ReportName = "default", Role = "$asmdefault$", Badge = string.Empty, Name = "RoleDefaultPrinter" };
            elem.Mappings.Add(elemMappingBadge);
            elem.Mappings.Add(elemMappingRole);
            return elem;
        }

        /// <summary>
        /// An empty address is ignored and the previous default is kept; otherwise the default is
        /// replaced, and SaveChanges writes it under the fixed key.
        /// </summary>
        public void UpdateDefaultPresenter(string printerAddress, int copies)
        {
            if (string.IsNullOrEmpty(printerAddress))
            {
                return;
            }
            
            m_DefaultPrinter = new PrinterSetting
                                   {
                                       PrinterName = printerAddress,
                                       Copies = copies
                                   };
        }
    }
}

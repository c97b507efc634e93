/*
 * Keeps the badge-based printer assignments for a print service configuration page and drives a
 * WinForms view with them. ParseConfiguration reads each printer element's report, role and badge
 * mappings into one keyed map, then splits the entries with an empty role into per-badge default
 * printers (report "default") and report-specific printers, collects their badge codes and picks
 * out the system default printer marked "$asmdefault$". The add, rename and remove methods open
 * dialogs or Yes/No prompts, edit the two dictionaries and the badge list, then redraw the view
 * through DisplayBadgeBasedPrinterSettings. SaveChanges writes each entry back as one
 * configuration element, and since keys are built from printer, report, role and badge, an entry
 * must be re-keyed whenever one of those changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Configuration.Properties;

namespace CYRETIX.Sequoia.Common.Configuration.PrintService.BadgeSettings
{
    /// <summary>
    /// Presenter for <see cref="BadgeView"/>.
    /// </summary>
    public class BadgeViewPresenter : IBadgeViewPresenter
    {
        /// <summary>
        /// Set only by GetSequoiaDefaultPrinter during ParseConfiguration; stays null when the
        /// configuration has no matching "$asmdefault$" mapping.
        /// </summary>
        private PrinterSetting m_DefaultPrinter;

        /// <summary>
        /// Default printer for the system.
        /// </summary>
        public PrinterSetting DefaultPrinter
        {
            get { return m_DefaultPrinter; }
        }

        /// <summary>
        /// Display name of the Badge tab.
        /// </summary>
        public string DisplayName
        {
            get { return Resources.BadgeViewPresenterDisplayName; }
        }

        /// <summary>
        /// Tooltip text for the Badge tab.
        /// </summary>
        public string Description
        {
            get { return Resources.BadgePageTooltip; }
        }

        /// <summary>
        /// Control for the display of the printer configuration notes.
        /// </summary>
        public Control View
        {
            // Relies on the IBadgeView created in the constructor also being a Control; the cast
            // throws InvalidCastException otherwise.
            get { return (Control) BadgeView; }
        }

        #region Protected properties
        /// <summary>
        /// Display for this presenter.
        /// </summary>
        protected IBadgeView BadgeView { get; private set; }

        /// <summary>
        /// Name value pairs of the configured badge default printers.
        /// Key is printerAddress-reportName-roleName-badgeCode, 
        /// value is <see cref="PrinterSetting"/>.
        /// </summary>
        protected Dictionary<string, PrinterSetting> BadgeDefaultPrinters { get; private set; }

        /// <summary>
        /// Container of badge codes.
        /// </summary>
        protected List<string> BadgeCodes { get; private set; }

        /// <summary>
        /// Name value pairs for report specific printer configuration. 
        /// Key is printerAddress-reportName-roleName-badgeCode, 
        /// value is <see cref="PrinterSetting"/>.
        /// </summary>
        protected Dictionary<string, PrinterSetting> ReportBadgeSpecificPrinters { get; private set; } 
        /// <summary>
        /// Report names supplied to the constructor and bound to the report-specific printer
        /// dialog; the list is held by reference, so later changes made by the caller show up there
        /// too.
        /// </summary>
        protected List<string> ReportNames { get; private set; }
        #endregion

        #region Public methods
        /// <summary>
        /// All collections start empty; ParseConfiguration fills them and SetupView draws them, so
        /// the view shows nothing until both have run.
        /// </summary>
        public BadgeViewPresenter(List<string> reportNames)
        {
            BadgeCodes = new List<string>();
            BadgeDefaultPrinters = new Dictionary<string, PrinterSetting>();
            ReportBadgeSpecificPrinters = new Dictionary<string, PrinterSetting>();
            ReportNames = reportNames;

            BadgeView = new BadgeView{Presenter = this};
        }

        /// <summary>
        /// Shows printer names dialog for the user to add new default badge printer.
        /// </summary>
        public void AddBadgeDefaultPrinter(string badgeCode)
        {
            // A null result means the user cancelled the dialog, and nothing changes.
            var newSetting = GetPrinterDialog.GetPrinterName(View);
            if(newSetting == null)
            {
                return;
            }

            // When a user adds a new default printer there is a badge code and a report name of default.
            newSetting.BadgeCode = badgeCode;
            newSetting.ReportName = "default";

            // The indexer is used so that adding the same printer again for the same badge
            // replaces the earlier entry instead of throwing. For printer "P1", badge "B7" and an
            // empty role the key is "P1-default--B7".
            BadgeDefaultPrinters[MakeKeyFromSetting(newSetting)] = newSetting;            
            // Redrawing rebuilds the view's badge display, so the badge is selected again
            // afterwards to keep the user's place.
            BadgeView.DisplayBadgeBasedPrinterSettings(BadgeCodes, BadgeDefaultPrinters, ReportBadgeSpecificPrinters);
            BadgeView.SelectBadge(badgeCode);
        }

        /// <summary>
        /// A null or empty code from the dialog is ignored, and an existing code is only selected,
        /// with no redraw and no duplicate added.
        /// </summary>
        public void AddNewBadge()
        {
            var newBadgeCode = NewBadgeDialog.GetBadgeCode(View);
            if (string.IsNullOrEmpty(newBadgeCode))
            {
                return;
            }

            if(!BadgeCodes.Contains(newBadgeCode))
            {
                BadgeCodes.Add(newBadgeCode);
                BadgeView.DisplayBadgeBasedPrinterSettings(BadgeCodes, BadgeDefaultPrinters,
                                                           ReportBadgeSpecificPrinters);
            }

            BadgeView.SelectBadge(newBadgeCode);
        }

        /// <summary>
        /// The rename is dropped when the dialog is cancelled, when the name is unchanged, or when
        /// another badge already uses the new code, so two badges never merge.
        /// </summary>
        public void RenameBadge(string name)
        {
            var newBadgeCode = NewBadgeDialog.GetBadgeCode(View);

            if(string.IsNullOrEmpty(newBadgeCode) || newBadgeCode == name 
                || BadgeCodes.Where(x => x != name).Contains(newBadgeCode))
            {
                return;
            }

            // Both dictionaries are re-keyed because the badge code is the last part of every key.
            UpdateBadgeInDictionary(BadgeDefaultPrinters, name, newBadgeCode);
            UpdateBadgeInDictionary(ReportBadgeSpecificPrinters, name, newBadgeCode);

            // The new code is appended, so the renamed badge moves to the end of BadgeCodes.
            BadgeCodes.Remove(name);
            BadgeCodes.Add(newBadgeCode);

            BadgeView.DisplayBadgeBasedPrinterSettings(BadgeCodes, BadgeDefaultPrinters, ReportBadgeSpecificPrinters);
            BadgeView.SelectBadge(newBadgeCode);
        }

        private void UpdateBadgeInDictionary(Dictionary<string, PrinterSetting> dictionaryToUpdate, string oldBadgeName, string newBadgeName)
        {
            // ToArray takes a snapshot of the matching entries first, because removing and adding
            // keys while enumerating the Dictionary itself would throw. Each setting object is
            // changed in place and stored again under its rebuilt key.
            foreach (var setting in dictionaryToUpdate.Where(x => x.Value.BadgeCode == oldBadgeName).ToArray())
            {
                var setting1 = setting.Value;
                setting1.BadgeCode = newBadgeName;
                var newKey = MakeKeyFromSetting(setting1);
                dictionaryToUpdate.Remove(setting.Key);
                dictionaryToUpdate.Add(newKey, setting1);
            }
        }

        /// <summary>
        /// Opens <see cref="ReportSpecificPrinterSettingDialog"/> for user to configure a 
        /// report specific printer for the items in the currently selected badge.
        /// </summary>
        public void AddReportSpecificPrinterToBadge(string badgeCode)
        {
            // The dialog can offer only the report names passed to the constructor.
            var bindingSource = new BindingSource { DataSource = ReportNames };

            var printerSetting = ReportSpecificPrinterSettingDialog.GetReportSpecificPrinter(bindingSource, View);
            if (printerSetting == null)
            {
                return;
            }

            printerSetting.BadgeCode = badgeCode;

            // Matches on badge and report only, ignoring printer and role, so one badge keeps at
            // most one printer per report through this method. When nothing matches,
            // FirstOrDefault returns a default pair whose Key is null, which the check below
            // relies on.
            var existingReportSpecificPrinter = ReportBadgeSpecificPrinters
                .Where(x => x.Value.BadgeCode == badgeCode && 
                    x.Value.ReportName == printerSetting.ReportName).FirstOrDefault();

            if (existingReportSpecificPrinter.Key == null)
            {
                ReportBadgeSpecificPrinters.Add(MakeKeyFromSetting(printerSetting), printerSetting);
            }
            else
            {
                // The existing object keeps its role and is updated in place; its key changes when
                // the printer changes, e.g. "P1-Invoice--B7" becomes "P2-Invoice--B7".
                existingReportSpecificPrinter.Value.PrinterName = printerSetting.PrinterName;
                existingReportSpecificPrinter.Value.Copies = printerSetting.Copies;
                existingReportSpecificPrinter.Value.PrintDuplex = printerSetting.PrintDuplex;

                // The old key is removed before the rebuilt one is stored, so a changed printer
                // leaves no stale entry behind.
                ReportBadgeSpecificPrinters.Remove(existingReportSpecificPrinter.Key);
                ReportBadgeSpecificPrinters[MakeKeyFromSetting(existingReportSpecificPrinter.Value)] =
                    existingReportSpecificPrinter.Value;
            }

            BadgeView.DisplayBadgeBasedPrinterSettings(BadgeCodes, BadgeDefaultPrinters, 
                ReportBadgeSpecificPrinters);
            BadgeView.SelectBadge(badgeCode);
        }

        public void RemoveBadge(string badgeCode)
        {
            // Anything other than Yes leaves the configuration untouched.
            if (MessageBox.Show(View, string.Format(Resources.RemoveBadgePrinterPrompt, badgeCode),
                Resources.RemoveBadgePrinterCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                != DialogResult.Yes)
            {
                return;
            }

            // Keys are collected into an array before removal, because the dictionary cannot be
            // changed while it is being enumerated.
            var foundDefaultPrinters = BadgeDefaultPrinters.Where(x => x.Value.BadgeCode == badgeCode)
                .Select(x => x.Key).ToArray();
            foreach(var defaultPrinter in foundDefaultPrinters)
            {
                BadgeDefaultPrinters.Remove(defaultPrinter);
            }

            var foundReportPrinters = ReportBadgeSpecificPrinters.Where(x => x.Value.BadgeCode == badgeCode)
                .Select(x => x.Key).ToArray();
            foreach(var reportPrinter in foundReportPrinters)
            {
                ReportBadgeSpecificPrinters.Remove(reportPrinter);
            }

            // The badge no longer exists, so the tree is refreshed instead of selecting it.
            BadgeCodes.Remove(badgeCode);
            BadgeView.DisplayBadgeBasedPrinterSettings(BadgeCodes, BadgeDefaultPrinters, 
                ReportBadgeSpecificPrinters);
            BadgeView.RefreshBadgeTree();
        }

        /// <summary>
        /// Removes every default printer of the badge but keeps the badge code and its
        /// report-specific printers.
        /// </summary>
        public void RemoveBadgeDefaultPrinter(string badgeCode)
        {
            if (MessageBox.Show(View, string.Format(Resources.RemoveBadgeDefaultPrinterPrompt, badgeCode),
                Resources.RemoveBadgeDefaultPrinterCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                != DialogResult.Yes)
            {
                return;
            }

            var foundDefaultPrinters = BadgeDefaultPrinters.Where(x => x.Value.BadgeCode == badgeCode)
                .Select(x => x.Key).ToArray();
            foreach (var defaultPrinter in foundDefaultPrinters)
            {
                BadgeDefaultPrinters.Remove(defaultPrinter);
            }

            BadgeView.DisplayBadgeBasedPrinterSettings(BadgeCodes, BadgeDefaultPrinters,
                ReportBadgeSpecificPrinters);
            BadgeView.RefreshBadgeTree();
        }
        
        /// <summary>
        /// Removes the selected report specific printer from the configuration.
        /// </summary>
        /// <param name="printerSetting">Report specific printer to be deleted.</param>
        public void RemoveReportSpecificPrinterFromBadge(PrinterSetting printerSetting)
        {
            if (MessageBox.Show(View, string.Format(
                Resources.RemoveReportSpecificBadgePrinterPrompt,
                printerSetting.PrinterName, printerSetting.BadgeCode),
                                Resources.RemoveReportSpecificPrinterCaption, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // The key is rebuilt from the setting's current fields; when no entry has that key,
            // nothing is removed but the view is still redrawn.
            var key = MakeKeyFromSetting(printerSetting);
            if (ReportBadgeSpecificPrinters.ContainsKey(key))
            {
                ReportBadgeSpecificPrinters.Remove(key);
            }

            BadgeView.DisplayBadgeBasedPrinterSettings(BadgeCodes, BadgeDefaultPrinters, 
                ReportBadgeSpecificPrinters);
            BadgeView.SelectBadge(printerSetting.BadgeCode);
        }

        /// <summary>
        /// Parses the supplied configuration.
        /// </summary>
        /// <param name="configurationSection">Configuration section to parse.</param>
        public void ParseConfiguration(Configuration.PrinterSettingConfigurationSection configurationSection)
        {
            // Local map that drops duplicate mappings: the first element seen for a key wins, and
            // later ones are skipped.
            var printerMapping = new Dictionary<string, PrinterSetting>();
            foreach (Configuration.PrinterSettingConfigurationElement printerSettings in 
               configurationSection.PrinterSettings)
            {
                foreach (Configuration.ReportToRoleMappingElement reportMapping in printerSettings.Mappings)
                {
                    // E.g. address "P1", report "Invoice", role "" and badge "B7" give
                    // "P1-Invoice--B7".
                    var printerKey = MakeKeyFromValues(printerSettings.Address, reportMapping.ReportName, 
                        reportMapping.Role, reportMapping.Badge);

                    //Only add unique values.
                    if (!printerMapping.ContainsKey(printerKey))
                    {
                        printerMapping.Add(printerKey, 
                            new PrinterSetting                        
                            {
                                PrinterName = printerSettings.Address,
                                ReportName = reportMapping.ReportName,
                                RoleName = reportMapping.Role,
                                BadgeCode = reportMapping.Badge,
                                Copies = printerSettings.Copies,
                                PrintDuplex = printerSettings.PrintDuplex
                            });
                    }
                }
            }  

            // Only entries with an empty (not null) role and a badge code other than
            // "$asmdefault$" are kept; role-based or badge-less mappings are not loaded into
            // either dictionary. Entries whose report is not "default" are the report-specific
            // ones.
            ReportBadgeSpecificPrinters.AddFromEnumeration(printerMapping.Where(
                x => x.Value.ReportName != "default" &&
                    !string.IsNullOrEmpty(x.Value.BadgeCode) && x.Value.BadgeCode != "$asmdefault$" &&
                    x.Value.RoleName == string.Empty));

            BadgeDefaultPrinters.AddFromEnumeration(printerMapping.Where(
                x => x.Value.ReportName == "default" &&
                    !string.IsNullOrEmpty(x.Value.BadgeCode) && x.Value.BadgeCode != "$asmdefault$" &&
                    x.Value.RoleName == string.Empty));

            // Codes come from both dictionaries, so a badge that has only report-specific printers
            // still appears in the list.
            var badges = (from badgeCode in BadgeDefaultPrinters where !string.IsNullOrEmpty(badgeCode.Value.BadgeCode) select badgeCode.Value.BadgeCode)
                .Union((from badgeCode in ReportBadgeSpecificPrinters where !string.IsNullOrEmpty(badgeCode.Value.BadgeCode) select badgeCode.Value.BadgeCode)).Distinct();
            
            // AddRange appends to whatever BadgeCodes already holds.
            BadgeCodes.AddRange(badges);

            // Reads the unfiltered map, because the "$asmdefault$" entries were excluded from both
            // dictionaries above.
            GetSequoiaDefaultPrinter(printerMapping);
        }

        /// <summary>
        /// Saves the badge printers into the supplied configuration.
        /// </summary>
        /// <param name="configurationToUpdate">Configuration to update.</param>
        public void SaveChanges(Configuration.PrinterSettingConfigurationSection configurationToUpdate)
        {
            // Entries are appended to the section's existing PrinterSettings, default printers
            // first and then report-specific ones; the system default printer is not written here.
            foreach (var printerSetting in BadgeDefaultPrinters)
            {
                configurationToUpdate.PrinterSettings.Add(MakePrinterConfigElement(printerSetting.Key, printerSetting.Value));
            }

            foreach (var reportSpecificPrinter in ReportBadgeSpecificPrinters)
            {
                configurationToUpdate.PrinterSettings.Add(MakePrinterConfigElement(reportSpecificPrinter.Key, reportSpecificPrinter.Value));
            }
        }

        /// <summary>
        /// Draws the current state; meant to be called after ParseConfiguration has filled the
        /// collections.
        /// </summary>
        public void SetupView()
        {
            BadgeView.DisplayBadgeBasedPrinterSettings(BadgeCodes, BadgeDefaultPrinters, ReportBadgeSpecificPrinters);
        }
        #endregion

        #region Private methods

        private Configuration.PrinterSettingConfigurationElement MakePrinterConfigElement(string key, 
            PrinterSetting printerSetting)
        {
            // Each element is named after its dictionary key. Convert.ToInt16 throws when Copies
            // cannot fit in a 16-bit integer.
            var printSettingsConfig = new Configuration.PrinterSettingConfigurationElement()
            {
                Name = key,
                Address = printerSetting.PrinterName,
                Copies = Convert.ToInt16(printerSetting.Copies),
                PrintDuplex = printerSetting.PrintDuplex
            };

            // Every element carries exactly one mapping, unlike loaded elements, which can hold
            // several.
            var mappingConfig = new Configuration.ReportToRoleMappingElement();
            mappingConfig.ReportName = printerSetting.ReportName;
            mappingConfig.Role = printerSetting.RoleName;
            mappingConfig.Badge = printerSetting.BadgeCode;
            printSettingsConfig.Mappings.Add(mappingConfig);
            return printSettingsConfig;
        }

        private void GetSequoiaDefaultPrinter(Dictionary<string, PrinterSetting> printerConfiguration)
        {
            // Only entries with report "default", badge "$asmdefault$" and an empty role qualify;
            // when several match, the first one in the map is used.
            var defaultPrinters = printerConfiguration.Where(x => x.Value.ReportName == "default" &&
                x.Value.BadgeCode == "$asmdefault$" && x.Value.RoleName == string.Empty);
            if (defaultPrinters.Any())
            {
                m_DefaultPrinter = defaultPrinters.First().Value;
                var key = MakeKeyFromSetting(m_DefaultPrinter);
                if (BadgeDefaultPrinters.ContainsKey(key))
                {
                    BadgeDefaultPrinters.Remove(key);
                }
            }
        }

        private static string MakeKeyFromSetting(PrinterSetting setting)
        {
            return MakeKeyFromValues(setting.PrinterName, setting.ReportName, setting.RoleName, setting.BadgeCode);
        }

        /// <summary>
        /// Null parts format as empty text, so a null role and an empty role give the same key,
        /// e.g. "P1-default--B7".
        /// </summary>
        private static string MakeKeyFromValues(string printerAddress, string reportName, string roleName,
            string badgeCode)
        {
            return string.Format("{0}-{1}-{2}-{3}", printerAddress, reportName, roleName, badgeCode);
        }

        #endregion
    }
}

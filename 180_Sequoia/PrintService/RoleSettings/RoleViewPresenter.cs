// Role printer presenter of the print service configuration, taken over from the installer's copy (145_UI, namespace
// CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask.RoleSettings) in this part's form (MessageBox, no logger):
// this part's copy is not in the source.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;

namespace CYRETIX.Sequoia.Common.Configuration.PrintService.RoleSettings
{
    /// <summary>
    /// Holds the role printer settings in memory while the page is open: a role list plus two
    /// dictionaries, one for each role's default printers and one for its report specific printers,
    /// both keyed by the string MakeKeyFromSetting builds. ParseConfiguration fills them from a
    /// configuration section, the dialog driven methods change them, and SaveChanges writes every
    /// entry back as one printer element. After each change the whole tree is redrawn from the
    /// three collections and the affected role is selected again.
    /// </summary>
    public class RoleViewPresenter : IRoleViewPresenter, IPrinterConfigurationPresenter
    {
        #region constructors

        /// <summary>
        /// The report names list is kept by reference and later becomes the data source of the
        /// report picker in AddReportSpecificPrinterToRole. The view is created here and given this
        /// presenter so its buttons can call the public methods.
        /// </summary>
        public RoleViewPresenter(List<string> reportNames)
        {
            Roles = new List<string>();
            RoleDefaultPrinters = new Dictionary<string, PrinterSetting>();
            ReportRoleSpecificPrinters = new Dictionary<string, PrinterSetting>();
            ReportNames = reportNames;

            RoleView = new RoleView() { Presenter = this };
        }

        #endregion

        #region publicMethods

        public void AddNewRole()
        {
            var roleName = NewRoleDialog.GetRoleName(View);
            // A null or empty name from the dialog ends the action with nothing changed.
            if (string.IsNullOrEmpty(roleName)) return;
            // An existing name is not added again and is only selected, so Roles never holds the
            // same name twice through this method.
            if (!Roles.Contains(roleName))
            {
                Roles.Add(roleName);
                RoleView.DisplayRoleBasedPrinterSettings(Roles, RoleDefaultPrinters, ReportRoleSpecificPrinters);
            }
            RoleView.SelectRole(roleName);
        }

        public void RenameRole(string name)
        {
            var updatedRoleName = NewRoleDialog.GetRoleName(View);
            // Stops when the new name is empty, unchanged, or already used by another role; for
            // example, renaming A to B while B exists does nothing.
            if (string.IsNullOrEmpty(updatedRoleName) || updatedRoleName == name || Roles.Where(x => x != name).Contains(updatedRoleName)) return;

            // Both dictionaries are re-keyed before the list changes, because the role name is
            // part of every key.
            UpdateRoleInDictionary(RoleDefaultPrinters, name, updatedRoleName);
            UpdateRoleInDictionary(ReportRoleSpecificPrinters, name, updatedRoleName);

            // Remove then Add moves the renamed role to the end of the list: renaming A to D in
            // [A, B, C] gives [B, C, D].
            Roles.Remove(name);
            Roles.Add(updatedRoleName);
            RoleView.DisplayRoleBasedPrinterSettings(Roles, RoleDefaultPrinters, ReportRoleSpecificPrinters);
            RoleView.SelectRole(updatedRoleName);
        }

        private void UpdateRoleInDictionary(Dictionary<string, PrinterSetting> dictionaryToUpdate, string oldRoleName, string newRoleName)
        {
            // ToArray takes a snapshot, so entries can be removed and added inside the loop
            // without enumerating the dictionary while it changes.
            var listToUpdate = dictionaryToUpdate.Where(x => x.Value.RoleName == oldRoleName).ToArray();
            foreach (var report in listToUpdate)
            {
                var updatedReport = report.Value;
                // PrinterSetting is a class, so this renames the object already stored and only
                // its key has to be rebuilt; for example, key P1-default-A- becomes P1-default-D-.
                updatedReport.RoleName = newRoleName;
                var oldKey = MakeKeyFromSetting(updatedReport);
                dictionaryToUpdate.Remove(report.Key);
                dictionaryToUpdate.Add(oldKey, updatedReport);
            }
        }
        public void AddReportSpecificPrinterToRole(string roleName)
        {
            var printerSetting =
                ReportSpecificPrinterSettingDialog.GetReportSpecificPrinter(
                    new BindingSource { DataSource = ReportNames }, View);
            // A null result from the dialog means no printer was chosen, and nothing changes.
            if (printerSetting == null) return;

            printerSetting.RoleName = roleName;
            // Looks for the entry this role already has for the chosen report; when none matches,
            // FirstOrDefault yields a default pair whose Key is null, which the next test relies
            // on.
            var currentPrinterSetting = ReportRoleSpecificPrinters.Where(x => x.Value.RoleName == roleName && x.Value.ReportName == printerSetting.ReportName).FirstOrDefault();
            if (currentPrinterSetting.Key == null)
            {
                ReportRoleSpecificPrinters.Add(MakeKeyFromSetting(printerSetting), printerSetting);
            }
            else
            {
                // The existing object is updated in place and then re-keyed, because a new printer
                // name changes its key; the indexer assignment replaces any entry already stored
                // under that new key.
                currentPrinterSetting.Value.PrinterName = printerSetting.PrinterName;
                currentPrinterSetting.Value.Copies = printerSetting.Copies;
                currentPrinterSetting.Value.PrintDuplex = printerSetting.PrintDuplex;
                ReportRoleSpecificPrinters.Remove(currentPrinterSetting.Key);
                ReportRoleSpecificPrinters[MakeKeyFromSetting(currentPrinterSetting.Value)] = currentPrinterSetting.Value;
            }
            RoleView.DisplayRoleBasedPrinterSettings(Roles, RoleDefaultPrinters, ReportRoleSpecificPrinters);
            RoleView.SelectRole(roleName);
        }

        public void AddRoleDefaultPrinter(string roleName)
        {
            var printerSetting = GetPrinterDialog.GetPrinterName(View);
            if (printerSetting == null) return;

            printerSetting.RoleName = roleName;
            // The report name "default" marks a role default, which is how ParseConfiguration
            // tells these entries apart from report specific ones.
            printerSetting.ReportName = "default";

            // Indexer assignment replaces a setting with the same printer, role and badge instead
            // of throwing on a duplicate key.
            RoleDefaultPrinters[MakeKeyFromSetting(printerSetting)] = printerSetting;
            RoleView.DisplayRoleBasedPrinterSettings(Roles, RoleDefaultPrinters, ReportRoleSpecificPrinters);
            RoleView.SelectRole(roleName);
        }

        public void RemoveReportSpecificPrinterFromRole(PrinterSetting printerSetting)
        {
            // Any answer other than Yes leaves the settings untouched; the prompt gets the printer
            // name as {0} and the role name as {1}.
            if (MessageBox.Show(View, 
                    string.Format(Properties.Resources.RemoveReportSpecificPrinterPrompt, printerSetting.PrinterName, printerSetting.RoleName), 
                    Properties.Resources.RemoveReportSpecificPrinterCaption,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) !=
                DialogResult.Yes)
                return;

            // The entry is found by rebuilding its key from the setting's own fields, so the
            // setting passed in must still carry the printer, report, role and badge it was stored
            // with.
            var key = MakeKeyFromSetting(printerSetting);
            if (ReportRoleSpecificPrinters.ContainsKey(key)) ReportRoleSpecificPrinters.Remove(key);
            RoleView.DisplayRoleBasedPrinterSettings(Roles, RoleDefaultPrinters, ReportRoleSpecificPrinters);
            RoleView.SelectRole(printerSetting.RoleName);
        }

        public void RemoveRole(string roleName)
        {
            if (MessageBox.Show(View,
                    string.Format(Properties.Resources.RemovePrinterSettingsForRolePrompt, roleName), 
                    Properties.Resources.RemoveRolePrinterCaption,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) !=
                DialogResult.Yes)
                return;

            // Keys are collected with ToArray first, because removing from a dictionary while
            // enumerating it directly would throw.
            foreach (var key in RoleDefaultPrinters.Where(x => x.Value.RoleName == roleName).Select(x => x.Key).ToArray())
            {
                RoleDefaultPrinters.Remove(key);
            }
            foreach (var key in ReportRoleSpecificPrinters.Where(x => x.Value.RoleName == roleName).Select(x => x.Key).ToArray())
            {
                ReportRoleSpecificPrinters.Remove(key);
            }
            Roles.Remove(roleName);
            RoleView.DisplayRoleBasedPrinterSettings(Roles, RoleDefaultPrinters, ReportRoleSpecificPrinters);
            // The role no longer exists, so the tree is refreshed instead of selecting it.
            RoleView.RefreshRoleTree();
        }

        public void RemoveRoleDefaultPrinter(string roleName)
        {
            if (MessageBox.Show(View,
                    string.Format(Properties.Resources.RemoveDefaultPrinterSettingsForRolePrompt, roleName),
                    Properties.Resources.RemoveDefaultRolePrinterCaption,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) !=
                DialogResult.Yes)
                return;

            // Removes every default entry of the role, whatever its printer, but keeps the role
            // itself and its report specific printers.
            foreach (var key in RoleDefaultPrinters.Where(x => x.Value.RoleName == roleName).Select(x => x.Key).ToArray())
            {
                RoleDefaultPrinters.Remove(key);
            }
            RoleView.DisplayRoleBasedPrinterSettings(Roles, RoleDefaultPrinters, ReportRoleSpecificPrinters);
            RoleView.RefreshRoleTree();
        }

        #endregion

        #region privateMethods

        private static string MakeKeyFromSetting(PrinterSetting setting)
        {
            return MakeKeyFromValues(setting.PrinterName, setting.ReportName, setting.RoleName, setting.BadgeCode);
        }

        /// <summary>
        /// Joins the four values with hyphens: printer P1, report default, role Admin and an empty
        /// badge give "P1-default-Admin-"; a null value formats as empty text.
        /// </summary>
        private static string MakeKeyFromValues(string printerAddress, string reportName, string roleName, string badgeCode)
        {
            return string.Format("{0}-{1}-{2}-{3}", printerAddress, reportName, roleName, badgeCode);
        }

        public void ParseConfiguration(PrinterSettingConfigurationSection configurationSection)
        {
            var settings = new Dictionary<string, PrinterSetting>();
            // Each mapping of each printer element becomes its own PrinterSetting, carrying that
            // element's address, copies and duplex flag.
            foreach (PrinterSettingConfigurationElement printerSetting in configurationSection.PrinterSettings)
            {
                foreach (ReportToRoleMappingElement mapping in printerSetting.Mappings)
                {
                    var configKey = MakeKeyFromValues(printerSetting.Address, mapping.ReportName, mapping.Role, mapping.Badge);
                    if (!settings.ContainsKey(configKey)) //Add might throw errors here, if there are duplicates - would mean that the local files are corrupt
                    {
                        settings.Add(configKey, new PrinterSetting { PrinterName = printerSetting.Address, ReportName = mapping.ReportName, RoleName = mapping.Role, BadgeCode = mapping.Badge, Copies = printerSetting.Copies, PrintDuplex = printerSetting.PrintDuplex});
                    }
                }
            }

            // Only entries with an empty badge and a role name that is set and is not
            // "$asmdefault$" belong to this page; the report name "default" separates role
            // defaults from report specific printers.
            ReportRoleSpecificPrinters.AddFromEnumeration(settings.Where(x => x.Value.ReportName != "default" && x.Value.BadgeCode == string.Empty && !string.IsNullOrEmpty(x.Value.RoleName) && x.Value.RoleName != "$asmdefault$"));
            RoleDefaultPrinters.AddFromEnumeration(settings.Where(x => x.Value.ReportName == "default" && x.Value.BadgeCode == string.Empty && !string.IsNullOrEmpty(x.Value.RoleName) && x.Value.RoleName != "$asmdefault$"));
            // Role names come from both dictionaries, so a role with a default printer and report
            // printers appears once, and names already in Roles are not added a second time.
            var roleNames = RoleDefaultPrinters.Where(defaultRoleNames => !string.IsNullOrEmpty(defaultRoleNames.Value.RoleName)).Select(defaultRoleNames => defaultRoleNames.Value.RoleName).Union(ReportRoleSpecificPrinters.Where(specificRoleNames => !string.IsNullOrEmpty(specificRoleNames.Value.RoleName)).Select(specificRoleNames => specificRoleNames.Value.RoleName)).Distinct();
            Roles.AddRange(roleNames.Where(x => !Roles.Contains(x)));
            // The entries with role "$asmdefault$", report "default" and an empty badge supply
            // DefaultPrinter.
            GetSequoiaDefaultPrinter(settings);
        }

        public void SaveChanges(PrinterSettingConfigurationSection configurationToUpdate)
        {
            // Each dictionary entry becomes one printer element named by its key; the section
            // passed in is only added to here, not cleared.
            foreach (var printerSetting in RoleDefaultPrinters)
            {
                configurationToUpdate.PrinterSettings.Add(MakePrinterConfigElement(printerSetting.Key, printerSetting.Value));
            }
            foreach (var printerSetting in ReportRoleSpecificPrinters)
            {
                configurationToUpdate.PrinterSettings.Add(MakePrinterConfigElement(printerSetting.Key, printerSetting.Value));
            }
        }

        /// <summary>
        /// Redraws from the current collections, so the roles loaded by ParseConfiguration show
        /// only once this has run.
        /// </summary>
        public void SetupView()
        {
            RoleView.DisplayRoleBasedPrinterSettings(Roles, RoleDefaultPrinters, ReportRoleSpecificPrinters);
        }

        private PrinterSettingConfigurationElement MakePrinterConfigElement(string key, PrinterSetting printerSetting)
        {
            // Convert.ToInt16 throws an OverflowException for a copy count outside -32768 to
            // 32767.
            var printerConfig = new PrinterSettingConfigurationElement
            {
                Name = key,
                Address = printerSetting.PrinterName,
                Copies = Convert.ToInt16(printerSetting.Copies),
                PrintDuplex = printerSetting.PrintDuplex

            };
            // Each element carries exactly one mapping, matching the one setting held per key in
            // memory.
            var mapping = new ReportToRoleMappingElement();
            mapping.ReportName = printerSetting.ReportName;
            mapping.Role = printerSetting.RoleName;
            mapping.Badge = printerSetting.BadgeCode;
            printerConfig.Mappings.Add(mapping);

            return printerConfig;

        }

        private void GetSequoiaDefaultPrinter(Dictionary<string, PrinterSetting> printerConfiguration)
        {
            var defaultPrinter = printerConfiguration.Where(x => x.Value.ReportName == "default" && x.Value.BadgeCode == string.Empty && x.Value.RoleName == "$asmdefault$");
            // When several entries qualify, the first in the dictionary's enumeration order is
            // used; with none, m_DefaultPrinter stays null.
            if (defaultPrinter.Count() > 0)
            {
                m_DefaultPrinter = defaultPrinter.First().Value;
                var key = MakeKeyFromSetting(m_DefaultPrinter);
                if (RoleDefaultPrinters.ContainsKey(key)) RoleDefaultPrinters.Remove(key);
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Null until ParseConfiguration finds a Sequoia default entry.
        /// </summary>
        public PrinterSetting DefaultPrinter
        {
            get { return m_DefaultPrinter; }
        }

        protected IRoleView RoleView { get; private set; }
        protected List<string> Roles { get; private set; }
        protected Dictionary<string, PrinterSetting> RoleDefaultPrinters { get; private set; }
        protected Dictionary<string, PrinterSetting> ReportRoleSpecificPrinters { get; private set; }
        protected List<string> ReportNames { get; set; }

        #endregion

        #region interface implementations

        public string DisplayName { get { return Properties.Resources.RoleViewPresenterDisplayName; } }
        public string Description { get { return Properties.Resources.RolePageTooltip; } }
        /// <summary>
        /// The cast requires the view object to be a Control; the same object is the owner of the
        /// dialogs and message boxes opened by this presenter.
        /// </summary>
        public Control View { get { return (Control)RoleView; } }

        #endregion

        #region fields
        private PrinterSetting m_DefaultPrinter;

        #endregion

    }
}

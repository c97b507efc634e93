/*
 * Role printer view: lists roles with their default and report-specific printers keyed by string,
 * selects a role, and refreshes its tree.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask.RoleSettings
{
    public interface IRoleView
    {
        IRoleViewPresenter Presenter { get; set; }

        void DisplayRoleBasedPrinterSettings(
            List<string> roles, 
            Dictionary<string, PrinterSetting> roleDefaultPrinters, 
            Dictionary<string, PrinterSetting> reportRoleSpecificPrinters);

        void SelectRole(string newRoleName);

        void RefreshRoleTree();
    }
}

/*
 * Role presenter that mirrors the badge presenter: it adds, removes or renames roles and their
 * default and report-specific printers.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask.RoleSettings
{
    public interface IRoleViewPresenter : IPrinterConfigurationPresenter
    {
        /// <summary>
        /// Removing takes the PrinterSetting, while adding takes the role name.
        /// </summary>
        void RemoveReportSpecificPrinterFromRole(PrinterSetting printerSetting);

        void AddReportSpecificPrinterToRole(string roleName);

        void RemoveRoleDefaultPrinter(string roleName);

        void AddRoleDefaultPrinter(string roleName);

        void RemoveRole(string roleName);

        void AddNewRole();

        void RenameRole(string name);
    }
}

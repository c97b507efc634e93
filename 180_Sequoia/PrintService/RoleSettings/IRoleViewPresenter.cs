namespace CYRETIX.Sequoia.Common.Configuration.PrintService.RoleSettings
{
    public interface IRoleViewPresenter : IPrinterConfigurationPresenter
    {
        /// <summary>
        /// Removes the specified printer based on the printer setting.
        /// </summary>
        void RemoveReportSpecificPrinterFromRole(PrinterSetting printerSetting);

        /// <summary>
        /// Adds a new role based report specific printer.
        /// </summary>
        void AddReportSpecificPrinterToRole(string roleName);

        /// <summary>
        /// Removes the default printer for the role.
        /// </summary>
        void RemoveRoleDefaultPrinter(string roleName);

        /// <summary>
        /// Adds a default printer for the specified role.
        /// </summary>
        void AddRoleDefaultPrinter(string roleName);

        void RemoveRole(string roleName);

        void AddNewRole();

        void RenameRole(string name);
    }
}

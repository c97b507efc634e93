using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Configuration.PrintService.RoleSettings
{
    /// <summary>
    /// Handles displaying the role based printer settings and report specific printer settings.
    /// </summary>
    public interface IRoleView
    {
        IRoleViewPresenter Presenter { get; set; }

        /// <summary>
        /// Displays the supplied role based printer settings in the user interface.
        /// </summary>
        /// <param name="roles">Roles.</param>
        /// <param name="roleDefaultPrinters">Role default printers.</param>
        /// <param name="reportRoleSpecificPrinters">Role specific printers.</param>
        void DisplayRoleBasedPrinterSettings(List<string> roles,
            Dictionary<string, PrinterSetting> roleDefaultPrinters,
            Dictionary<string, PrinterSetting> reportRoleSpecificPrinters);

        /// <summary>
        /// Selects the specified role without a selected index changed event being fired.
        /// </summary>
        /// <param name="newRoleName">Role name to select.</param>
        void SelectRole(string newRoleName);

        void RefreshRoleTree();
    }
}

using System.Windows.Forms;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
    /// <summary>
    /// MCP Gateway Application Settings control
    /// </summary>
    public interface IApplicationSettingsUserControl : IPropertiesUserControl
    {
        /// <summary>
        /// Sets and allows the user to view the Service management control, 
        /// which manages the gateway as a Windows service.
        /// </summary>
        /// <param name="control">GUI Service Control</param>
        void SetGatewayServiceManagementControl(Control control);

        /// <summary>
        /// Sets the password verification field on the gui
        /// </summary>
        /// <param name="password">Password to display</param>
        void SetPasswordVerification(string password);
    }
}

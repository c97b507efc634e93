/*
 * Adds two members to the properties-control contract: a slot for embedding a service management
 * control, and a password setter.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Gateways.Helios.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
    public interface IApplicationSettingsUserControl : IPropertiesUserControl
    {
        void SetGatewayServiceManagementControl(Control control);
        void SetPasswordVerification(string password);        
    }
}

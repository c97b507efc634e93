using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;

namespace CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn.BadgeSettings
{
    /// <summary>
    /// User badge presenter interface
    /// </summary>
    public interface IBadgeSettingsPresenter : IMmcHostedPresenter
    {
        /// <summary>
        /// View instance
        /// </summary>
        IBadgeSettingsUserControl BadgeSettingsUserControl { get; }

        /// <summary>
        /// Gateway settings object
        /// </summary>
        McpGatewaySettings McpGatewaySettings { get; }

        /// <summary>
        /// Binding source
        /// </summary>
        BindingSource BindingSource { get; }
     
        /// <summary>
        /// Adds a new role item.
        /// </summary>
        /// <remarks>Instanstiates a new role item and adds 
        /// it to the role item list.</remarks>
        void AddNewChiefRole();

        /// <summary>
        /// Removes the current role item.
        /// </summary>        
        void RemoveCurrentChiefRole();
    }
}

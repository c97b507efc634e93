using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;

namespace CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
    /// <summary>
    /// Application settings presenter interface
    /// </summary>
    public interface IApplicationSettingsPresenter : IMmcHostedPresenter
    {
        /// <summary>
        /// View instance
        /// </summary>
        IApplicationSettingsUserControl ApplicationSettingsUserControl { get; }

        /// <summary>
        /// Gets the Gateway settings
        /// </summary>
        McpGatewaySettings McpGatewaySettings { get; }

        /// <summary>
        /// Binding source
        /// </summary>
        BindingSource BindingSource { get; }
    }
}

// <summary>Definition of the ServiceConfigurationNode class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc
{
    using System;
    using Microsoft.ManagementConsole;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Configuration.PanelHost;
    using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
    using CYRETIX.Sequoia.Configuration.WcfConfiguration;

    /// <summary>
    /// Configuration for the Sequoia Service
    /// </summary>
    [Serializable]
    [NodeType(Constants.ServiceConfigurationNodeId)]
    public class ServiceConfigurationNode : ScopeNode
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ServiceConfigurationNode()
        {
            this.DisplayName = Constants.ServiceConfigurationRootNodeDisplayName;
            this.ImageIndex = 0;
            this.SelectedImageIndex = 0;
        }
    }
}

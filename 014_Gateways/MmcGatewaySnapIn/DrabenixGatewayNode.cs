/*
 * MMC scope node for the gateway, created by the snap-in with settings that have already been
 * read. Its constructor builds four hosted presenters and one form view whose control type is
 * PanelHostView. Two presenters edit the shared settings object, and two work on configuration
 * files found beside the executing assembly. No child nodes are loaded.
 */
namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn
{
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using Sequoia.Configuration.LoggingConfiguration;
    using Sequoia.Configuration.PanelHost;
    using Sequoia.Configuration.WcfConfiguration;
    using Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;
    using Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn.ApplicationSettings;
    using Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn.BadgeSettings;
    using Sequoia.MmcFramework;
    using FormViewDescription = Microsoft.ManagementConsole.FormViewDescription;

    /// <summary>
    /// This GUID matches the PublishesNodeType attribute on SnapIn.
    /// </summary>
    [Microsoft.ManagementConsole.NodeType("{7A397455-D9B9-47C1-835F-500A6BA25E9E}")]
    [System.SerializableAttribute()]
    public class DrabenixGatewayNode : ScopeNode, IPanelHostNode
    {
        /// <summary>
        /// Gets or sets the gateway settings.
        /// </summary>
        protected DrabenixGatewaySettings GatewaySettings { get; set; }

        /// <summary>
        /// Gets the hosted presenters.
        /// </summary>
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        /// <summary>
        /// Creates a new <see cref="DrabenixGatewayNode"/> instance.
        /// </summary>
        public DrabenixGatewayNode(DrabenixGatewaySettings gatewaySettings)
        {
            GatewaySettings = gatewaySettings;

            DisplayName = "Drabenix Gateway";
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // Both configuration files are expected in the directory of the executing assembly.
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string configFile = Path.Combine(path, "CYRETIX.Sequoia.Gateways.Drabenix.exe.config");
            string logConfigFile = Path.Combine(path, "CYRETIX.Sequoia.Gateways.Drabenix.log4net.cfg");

            // The application and badge presenters receive the same settings instance, so both
            // tabs edit and save one shared object.
            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new ApplicationSettingsPresenter(GatewaySettings),
                new BadgeSettingsPresenter(GatewaySettings),
                new LogConfigurationPresenter(logConfigFile),
                new WcfConfigurationPresenter(configFile)
            };

            FormViewDescription formViewDescription = new FormViewDescription
            {
                DisplayName = "Mcp Gateway",
                ControlType = typeof(PanelHostView)
            };

            ViewDescriptions.Add(formViewDescription);
            // The form view added above is the only view description, so index 0 makes it the
            // default.
            ViewDescriptions.DefaultIndex = 0;

            NodeActions = new StandardRootNodeActions(this);
            NodeActions.ApplyActions();
        }

        /// <summary>
        /// Loads the child nodes.
        /// </summary>
        /// <returns></returns>
        public override System.Collections.ObjectModel.Collection<ScopeNode> LoadChildNodes()
        {
            // The node has no children; an empty collection is returned each time.
            return new System.Collections.ObjectModel.Collection<ScopeNode>();
        }
    }
}

using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration;
using CYRETIX.Sequoia.Gateways.Dormelio.Mmc.MmcGatewaySnapIn.ApplicationSettings;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using Microsoft.ManagementConsole.Advanced;
using CYRETIX.Sequoia.Gateways.Dormelio.Common.Properties;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Gateways.Dormelio.Mmc.MmcGatewaySnapIn
{
    /// <summary>
    /// DormelioGatewayNode.
    /// </summary>
    [System.Serializable]
    [NodeType("a93d0358-b736-4f87-a8aa-9f3900f541d7")]
    public class DormelioGatewayNode : ScopeNode, IPanelHostNode
    {
        /// <summary>
        /// Gets or sets the gateway settings.
        /// </summary>
        /// <value>The gateway settings.</value>
        protected CcsukGatewaySettings GatewaySettings { get; set; }

        /// <summary>
        /// Gets or sets the hosted presenters.
        /// </summary>
        /// <value>The hosted presenters.</value>
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DormelioGatewayNode"/> class.
        /// </summary>
        /// <param name="gatewaySettings">The gateway settings.</param>
        public DormelioGatewayNode(CcsukGatewaySettings gatewaySettings)
        {
            // Stored for subclasses through the protected property; the same reference is also
            // passed to the settings presenter below, so both work on one settings object.
            GatewaySettings = gatewaySettings;

            DisplayName = "DORMELIO Gateway";

            // The normal and the selected icon both use the first image in the image list, so the
            // icon stays the same when the node is selected.
            ImageIndex = SelectedImageIndex = 0;
            
            // Both file paths are built from the folder of the executing assembly rather than the
            // working directory, so the two files must sit beside this assembly.
            string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string configFile = Path.Combine(directory, "CYRETIX.Sequoia.Gateways.Dormelio.exe.config");
            string logFile = Path.Combine(directory, "CYRETIX.Sequoia.Gateways.Dormelio.log4net.cfg");

            // Three presenters share this node: application settings from the in-memory settings
            // object, logging from the log4net file, and WCF from the executable's config file.
            HostedPresenters = new List<IMmcHostedPresenter>
                                   {
                                       new ApplicationSettingsPresenter(gatewaySettings),
                                       new LogConfigurationPresenter(logFile),
                                       new WcfConfigurationPresenter(configFile)
                                   };

            // The node has a single form view, and its control is the PanelHostView.
            var view = new FormViewDescription
            {
                DisplayName = "DORMELIO Gateway",
                ControlType = typeof(PanelHostView)
            };

            ViewDescriptions.Add(view);
            // This has to come after the Add, because index 0 exists only once the view is in the
            // collection, and it makes that view the default.
            ViewDescriptions.DefaultIndex = 0;

            // The actions are built for this node and then applied, so ApplyActions must run after
            // NodeActions is assigned.
            NodeActions = new StandardRootNodeActions(this);
            NodeActions.ApplyActions();
        }

        /// <summary>
        /// Returns the immediate child nodes of this node.
        /// </summary>
        /// <returns><see cref="System.Collections.ObjectModel.Collection&lt;T&gt;"/> of <see cref="ScopeNode"/>.</returns>
        public override Collection<ScopeNode> LoadChildNodes()
        {
            // Always returns an empty collection, so this node has no child scope nodes.
            return new Collection<ScopeNode>();
        }
    }
}

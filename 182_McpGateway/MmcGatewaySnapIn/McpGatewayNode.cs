/*
 * Builds the gateway's scope node from a McpGatewaySettings object that has already been read. It
 * creates four hosted presenters: the application and badge presenters share that one settings
 * instance, and the log and WCF presenters get file paths next to the assembly. The node offers a
 * single form view whose control is PanelHostView, applies the standard root actions, and has no
 * child nodes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using CYRETIX.Sequoia.Configuration;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;
using CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn.ApplicationSettings;
using CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn.BadgeSettings;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn
{
    [Serializable]
    [NodeType("{71a41ed4-cb34-46b4-a062-9e7d00f49152}")]
    public class McpGatewayNode : ScopeNode, IPanelHostNode
    {
        protected McpGatewaySettings GatewaySettings { get; set; }

        public List<IMmcHostedPresenter> HostedPresenters
        {
            get; private set;
        }

        public McpGatewayNode(McpGatewaySettings gatewaySettings)
        {
            GatewaySettings = gatewaySettings;
            DisplayName = "MCP Gateway";
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // The paths are built from the directory of the executing assembly, so they don't
            // depend on the working directory of the console.
            var applicationDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var wcfConfigFile = Path.Combine(applicationDirectory, "CYRETIX.Sequoia.Gateways.Mcp.exe.config");
            var logConfigFile = Path.Combine(applicationDirectory, "CYRETIX.Sequoia.Gateways.Mcp.log4net.cfg");

            // The application and badge presenters hold the same settings object, so a reread done
            // by one of them replaces the data the other one sees.
            HostedPresenters = new List<IMmcHostedPresenter>()
                                   {
                                       new ApplicationSettingsPresenter(gatewaySettings),
                                       new BadgeSettingsPresenter(gatewaySettings),
                                       new LogConfigurationPresenter(logConfigFile),
                                       new WcfConfigurationPresenter(wcfConfigFile)
                                   };

            var viewDescription = new FormViewDescription
            {
                DisplayName = "Mcp Gateway",
                ControlType = typeof(PanelHostView)
            };
            ViewDescriptions.Add(viewDescription);
            // Index 0 selects the one view description added above.
            ViewDescriptions.DefaultIndex = 0;

            // The actions are applied once, after the view description is registered.
            NodeActions = new StandardRootNodeActions(this);
            NodeActions.ApplyActions();

        }

        /// <summary>
        /// This always returns an empty collection, so the node has no children.
        /// </summary>
        public override Collection<ScopeNode> LoadChildNodes()
        {
            return new Collection<ScopeNode>();
        }
    }
}

/*
 * Builds the scope node that the Agent Inventory snap-in places under the service configuration
 * node. The constructor finds the service's log4net and .exe.config files one folder above this
 * assembly and wraps each file in a hosted presenter. It then registers a single form view whose
 * control is PanelHostView.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.AgentInventory
{
    /// <summary>
    /// This NodeType GUID must stay equal to Constants.AgentInventoryServiceConfigurationNodeId,
    /// which the snap-in publishes.
    /// </summary>
    [Serializable]
    [NodeType("{54F8CFFD-02B8-46AA-821E-417617C53D1D}")]
    public class AgentInventoryServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public AgentInventoryServiceConfigurationNode()
        {
            DisplayName = "Agent Inventory Service Configuration";
            // Index 0 is the one image the snap-in adds to SmallImages before it creates this
            // node.
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // Goes up one level from the assembly's folder, so an assembly in A\B reads from
            // A\AgentInventoryService. The assembly must not sit in a drive root, because
            // GetParent returns null there.
            var mmcPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
            var servicePath = Path.Combine(mmcPath, "AgentInventoryService");
            var loggingConfigPath = Path.Combine(servicePath, "CYRETIX.Sequoia.AgentInventoryService.log4net.cfg");
            var wcfConfigPath = Path.Combine(servicePath, "CYRETIX.Sequoia.AgentInventoryService.exe.config");

            HostedPresenters = new List<IMmcHostedPresenter>
                                   {
                                       new LogConfigurationPresenter(loggingConfigPath),
                                       new WcfConfigurationPresenter(wcfConfigPath),
                                   };

            var view = new FormViewDescription
                           {
                               DisplayName = "Agent Inventory Service",
                               ControlType = typeof(PanelHostView)
                           };

            // add this custom view to ViewDescriptions collection
            ViewDescriptions.Add(view);

            // make the first view the default one...
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

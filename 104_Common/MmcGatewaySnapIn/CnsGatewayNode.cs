/*
 * Builds the scope node under which the gateway is configured in the console. Its constructor
 * creates four hosted presenters: the application and badge presenters share one
 * CnsGatewaySettings instance, while the log and WCF presenters edit configuration files found
 * beside the executing assembly. The node exposes a single form view hosting PanelHostView,
 * applies the standard root node actions and has no child nodes.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;
using CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn.ApplicationSettings;
using CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn.BadgeSettings;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn
{
    [Serializable]
    [NodeType("{E33D1F62-13F0-461C-8056-9AC5DE8AB67A}")]               
    public class CnsGatewayNode : ScopeNode, IPanelHostNode
    {
        #region Properties (2) 

        protected CnsGatewaySettings GatewaySettings { get; set; }  
      
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        #endregion Properties 

        #region Constructors (1) 

        public CnsGatewayNode(CnsGatewaySettings gatewaySettings)
        {
            GatewaySettings = gatewaySettings;
            DisplayName = "CNS Gateway";
            ImageIndex = 0;                
            SelectedImageIndex = 0;

            // The paths come from the directory of the running assembly, not the current working
            // directory.
            var dir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            var wcfFilePath = System.IO.Path.Combine(dir, "CYRETIX.Sequoia.Gateways.Cns.exe.config");
            var logFilePath = System.IO.Path.Combine(dir, "CYRETIX.Sequoia.Gateways.Cns.log4net.cfg");

            // create the hosted presenters
            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new ApplicationSettingsPresenter(gatewaySettings),
                new BadgeSettingsPresenter(gatewaySettings),
                new LogConfigurationPresenter(logFilePath),
                new WcfConfigurationPresenter(wcfFilePath)
            };

            var formViewDescription = new FormViewDescription
            {
                DisplayName = "Cns Gateway",
                ControlType = typeof(Configuration.PanelHost.PanelHostView)                
            };

            ViewDescriptions.Add(formViewDescription);
            // Index 0 is the form view just added, so it is the one shown by default.
            ViewDescriptions.DefaultIndex = 0;            
            
            NodeActions = new StandardRootNodeActions(this);
            NodeActions.ApplyActions();
            
        }

        #endregion Constructors 

        #region Methods (1) 

        // Public Methods (1) 

        public override Collection<ScopeNode> LoadChildNodes()
        {
            // An empty collection makes this node a leaf.
            var nodeCollection = new Collection<ScopeNode>();            
            return nodeCollection;
        }

        #endregion Methods 
    }
}

/*
 * Leaf scope node that hosts the NCTS gateway's configuration panels. It builds four presenters:
 * two share the gateway settings object passed in, and two read the log4net and application config
 * files beside the running assembly. One form view shows them through PanelHostView, and standard
 * root actions are applied to the node.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration;
using CYRETIX.Sequoia.MmcFramework;

using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn.ApplicationSettings;
using CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn.BadgeSettings;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;

using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn
{
  [NodeType("{af30c3d1-cd1d-4aaf-b721-9f9000f52df8}")]
  [Serializable]
  public class NctsGatewayNode : ScopeNode, IPanelHostNode
  {
    protected NctsGatewaySettings GatewaySettings { get; set; }
    public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

    public NctsGatewayNode(NctsGatewaySettings gatewaySettings)
    {
      GatewaySettings = gatewaySettings;

      DisplayName = "NCTS Gateway";
      // Index 0 is the gateway image that the snap-in adds to SmallImages before it creates this
      // node.
      ImageIndex = 0;
      SelectedImageIndex = 0;

      // The config files are located relative to this assembly's folder, not the current working
      // directory.
      var path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
      var wcfConfigFilePath = Path.Combine(path, "CYRETIX.Sequoia.Gateways.Ncts.exe.config");
      var loggingConfigFilePath = Path.Combine(path, "CYRETIX.Sequoia.Gateways.Ncts.log4net.cfg");

      HostedPresenters = new List<IMmcHostedPresenter>
        {
          new ApplicationSettingsPresenter(gatewaySettings),
          new BadgeSettingsPresenter(gatewaySettings),
          new LogConfigurationPresenter(loggingConfigFilePath),
          new WcfConfigurationPresenter(wcfConfigFilePath)
        };

      var nccsGatewayNodeViewDescription = new FormViewDescription
        {
          DisplayName = "Mcp Gateway",
          ControlType = typeof(PanelHostView)
        };

      ViewDescriptions.Add(nccsGatewayNodeViewDescription);
      ViewDescriptions.DefaultIndex = 0;

      NodeActions = new StandardRootNodeActions(this);
      NodeActions.ApplyActions();
    }
    /// <summary>
    /// Returns an empty list, so the node never has children.
    /// </summary>
    public override Collection<ScopeNode> LoadChildNodes()
    {
      return new Collection<ScopeNode>();
    }
  }
}

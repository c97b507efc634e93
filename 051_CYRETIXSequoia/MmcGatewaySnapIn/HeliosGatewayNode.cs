/*
 * Defines the console tree node for the gateway. It has no child nodes and one form view that
 * hosts three configuration panels. The constructor resolves the gateway's executable config and
 * log4net config paths relative to this assembly's folder. It passes those paths to the logging
 * and WCF presenters, alongside the application settings presenter. The panel host view reads them
 * back through HostedPresenters. Its node type GUID matches the one SnapIn extends and checks for.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using CYRETIX.Common.Winforms.WindowsServiceControl;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using CYRETIX.Sequoia.Gateways.Helios.Mmc.MmcGatewaySnapIn.ApplicationSettings;
using CYRETIX.Sequoia.Gateways.Helios.Mmc.Properties;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Gateways.Helios.Mmc.MmcGatewaySnapIn
{
    [Serializable]
    [NodeType("{2C5D4E50-1557-440A-B747-C66EFF18F527}")]
    public class HeliosGatewayNode : CYRETIX.Sequoia.MmcFramework.ScopeNode, IPanelHostNode
    {
        public HeliosGatewayNode()
        {
            DisplayName = "Helios Gateway";
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // Both config files are expected in the same folder as this assembly; any other
            // location would produce paths to files that are not there.
            var assemblyFileLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var applicationConfigurationTargetFile = Path.Combine(assemblyFileLocation,
                                                                  "CYRETIX.Sequoia.Gateways.Helios.exe.config");
            var logConfigurationTargetPath = Path.Combine(assemblyFileLocation,
                                                          "CYRETIX.Sequoia.Gateways.Helios.log4net.cfg");

            // List order is the order the presenters are supplied to the panel host.
            HostedPresenters = new List<IMmcHostedPresenter>
                                   {
                                       new ApplicationSettingsPresenter(),
                                       new LogConfigurationPresenter(logConfigurationTargetPath),
                                       new WcfConfigurationPresenter(applicationConfigurationTargetFile)
                                   };

            // A single form view whose control is PanelHostView, made the default with index 0.
            var s = new FormViewDescription
            {DisplayName = "Helios Gateway", ControlType = typeof (PanelHostView)};

            ViewDescriptions.Add(s);
            ViewDescriptions.DefaultIndex = 0;

            // Actions are applied right after construction so they are present when the node is
            // first shown.
            NodeActions = new StandardRootNodeActions(this);
            NodeActions.ApplyActions();
        }

        public override System.Collections.ObjectModel.Collection<CYRETIX.Sequoia.MmcFramework.ScopeNode> LoadChildNodes()
        {
            return new System.Collections.ObjectModel.Collection<CYRETIX.Sequoia.MmcFramework.ScopeNode>();
        }

        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }
    }
}

/*
 * Defines the MMC scope node that shows the print client configuration. Its constructor builds
 * three hosted presenters, for print, logging and WCF settings, pointing the logging and WCF ones
 * at files beside the executing assembly. It registers a single form view whose control type is
 * the panel host view. The presenters are built eagerly when the node is constructed, so the print
 * presenter's check for its config files runs at that moment.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using CYRETIX.Sequoia.Configuration.PanelHost;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Reporting.PrintService.Configuration.MmcConfiguration
{
    [Serializable]
	[NodeType(Constants.PrintServiceConfigurationNodeId)]
	public class PrintServiceConfigurationNode : ScopeNode, IPanelHostNode
	{
        public List<CYRETIX.Sequoia.Configuration.PanelHost.IMmcHostedPresenter> HostedPresenters { get; private set; }
        public PrintServiceConfigurationNode()
		{
			DisplayName = Constants.PrintServiceRootNodeDisplayName;
			// Index 0 is the first small image; the snap-in adds the printer icon to SmallImages
			// before creating this node.
			ImageIndex = 0;
			SelectedImageIndex = 0;

            string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string logConfigPath = Path.Combine(directory, "CYRETIX.Sequoia.Reporting.PrintService.log4net.cfg");
            string wcfConfigPath = Path.Combine(directory, "CYRETIX.Sequoia.Reporting.PrintService.exe.config");

            HostedPresenters = new List<CYRETIX.Sequoia.Configuration.PanelHost.IMmcHostedPresenter>
            {
                new MmcConfiguration.PrintConfiguration.PrintConfigurationPresenter(),
                new CYRETIX.Sequoia.Configuration.LoggingConfiguration.LogConfigurationPresenter(logConfigPath),
                new CYRETIX.Sequoia.Configuration.WcfConfiguration.WcfConfigurationPresenter(wcfConfigPath)
            };

            FormViewDescription viewDescription = new FormViewDescription()
			{
				DisplayName = Constants.PrintServiceRootNodeDisplayName,
			    ControlType = typeof(CYRETIX.Sequoia.Configuration.PanelHost.PanelHostView)
			};

			ViewDescriptions.Add(viewDescription);
			// Makes the only registered view the default shown when the node is selected.
			ViewDescriptions.DefaultIndex = 0;
		}
	}
}

/*
 * Sets up the CDS Worksheet service's scope node. The service folder is derived from this
 * assembly's location. That folder's log4net file and exe.config feed a logging presenter and a
 * WCF presenter held in HostedPresenters, and a single form view shows PanelHostView.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;

using Microsoft.ManagementConsole;

using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CdsWorksheet
{
	[Serializable]
	[NodeType(Constants.CdsWorksheetServiceConfigurationNodeId)]
	public class CdsWorksheetServiceConfigurationNode : ScopeNode, IPanelHostNode
	{
		public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

		public CdsWorksheetServiceConfigurationNode()
		{
			DisplayName = "CDS Worksheet Service Configuration";
			// 0 selects the first small image, which the snap-in adds before building this node;
			// it is used for both the normal and the selected state.
			ImageIndex = SelectedImageIndex = 0;

			#region Build out the Logging and Wcf Configuration TabPages
			string assemblyLocation = Assembly.GetExecutingAssembly().Location;
			// Example: D:\Seq\Mmc\X.dll yields D:\Seq, and serviceDir becomes
			// D:\Seq\CdsWorksheetService. The layout expects the service folder to sit beside the
			// snap-in folder.
			DirectoryInfo parentDirectory = Directory.GetParent(Path.GetDirectoryName(assemblyLocation));
			string serviceDir = Path.Combine(parentDirectory.FullName, "CdsWorksheetService");

			// Log4Net Configuration
			string logFile = Path.Combine(serviceDir, "CYRETIX.Sequoia.CdsWorksheetService.log4net.cfg");			
			LogConfigurationPresenter loggingConfiguration = new LogConfigurationPresenter(logFile);

			// Wcf Host Configuration
			string configFile = Path.Combine(serviceDir, "CYRETIX.Sequoia.CdsWorksheetService.exe.config");			
			WcfConfigurationPresenter wcfConfiguration = new WcfConfigurationPresenter(configFile);

			HostedPresenters = new List<IMmcHostedPresenter>() { loggingConfiguration, wcfConfiguration };
			#endregion

			FormViewDescription view = new FormViewDescription();
			view.DisplayName = "CDS Worksheet Service";
			view.ControlType = typeof(PanelHostView);

			// Add the view
			ViewDescriptions.Add(view);
			ViewDescriptions.DefaultIndex = 0;
		}
	}
}

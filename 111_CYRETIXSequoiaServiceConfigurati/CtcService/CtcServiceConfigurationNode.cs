/*
 * Builds the CTC service's scope node. The CtcService folder is located beside this assembly's
 * folder. Its log4net file and exe.config are handed to a logging presenter and a WCF presenter
 * stored in HostedPresenters, and one form view hosts PanelHostView.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;

using Microsoft.ManagementConsole;

using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CtcService
{
	[Serializable]
	[NodeType(Constants.CtcServiceConfigurationNodeId)]
	public class CtcServiceConfigurationNode : ScopeNode, IPanelHostNode
	{
		public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

		public CtcServiceConfigurationNode()
		{
			DisplayName = "CTC Service Configuration";
			// Both states use image 0, the first image the snap-in adds before creating this node.
			ImageIndex = SelectedImageIndex = 0;

			#region Build out the Logging and Wcf Configuration TabPages
			string assemblyLocation = Assembly.GetExecutingAssembly().Location;
			// GetDirectoryName and then GetParent go up two levels from the file: C:\Seq\Mmc\X.dll
			// gives C:\Seq, so serviceDir is C:\Seq\CtcService.
			DirectoryInfo parentDirectory = Directory.GetParent(Path.GetDirectoryName(assemblyLocation));
			string serviceDir = Path.Combine(parentDirectory.FullName, "CtcService");

			// Log4Net Configuration
			string logFile = Path.Combine(serviceDir, "CYRETIX.Sequoia.CtcService.log4net.cfg");			
			LogConfigurationPresenter loggingConfiguration = new LogConfigurationPresenter(logFile);

			// Wcf Host Configuration
			string configFile = Path.Combine(serviceDir, "CYRETIX.Sequoia.CtcService.exe.config");			
			WcfConfigurationPresenter wcfConfiguration = new WcfConfigurationPresenter(configFile);

			HostedPresenters = new List<IMmcHostedPresenter>() { loggingConfiguration, wcfConfiguration };
			#endregion

			FormViewDescription view = new FormViewDescription();
			view.DisplayName = "CTC Service";
			view.ControlType = typeof(PanelHostView);

			// Add the view
			ViewDescriptions.Add(view);
			ViewDescriptions.DefaultIndex = 0;
		}
	}
}

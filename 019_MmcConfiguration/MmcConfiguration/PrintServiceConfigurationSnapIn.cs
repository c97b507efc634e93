/*
 * MMC namespace extension that attaches the print client configuration node beneath the Sequoia
 * root node. On initialization it returns early unless the extended node is the Sequoia root.
 * Otherwise it adds the printer icon, adds a PrintServiceConfigurationNode child and subscribes to
 * unhandled exceptions in the current AppDomain. The handler only logs the exception.
 */
using System;
using System.Configuration;
using System.Reflection;
using CYRETIX.Sequoia.Configuration.PanelHost;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Reporting.PrintService.Configuration.MmcConfiguration
{
	[SnapInSettings(Constants.PrintServiceRootNodeId,
	                DisplayName = Constants.PrintServiceRootNodeDisplayName,
	                Description = Constants.PrintServiceRootNodeDisplayDescription)]
	[Microsoft.ManagementConsole.Advanced.ExtendsNodeType(Constants.SequoiaRootNodeId)]
	[PublishesNodeType(Constants.PrintServiceConfigurationNodeId)]
	public class PrintServiceConfigurationSnapIn : Microsoft.ManagementConsole.Advanced.NamespaceExtension
	{
		protected override void OnInitialize()
		{
			//If we aren't extending the Sequoia root node, do nothing.
			if (PrimaryNode.NodeType != new Guid(MmcConfiguration.Constants.SequoiaRootNodeId))
				return;

			//Add a smallicon for the print client node type.
			SmallImages.Add(Properties.Resources.printer);

			//Add the additional scope node...
			PrimaryNode.Children.Add(new MmcConfiguration.PrintServiceConfigurationNode());

            // Subscribed only after the root check passes, so an early return leaves no handler
            // attached.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
		}

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logs at high priority and includes the assembly's file location in the message to
            // show which component the failure came from.
            CYRETIX.Sequoia.Common.EnterpriseLibrary.Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location),(Exception)e.ExceptionObject, CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High);
        }

	}
}

/*
 * Namespace extension for the Client Update service. When MMC initializes it beneath the shared
 * service configuration node, it adds the ServerExecute image and a Client Update configuration
 * node. It then subscribes to unhandled AppDomain exceptions for logging.
 */
using System;
using System.Security.Permissions;
using System.Reflection;

using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

using CYRETIX.Sequoia.Common.EnterpriseLibrary;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.ClientUpdate
{
	/// <summary>
	/// ClientUpdateServiceConfigurationNodeId here must match NodeType on the node this snap-in
	/// adds.
	/// </summary>
	[SnapInSettings(Constants.ClientUpdateServiceRootNodeId, 
		DisplayName=Constants.ClientUpdateServiceRootNodeDisplayName, 
		Description=Constants.ClientUpdateServiceRootNodeDisplayDescription,
		ConfigurationFile="CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
	[ExtendsNodeType(Constants.ServiceConfigurationNodeId)]
	[PublishesNodeType(Constants.ClientUpdateServiceConfigurationNodeId)]
	[SecurityPermission(System.Security.Permissions.SecurityAction.Demand, 
		Flags = SecurityPermissionFlag.ControlAppDomain)]
	public class ClientUpdateConfigurationSnapIn : NamespaceExtension
	{
		protected override void OnInitialize()
		{
			// new Guid parses the braced constant; a differing primary node type exits early and
			// adds nothing.
			if (PrimaryNode.NodeType != new Guid(Constants.ServiceConfigurationNodeId))
			{
				return;
			}

			// Add the small images
			SmallImages.Add(Resources.ServerExecute);

			// Add the first startup node
			PrimaryNode.Children.Add(new ClientUpdateServiceConfigurationNode());

			// Add exception logging		
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomainUnhandledException);
		}

		/// <summary>
		/// ExceptionObject is cast to Exception and logged with Priority.High beside the assembly
		/// path.
		/// </summary>
		private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Log.WriteErrorEntry(
				string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location), 
				(Exception)e.ExceptionObject, Priority.High);
		}
	}
}

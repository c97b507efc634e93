/*
 * Extends a parent console node type. On initialization, when the parent is of that type, it
 * registers the cog image, adds one ServiceConfigurationNode as a child, and starts logging
 * unhandled exceptions from the whole application domain.
 */
#region Using Directives

using System;
using System.Reflection;

using Microsoft.Win32;

using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Configuration.Properties;

#endregion

namespace CYRETIX.Sequoia.Configuration.ServiceConfigurationSnapIn
{
	[SnapInSettings("{AEDE472F-E170-4F96-8CAC-A6C7C03C4BD1}", DisplayName = "Sequoia Service Configuration",
		Description = "Configure the Sequoia Service.")]
	[ExtendsNodeType("{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}")]
	[PublishesNodeType("{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}")]
	public class ServiceConfigurationSnapIn : NamespaceExtension
	{
		#region Public

		protected override void OnInitialize()
		{
			// Any other primary node type returns before anything is added, so the image, the
			// child node and the exception handler are set up only under the extended type.
			if (PrimaryNode.NodeType != new Guid("{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}"))
				return;

			SmallImages.Add(Resources.cog);
			PrimaryNode.Children.Add(new ServiceConfigurationNode());
			AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
		}

		#endregion

		#region EventHandlers

		void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Log.WriteErrorEntry(String.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location),
			          (Exception) e.ExceptionObject, Priority.High);
		}

		#endregion
	}
}

/*
 * MMC namespace extension that adds a worksheet node under the node type it extends. On
 * initialisation it logs any unhandled exception in the domain, registers the node image,
 * reconfigures log4net from its configuration file and then adds the child node. Logging is set up
 * before the node is added, so anything logged while the node is created uses the new
 * configuration.
 */
using System;
using System.IO;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Sequoia.Worksheet.Mmc.Properties;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Repository.Hierarchy;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.Worksheet.Mmc
{
	[PublishesNodeType("{482E2417-35B4-4D4E-841D-71D503C2B028}")]
	[ExtendsNodeType("{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}")]
	[SnapInSettings("{1A5026AE-98B1-4EA9-98F2-530E844F344C}",
		DisplayName="Worksheet Service Configuration",
		Description="Register Worksheet Translators and associate with customers.")]
	public class WorksheetSnapIn : NamespaceExtension
	{
		private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
			
		protected override void OnInitialize()
		{
			AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
			SmallImages.Add(Resources.imgWorksheets);
			SetupLogging();

			PrimaryNode.Children.Add(new WorksheetNode());
		}

		private void SetupLogging()
		{
			((Hierarchy)LogManager.GetRepository()).Root.RemoveAllAppenders();

			XmlConfigurator.ConfigureAndWatch(new FileInfo(PathHelper.ResolvePath(@"CYRETIX.Sequoia.Worksheet.Mmc.log4net.cfg")));
		}
		/// <summary>
		/// The handler only logs the exception and its assembly location; it cannot keep the
		/// process from ending.
		/// </summary>
		private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Logger.Error(string.Format("An unhandled exception occurred in [{0}]",Assembly.GetExecutingAssembly().Location), (Exception) e.ExceptionObject);
		}
	}
}

/*
 * Adds the data warehouse settings to an existing MMC console tree. When the extended node is the
 * service configuration node, it registers an icon, adds one configuration child node and sends
 * process-wide unhandled exceptions to the shared log.
 */
using System;
using System.Reflection;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.DataWarehouseService.Mmc.MmcConfiguration;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using Priority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority;

namespace CYRETIX.Sequoia.DataWarehouseService.Mmc
{
    [SnapInSettings(Constants.DataWarehouseServiceRootNodeId,
        DisplayName = Constants.DataWarehouseServiceRootNodeDisplayName,
        Description = Constants.DataWarehouseServiceRootNodeDisplayDescription)]
    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]
    [PublishesNodeType(Constants.DataWarehouseServiceConfigurationNodeId)]
    public class DataWarehouseServiceConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // The extension is wired up only beneath the service configuration node type; on any
            // other primary node it adds nothing and registers no handler.
            if (PrimaryNode.NodeType != new Guid(Constants.ServiceConfigurationNodeId))
                return;

            // This icon is added before the child node so that the child's image index 0 refers to
            // it.
            SmallImages.Add(Properties.Resources.database);
            PrimaryNode.Children.Add(new DataWarehouseServiceConfigurationNode());
      
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.WriteErrorEntry(
                string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location),
                (Exception)e.ExceptionObject, Priority.Max);
        }
    }
}

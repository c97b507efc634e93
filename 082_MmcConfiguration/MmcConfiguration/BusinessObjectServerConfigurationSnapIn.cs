/*
 * Namespace extension that adds the business object server node under a node of the service
 * configuration type and publishes that child's node type. Initialization checks the primary
 * node's type first. It then registers the small image, adds the child node and hooks a
 * process-wide logger for unhandled exceptions.
 */
using System;
using System.Reflection;
using CYRETIX.Sequoia.BusinessObjectService.Mmc.Properties;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using Priority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority;

namespace CYRETIX.Sequoia.BusinessObjectService.Mmc.MmcConfiguration
{
    [SnapInSettings(Constants.BusinessObjectServerRootNodeId, DisplayName = Constants.BusinessObjectServerRootNodeDisplayName, Description = Constants.BusinessObjectServerRootNodeDisplayDescription)]
    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]
    [PublishesNodeType(Constants.BusinessObjectServerConfigurationNodeId)]
    public class BusinessObjectServerConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // Any other primary node type returns early, so no image, child node or exception
            // handler is registered for it.
            if (PrimaryNode.NodeType != new Guid(Constants.ServiceConfigurationNodeId))
                return;

            // The child node uses image index 0, which matches this image only when it is the
            // first one added to SmallImages.
            SmallImages.Add(Resources.server1);
            PrimaryNode.Children.Add(new BusinessObjectServerConfigurationNode());

            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The entry includes this assembly's path and is logged at critical priority.
            Common.EnterpriseLibrary.Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location), (Exception)e.ExceptionObject, Priority.Critical);
        }
    }
}

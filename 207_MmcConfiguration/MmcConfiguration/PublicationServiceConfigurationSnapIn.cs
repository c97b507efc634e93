/*
 * Adds the publication service configuration as a namespace extension beneath another snap-in's
 * service configuration node. When MMC initializes the extension, it checks which node it is
 * extending and proceeds only for the expected node type. It then adds the image, attaches a new
 * PublicationServiceConfigurationNode and subscribes a handler that logs unhandled exceptions of
 * the app domain.
 */
using System;
using System.Reflection;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.PublicationService.Mmc.Properties;

namespace CYRETIX.Sequoia.PublicationService.Mmc.MmcConfiguration
{
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;

    [SnapInSettings(Constants.PublicationServiceRootNodeId,
        DisplayName = Constants.PublicationServiceRootNodeDisplayName,
        Description = Constants.PublicationServiceRootNodeDisplayDescription)]
    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]
    [PublishesNodeType(Constants.PublicationServiceConfigurationNodeId)]
    public class PublicationServiceConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // For any other extended node type the method exits, so no image, child node or
            // exception handler is added.
            if (PrimaryNode.NodeType != new Guid(Constants.ServiceConfigurationNodeId))
                return;

            // Adding the image first means the node's ImageIndex 0 refers to it.
            SmallImages.Add(Resources.TaskNew);
            PrimaryNode.Children.Add(new PublicationServiceConfigurationNode());

            // The handler is attached once for each initialization that passes the node type
            // check.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The entry includes this assembly's location and is logged at the highest priority.
            Log.WriteErrorEntry(
                string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location),
                (Exception)e.ExceptionObject,
                Priority.Highest);
        }
    }
}

/*
 * Provides an MMC namespace extension. On initialization it first hooks an app-domain handler that
 * logs unhandled exceptions. Then, only when the extended node is the service configuration node,
 * it adds an image and a MessageProcessingEngineConfigurationNode child. Because the handler is
 * attached before the node-type check, it is registered even when nothing is added.
 */
namespace CYRETIX.Sequoia.MessageProcessingEngine.Mmc.MmcConfiguration
{
    using System;
    using System.Linq;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;
    using CYRETIX.Sequoia.MessageProcessingEngine.Mmc.Properties;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using System.Reflection;

    [SnapInSettings(Constants.MessageProcessingEngineRootNodeId,
        DisplayName = Constants.MessageProcessingEngineRootNodeDisplayName,
        Description = Constants.MessageProcessingEngineRootNodeDisplayDescription)]
    [PublishesNodeType(typeof(MessageProcessingEngineConfigurationNode))]
    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]
    public class MessageProcessingEngineConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // Each OnInitialize call adds another subscription to the process-wide event.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomainUnhandledException);

            //ONLY extends when executed from within the Services Node
            if (this.PrimaryNode.NodeType != new Guid(Constants.ServiceConfigurationNodeId)) { return; }
            // The image is added before the child, whose ImageIndex and SelectedImageIndex of 0
            // refer to this first small image.
            this.SmallImages.Add(Resources.ServerExecute);
            this.PrimaryNode.Children.Add(new MessageProcessingEngineConfigurationNode());
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The message includes this assembly's path so the log entry identifies which snap-in
            // reported it.
            Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location), (Exception)e.ExceptionObject, Priority.Highest);
        }
    }
}

/*
 * Creates the message log service scope node that the snap-in adds. It derives the service's
 * folder from this assembly's location and builds a logging presenter and a WCF configuration
 * presenter from the two file paths in that folder. It exposes them through HostedPresenters and
 * registers one PanelHostView form view as the default.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.MessageLog
{
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
    using CYRETIX.Sequoia.Configuration.PanelHost;
    using CYRETIX.Sequoia.Configuration.WcfConfiguration;
    using Microsoft.ManagementConsole;

    [NodeType(Constants.MessageLogServiceConfigurationNodeId)]
    [System.Serializable]
    public class MessageLogServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public MessageLogServiceConfigurationNode()
        {
            DisplayName = Constants.MessageLogServiceRootNodeDisplayName;
            // Both image indexes point at the first small image, which the snap-in registers
            // immediately before creating this node.
            ImageIndex = 0;
            SelectedImageIndex = 0;

            string binDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // An assembly folder of C:\App\Mmc gives C:\App\MessageLogService, and the two file
            // names are then joined onto that folder.
            string serviceBinDirectory = Path.Combine(Directory.GetParent(binDirectory).FullName, "MessageLogService");
            string loggingConfigurationFilePath = Path.Combine(serviceBinDirectory, "CYRETIX.Sequoia.MessageLogService.log4net.cfg");
            string serviceConfigurationFilePath = Path.Combine(serviceBinDirectory, "CYRETIX.Sequoia.MessageLogService.exe.config");

            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(loggingConfigurationFilePath),
                new WcfConfigurationPresenter(serviceConfigurationFilePath)
            };

            var newView = new FormViewDescription
            {
                DisplayName = "Message Log Service",
                ControlType = typeof(PanelHostView)
            };

            ViewDescriptions.Add(newView);
            ViewDescriptions.DefaultIndex = 0;
        }

        #region IPanelHostNode Members

        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        #endregion
    }
}

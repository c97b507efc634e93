/*
 * Builds the long running process hosting scope node and its three presenters. Two are constructed
 * with the service's logging file path and service configuration file path, found in a folder
 * beside this assembly's folder, and the third requests a standing-data download. One form view
 * hosted by PanelHostView is registered, and the presenters are exposed through HostedPresenters.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.LongRunningProcessHosting
{
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
    using CYRETIX.Sequoia.Configuration.PanelHost;
    using CYRETIX.Sequoia.Configuration.WcfConfiguration;
    using Microsoft.ManagementConsole;

    [System.Serializable]
    [NodeType(Constants.LongRunningProcessHostingServiceConfigurationNodeId)]
    public class LongRunningProcessHostingServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public LongRunningProcessHostingServiceConfigurationNode()
        {
            DisplayName = Constants.LongRunningProcessHostingServiceRootNodeDisplayName;
            ImageIndex = 0;
            SelectedImageIndex = 0;

            string binDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Example: an assembly in C:\App\Mmc yields C:\App\LongRunningProcessHostingService as
            // the folder for both files.
            string serviceBinDirectory = Path.Combine(
                Directory.GetParent(binDirectory).FullName,
                "LongRunningProcessHostingService");
            string loggingConfigurationFilePath = Path.Combine(
                serviceBinDirectory,
                "CYRETIX.Sequoia.LongRunningProcessHostingService.log4net.cfg");
            string serviceConfigurationFilePath = Path.Combine(
                serviceBinDirectory,
                "CYRETIX.Sequoia.LongRunningProcessHostingService.exe.config");

            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(loggingConfigurationFilePath),
                new WcfConfigurationPresenter(serviceConfigurationFilePath),
                new DownloadStandingDataPresenter(this)
            };

            var newView = new FormViewDescription
            {
                DisplayName = "Long Running Process Hosting Service",
                ControlType = typeof(PanelHostView)
            };

            ViewDescriptions.Add(newView);
            // The only view, at index 0, becomes the default one the console opens.
            ViewDescriptions.DefaultIndex = 0;
        }

        #region IPanelHostNode Members

        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        #endregion
    }
}

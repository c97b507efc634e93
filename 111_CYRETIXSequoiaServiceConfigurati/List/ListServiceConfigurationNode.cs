/*
 * Creates the list service scope node and its single form view, PanelHostView. The node pairs that
 * view with presenters built from the paths of the list service's logging file and service
 * configuration file. Both paths are derived from this assembly's location, and the presenters are
 * kept in HostedPresenters for the IPanelHostNode contract.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.List
{
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
    using CYRETIX.Sequoia.Configuration.PanelHost;
    using CYRETIX.Sequoia.Configuration.WcfConfiguration;
    using Microsoft.ManagementConsole;

    [NodeType(Constants.ListServiceConfigurationNodeId)]
    [System.Serializable]
    public class ListServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public ListServiceConfigurationNode()
        {
            DisplayName = Constants.ListServiceRootNodeDisplayName;
            ImageIndex = 0;
            SelectedImageIndex = 0;

            string binDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Steps up one folder from this assembly's directory, so C:\App\Mmc becomes C:\App and
            // the result is C:\App\ListService. If the assembly lived at a drive root, GetParent
            // would return null and this line would throw.
            string serviceBinDirectory = Path.Combine(Directory.GetParent(binDirectory).FullName, "ListService");
            string loggingConfigurationFilePath = Path.Combine(serviceBinDirectory, "CYRETIX.Sequoia.ListService.log4net.cfg");
            string serviceConfigurationFilePath = Path.Combine(serviceBinDirectory, "CYRETIX.Sequoia.ListService.exe.config");

            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(loggingConfigurationFilePath),
                new WcfConfigurationPresenter(serviceConfigurationFilePath)
            };

            var newView = new FormViewDescription
            {
                DisplayName = "List Service",
                ControlType = typeof(PanelHostView)
            };

            ViewDescriptions.Add(newView);
            // Makes the view just added at position 0 the one the console shows by default.
            ViewDescriptions.DefaultIndex = 0;
        }

        #region IPanelHostNode Members

        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        #endregion
    }
}

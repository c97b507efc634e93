/*
 * Builds the Customs Warehousing Service scope node. Its constructor derives the service folder
 * from where this assembly sits and gives the log4net and .exe.config paths to logging and WCF
 * presenters. It exposes the presenters through HostedPresenters and registers one PanelHostView
 * form view as the default. The paths are built without checking that the files exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CustomsWarehousing
{
    /// <summary>
    /// The NodeType GUID here duplicates Constants.CustomsWarehousingServiceConfigurationNodeId,
    /// which the snap-in publishes, so keep them equal.
    /// </summary>
    [Serializable]
    [NodeType(@"{9D2362A8-A80B-41C3-B2ED-EE7010918AE5}")]
    public class CustomsWarehousingServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }
        public CustomsWarehousingServiceConfigurationNode()
        {
            DisplayName = Constants.CustomsWarehousingServiceRootNodeDisplayName;
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // Goes one level up from the assembly's folder, so an assembly in R\X gives
            // R\CustomsWarehousingService. A drive-root folder makes GetParent return null and
            // this line throw.
            var customsWarehousingServiceRootFolder = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, @"CustomsWarehousingService");
            var customsWarehousingServiceLoggerConfigPath = Path.Combine(customsWarehousingServiceRootFolder, "CYRETIX.Sequoia.CustomsWarehousingService.log4net.cfg");
            var customsWarehousingServiceConfigPath = Path.Combine(customsWarehousingServiceRootFolder, "CYRETIX.Sequoia.CustomsWarehousingService.exe.config");

            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(customsWarehousingServiceLoggerConfigPath),
                new WcfConfigurationPresenter(customsWarehousingServiceConfigPath)
            };

            var defaultView = new FormViewDescription
                                  {
                                      DisplayName = @"Customs Warehousing Service",
                                      ControlType = typeof(PanelHostView)
                                  };
            ViewDescriptions.Add(defaultView);
            // Index 0 refers to the one view added above.
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

/*
 * Builds the Customs Tariff Service scope node. From this assembly's location, the constructor
 * derives the service folder and the paths of its log4net and .exe.config files. It passes them to
 * a logging presenter and a WCF presenter and registers one default PanelHostView form view.
 * Nothing is read from disk here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CustomsTariff
{
    /// <summary>
    /// This GUID literal repeats Constants.CustomsTariffServiceConfigurationNodeId, which the
    /// snap-in publishes, so keep the two in step.
    /// </summary>
    [Serializable]
    [NodeType(@"{9D99454B-D264-4321-86B0-CAEE5EF06082}")]
    public class CustomsTariffServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }
        public CustomsTariffServiceConfigurationNode()
        {
            DisplayName = Constants.CustomsTariffServiceRootNodeDisplayName;
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // The sibling folder is TariffService, although the file names below use
            // CustomsTariffService; an assembly in R\X gives R\TariffService. A drive-root
            // assembly folder makes GetParent return null and this line throw.
            var customsTariffServiceRootFolder = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, @"TariffService");
            var customsTariffServiceLoggerConfigPath = Path.Combine(customsTariffServiceRootFolder, "CYRETIX.Sequoia.CustomsTariffService.log4net.cfg");
            var customsTariffServiceConfigPath = Path.Combine(customsTariffServiceRootFolder, "CYRETIX.Sequoia.CustomsTariffService.exe.config");

            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(customsTariffServiceLoggerConfigPath),
                new WcfConfigurationPresenter(customsTariffServiceConfigPath)
            };

            var defaultView = new FormViewDescription
                                  {
                                      DisplayName = @"Customs Tariff Service",
                                      ControlType = typeof(PanelHostView)
                                  };
            ViewDescriptions.Add(defaultView);
            // Selects the only view, the one added just above.
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Consolidation
{
    /// <summary>
    /// The NodeType GUID repeats Constants.ConsolidationServiceConfigurationNodeId, which the
    /// snap-in publishes, so keep the two equal.
    /// </summary>
    [Serializable]
    [NodeType(@"{AE2EC126-E774-4C64-9765-E51E0FDFF6B8}")]
    public class ConsolidationServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }
        /// <summary>
        /// Only this constructor sets HostedPresenters, because its setter is private.
        /// </summary>
        public ConsolidationServiceConfigurationNode()
        {
            DisplayName = Constants.ConsolidationServiceRootNodeDisplayName;
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // Moves up from the assembly's folder to a sibling folder, so an assembly in R\X gives
            // R\ConsolidationService. A drive-root assembly folder makes GetParent return null and
            // this line throw.
            var consolidationServiceRootFolder = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, @"ConsolidationService");
            var consolidationServiceLoggerConfigPath = Path.Combine(consolidationServiceRootFolder, "CYRETIX.Sequoia.ConsolidationService.log4net.cfg");
            var consolidationServiceConfigPath = Path.Combine(consolidationServiceRootFolder, "CYRETIX.Sequoia.ConsolidationService.exe.config");

            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(consolidationServiceLoggerConfigPath),
                new WcfConfigurationPresenter(consolidationServiceConfigPath)
            };

            var defaultView = new FormViewDescription
                                  {
                                      DisplayName = @"Consolidation Service",
                                      ControlType = typeof(PanelHostView)
                                  };
            ViewDescriptions.Add(defaultView);
            // Makes the single view added above the one shown by default.
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

/*
 * Builds the Declaration Builder Service scope node. The constructor derives the service folder
 * from this assembly's location and builds the log4net and .exe.config paths inside it. It hands
 * those paths to a logging presenter and a WCF presenter, then registers one PanelHostView form
 * view as the default. HostedPresenters carries the presenters for the IPanelHostNode contract,
 * and no file is read here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.DeclarationBuilder
{
    /// <summary>
    /// The GUID literal repeats Constants.DeclarationBuilderServiceConfigurationNodeId, which the
    /// snap-in publishes, so keep both the same.
    /// </summary>
    [Serializable]
    [NodeType(@"{2576F781-3069-483D-A819-D4EBACE11A63}")]
    public class DeclarationBuilderServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public DeclarationBuilderServiceConfigurationNode()
        {
            DisplayName = Constants.DeclarationBuilderServiceRootNodeDisplayName;
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // An assembly in R\X gives R\DeclarationBuilderService. If the assembly folder is a
            // drive root, GetParent yields null and this line throws.
            var declarationBuilderServiceRootFolder = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, @"DeclarationBuilderService");
            var declarationBuilderServiceLoggerConfigPath = Path.Combine(declarationBuilderServiceRootFolder, "CYRETIX.Sequoia.DeclarationBuilderService.log4net.cfg");
            var declarationBuilderServiceConfigPath = Path.Combine(declarationBuilderServiceRootFolder, "CYRETIX.Sequoia.DeclarationBuilderService.exe.config");

            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(declarationBuilderServiceLoggerConfigPath),
                new WcfConfigurationPresenter(declarationBuilderServiceConfigPath)
            };

            var defaultView = new FormViewDescription
                                  {
                                      DisplayName = @"Declaration Builder Service",
                                      ControlType = typeof(PanelHostView)
                                  };
            ViewDescriptions.Add(defaultView);
            // The only view, added just above, becomes the default.
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

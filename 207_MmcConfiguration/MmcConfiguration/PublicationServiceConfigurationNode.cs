/*
 * Defines the MMC scope node that the snap-in adds under the extended service configuration node.
 * Its constructor resolves two configuration files in the folder of the executing assembly, builds
 * one presenter for each, and registers a single form view hosted by PanelHostView. The presenters
 * are exposed through the HostedPresenters property that IPanelHostNode requires.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using CYRETIX.Sequoia.PublicationService.Mmc.Properties;
using Microsoft.ManagementConsole;


namespace CYRETIX.Sequoia.PublicationService.Mmc.MmcConfiguration
{
    [Serializable]
    [NodeType(Constants.PublicationServiceConfigurationNodeId)]
    public class PublicationServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public PublicationServiceConfigurationNode()
        {
            DisplayName = Constants.PublicationServiceRootNodeDisplayName;
            // Index 0 is the first small image, which the snap-in adds from Resources.TaskNew
            // before it constructs this node.
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // Using the assembly's own folder makes both file paths independent of the console's
            // working directory.
            var fileLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var loggingConfigFileLocation = Path.Combine(fileLocation, "CYRETIX.Sequoia.PublicationService.log4net.cfg");
            var wcfConfigFileLocation = Path.Combine(fileLocation, "CYRETIX.Sequoia.PublicationService.exe.config");

            // The logging presenter comes first, then the WCF presenter; each receives its full
            // file path.
            HostedPresenters = new List<IMmcHostedPresenter>{
                                                                         new LogConfigurationPresenter(loggingConfigFileLocation),
                                                                         new WcfConfigurationPresenter(wcfConfigFileLocation)
                                                                     };

            var viewDescription = new FormViewDescription
                                      {
                                          DisplayName = "Publication Service",
                                          ControlType = typeof(PanelHostView)
                                      };

            ViewDescriptions.Add(viewDescription);
            // The view just added is the only one, so index 0 makes it the default view.
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

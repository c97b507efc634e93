/*
 * Builds the console scope node for the Configuration Service. Its constructor finds the service's
 * folder next to this assembly's folder and gives the service's log4net file and .exe.config file
 * to a logging presenter and a WCF presenter. It then shows both through a single PanelHostView
 * form view. The paths are only built here; no file is read or checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Configuration
{
    [Serializable]
    [NodeType(@"{6FBE2962-CA92-491C-882B-7EEF85A89E64}")]
    public class ConfigurationServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        /// <summary>
        /// Only the constructor assigns this list, because the setter is private; the order is the
        /// logging presenter first, then the WCF presenter.
        /// </summary>
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public ConfigurationServiceConfigurationNode()
        {
            DisplayName = @"Configuration Service Configuration";
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // Goes up one level from the folder holding this assembly, so an assembly in R\X gives
            // the folder R\ConfigurationService. If the assembly's folder is a drive root,
            // GetParent returns null and this line throws.
            var configurationServiceRootFolder = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, @"ConfigurationService");
            var configurationServiceLoggerConfigPath = Path.Combine(configurationServiceRootFolder, "CYRETIX.Sequoia.ConfigurationService.log4net.cfg");
            var configurationServiceConfigPath = Path.Combine(configurationServiceRootFolder, "CYRETIX.Sequoia.ConfigurationService.exe.config");

            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(configurationServiceLoggerConfigPath),
                new WcfConfigurationPresenter(configurationServiceConfigPath)
            };

            var defaultView = new FormViewDescription
                                  {
                                      DisplayName = @"Configuration Service",
                                      ControlType = typeof(PanelHostView)
                                  };
            ViewDescriptions.Add(defaultView);
            // Index 0 picks the form view just added, which is the node's only view.
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

/*
 * Defines the management console scope node that holds the Business Object Service configuration
 * presenters. One presenter edits the service's log4net file and the other edits its exe.config.
 * Both file paths are resolved against the folder of the executing assembly. The node shows these
 * presenters through HostedPresenters and registers a single form view whose control type is
 * PanelHostView.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.BusinessObjectService.Mmc.MmcConfiguration
{
    [Serializable]
    [NodeType(Constants.BusinessObjectServerConfigurationNodeId)]
    public class BusinessObjectServerConfigurationNode : ScopeNode, IPanelHostNode
    {
        /// <summary>
        /// Set once in the constructor; the private setter keeps callers from replacing the list,
        /// though they can still add or remove entries.
        /// </summary>
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public BusinessObjectServerConfigurationNode()
        {
            DisplayName = @"Business Object Service Configuration";
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // Both configuration files are expected beside this assembly, so the snap-in must be
            // deployed into the service's folder to find them.
            var assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            const string configurationFileName = "CYRETIX.Sequoia.BusinessObjectService.exe.config";
            const string logConfigFileName = "CYRETIX.Sequoia.BusinessObjectService.log4net.cfg";

            var logConfigFileNameAndPath = Path.Combine(assemblyLocation, logConfigFileName);
            var wcfConfigFileNameAndPath = Path.Combine(assemblyLocation, configurationFileName);

            HostedPresenters = new List<IMmcHostedPresenter>
                {
                    //in order
                    new LogConfigurationPresenter(logConfigFileNameAndPath),
                    new WcfConfigurationPresenter(wcfConfigFileNameAndPath)
                };

            var boViewDescription = new FormViewDescription
            {
                DisplayName = "Business Object Server",
                ControlType = typeof(PanelHostView)
            };

            ViewDescriptions.Add(boViewDescription);
            // Index 0 is the only view added above, so it opens by default.
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

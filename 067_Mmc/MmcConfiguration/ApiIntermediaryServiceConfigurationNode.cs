/*
 * Defines the MMC scope node for the intermediary service's configuration. The node is tagged with
 * the published node-type GUID, so the snap-in can add it under the service node. Its constructor
 * finds a configuration folder next to the folder that holds this assembly. It then builds a log
 * presenter and a WCF presenter on the two files in that folder. Last, it registers a single form
 * view backed by PanelHostView as the node's default view.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Configuration;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using System.IO;
using System.Reflection;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Configuration.MmcConfiguration
{
    [Serializable]
    [NodeType(Constants.ApiIntermediaryServiceConfigurationNodeId)]
    public class ApiIntermediaryServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        #region IPanelHostNode Members

        /// <summary>
        /// Filled once in the constructor; the private setter keeps callers from replacing the
        /// list, though they can still change its contents.
        /// </summary>
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        #endregion

        public ApiIntermediaryServiceConfigurationNode()
        {
            this.DisplayName = Constants.ApiIntermediaryServiceRootNodeDisplayName;
            this.ImageIndex = 0;
            this.SelectedImageIndex = 0;

            // Takes the assembly's folder, goes up one level and appends ApiIntermediary; for
            // example, an assembly in Root\Bin gives Root\ApiIntermediary.
            string baseConfigurationFolder = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, "ApiIntermediary");

            // Build qualified configuration file names.
            string loggerConfigFileName = Path.Combine(baseConfigurationFolder, "CYRETIX.Sequoia.Api.IntermediaryService.log4net.cfg");
            string wcfConfigFileName = Path.Combine(baseConfigurationFolder, "CYRETIX.Sequoia.Api.IntermediaryService.exe.config");

            // Each presenter gets the absolute path of the file it edits: the log presenter gets
            // the log4net file, and the WCF presenter gets the executable's .config file.
            HostedPresenters = new List<IMmcHostedPresenter>()
                                   {
                                       new LogConfigurationPresenter(loggerConfigFileName),
                                       new WcfConfigurationPresenter(wcfConfigFileName)
                                   };

            // Because ControlType is PanelHostView, MMC builds that control type when it shows
            // this view.
            FormViewDescription serviceConfigurationViewDescription = new FormViewDescription
                                                                          {
                                                                              DisplayName = "Api Intermediary Service",
                                                                              ControlType = typeof(PanelHostView)
                                                                          };

            // The first view added is the one displayed when this node is selected.
            ViewDescriptions.Add(serviceConfigurationViewDescription);
            // Index 0 points to the only view description added above.
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

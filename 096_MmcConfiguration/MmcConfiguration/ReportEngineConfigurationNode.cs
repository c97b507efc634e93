/*
 * Defines the MMC scope node for report engine configuration and fills it with four configuration
 * presenters, backed by one default form view. The constructor sets the node's caption and icon
 * and resolves the engine and generator config file paths through PathHelper. It then builds a log
 * presenter and a WCF presenter for each of those two programs. Last, it registers a single form
 * view whose control type is PanelHostView. The node also implements IPanelHostNode and exposes
 * the presenters through HostedPresenters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Reporting.ReportEngine.Mmc.MmcConfiguration
{
    /// <summary>
    /// The NodeType id is the same constant that the snap-in declares in PublishesNodeType.
    /// </summary>
    [Serializable]
    [NodeType(Constants.ReportEngineConfigurationNodeId)]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
        Justification = "This is a Microsoft MMC artifact.")]
    public class ReportEngineConfigurationNode : ScopeNode, IPanelHostNode
    {
        /// <summary>
        /// Assigned only in the constructor, so the list's order is the order the four presenters
        /// are created there.
        /// </summary>
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public ReportEngineConfigurationNode()
        {
            #region Node Display Properties

            DisplayName = "Report Engine Configuration";
            // Both indexes are 0, so the node shows the same image whether selected or not.
            ImageIndex = 0;
            SelectedImageIndex = 0;

            #endregion

            #region Initialize Hosted Presenters

            // All four paths are resolved once, when the node is constructed, not each time a view
            // opens.
            string logConfigFilePath = PathHelper.ResolvePath("CYRETIX.Sequoia.Reporting.ReportEngine.log4net.cfg");
            string engineExeConfigPath = PathHelper.ResolvePath("CYRETIX.Sequoia.Reporting.ReportEngine.exe.config");
            string genLogPath = PathHelper.ResolvePath("CYRETIX.Sequoia.Reporting.ReportGenerator.log4net.cfg");
            string genExeConfigPath = PathHelper.ResolvePath("CYRETIX.Sequoia.Reporting.ReportGenerator.exe.config");
                        
            // Presenters come in pairs, engine first and then generator, each pair a log presenter
            // and a WCF presenter; each gets its resolved file path and a display title.
            HostedPresenters = new List<IMmcHostedPresenter>
                              {
                                  new LogConfigurationPresenter(logConfigFilePath, "Engine Log Configuration"),
                                  new WcfConfigurationPresenter(engineExeConfigPath, "Engine WCF Configuration"),
                                  new LogConfigurationPresenter(genLogPath, "Generator Log Configuration"),
                                  new WcfConfigurationPresenter(genExeConfigPath, "Generator WCF Configuration"),
                              };

            #endregion

            #region Views

            var panelHostView = new FormViewDescription
                                    {
                                        DisplayName = "Report Engine",
                                        ControlType = typeof (PanelHostView)
                                    };
            ViewDescriptions.Add(panelHostView);
            // Index 0 is the panel host view added on the line above, the only view this
            // constructor adds.
            ViewDescriptions.DefaultIndex = 0;

            #endregion
        }
    }
}

/*
 * Builds the CRM Service scope node. The constructor places the CrmService folder next to this
 * assembly's folder and hands its log4net and .exe.config paths to the logging and WCF presenters.
 * It then registers a PanelHostView form view as the only and default view. The files themselves
 * are not touched here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Crm
{
    /// <summary>
    /// This GUID literal duplicates Constants.CrmServiceConfigurationNodeId, and the two have to
    /// stay equal.
    /// </summary>
    [Serializable]
    [NodeType(@"{415B9C38-7B9C-4D67-A6C0-134A59A2B31A}")]
    public class CrmServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }
        public CrmServiceConfigurationNode()
        {
            DisplayName = Constants.CrmServiceRootNodeDisplayName;
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // An assembly in R\X yields R\CrmService. GetParent gives null when the assembly
            // folder is a drive root, which makes this line throw.
            var crmServiceRootFolder = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, @"CrmService");
            var crmServiceLoggerConfigPath = Path.Combine(crmServiceRootFolder, "CYRETIX.Sequoia.CrmService.log4net.cfg");
            var crmServiceConfigPath = Path.Combine(crmServiceRootFolder, "CYRETIX.Sequoia.CrmService.exe.config");

            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(crmServiceLoggerConfigPath),
                new WcfConfigurationPresenter(crmServiceConfigPath)
            };

            var defaultView = new FormViewDescription
                                  {
                                      DisplayName = @"Crm Service",
                                      ControlType = typeof(PanelHostView)
                                  };
            ViewDescriptions.Add(defaultView);
            // Index 0 is the one view registered on the line above.
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

/*
 * Builds the scope node for the Cache service configuration. Its constructor resolves the
 * service's log4net and .exe.config paths relative to the folder above this assembly and gives
 * each path to its own hosted presenter. It then adds one PanelHostView form view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Cache
{
    /// <summary>
    /// This NodeType GUID must equal Constants.CacheServiceConfigurationNodeId, the type the
    /// snap-in publishes.
    /// </summary>
    [Serializable]
    [NodeType("{BFD1A7FB-2808-443E-AE56-3C0D195FE400}")]
    public class CacheServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public CacheServiceConfigurationNode()
        {
            DisplayName = "Cache Service Configuration";
            ImageIndex = 0;
            // Image index 0 points at the image the snap-in adds just before it constructs this
            // node.
            SelectedImageIndex = 0;

            // Takes the parent of the assembly's directory: for an assembly in A\B, service files
            // come from A\CacheService. GetParent returns null when the directory is a drive root.
            var mmcPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
            var servicePath = Path.Combine(mmcPath, "CacheService");
            var loggingConfigPath = Path.Combine(servicePath, "CYRETIX.Sequoia.CacheService.log4net.cfg");
            var wcfConfigPath = Path.Combine(servicePath, "CYRETIX.Sequoia.CacheService.exe.config");

            // The presenters receive only file paths; nothing here checks that the files exist.
            HostedPresenters = new List<IMmcHostedPresenter>
                                   {
                                       new LogConfigurationPresenter(loggingConfigPath),
                                       new WcfConfigurationPresenter(wcfConfigPath),
                                   };

            var view = new FormViewDescription
                           {
                               DisplayName = "Cache Service",
                               ControlType = typeof(PanelHostView)
                           };

            // add this custom view to ViewDescriptions collection
            ViewDescriptions.Add(view);

            // make the first view the default one...
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

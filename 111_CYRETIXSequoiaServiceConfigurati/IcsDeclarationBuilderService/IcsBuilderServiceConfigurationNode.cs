/*
 * Builds the scope node for ICS Declaration Builder service configuration. The constructor
 * resolves that service's log4net and .exe.config files in a folder beside this assembly's
 * directory and gives each one to a hosted presenter. It then registers a single PanelHostView
 * form view and makes it the default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.IcsDeclarationBuilderService
{
    /// <summary>
    /// This NodeType GUID must match Constants.IcsBuilderServiceConfigurationNodeId, which is the
    /// type the snap-in publishes.
    /// </summary>
    [Serializable]
    [NodeType("{150BBC30-30EC-4A79-9C0C-89065E1D3DFC}")]
    public class IcsBuilderServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public IcsBuilderServiceConfigurationNode()
        {
            DisplayName = "ICS Declaration Builder Service Configuration";
            ImageIndex = 0;
            // Index 0 is the image the snap-in adds to SmallImages right before constructing this
            // node.
            SelectedImageIndex = 0;
            
            // Takes the parent of the assembly's directory, so an assembly in A\B reads from
            // A\IcsDeclarationBuilderService. The directory must not be a drive root, where
            // GetParent returns null.
            var mmcPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
            var servicePath = Path.Combine(mmcPath, "IcsDeclarationBuilderService");
            var loggingConfigPath = Path.Combine(servicePath, "CYRETIX.Sequoia.IcsDeclarationBuilderService.log4net.cfg");
            var wcfConfigPath = Path.Combine(servicePath, "CYRETIX.Sequoia.IcsDeclarationBuilderService.exe.config");

            // The presenters get only paths, and file existence is not checked here.
            HostedPresenters = new List<IMmcHostedPresenter>
                                   {
                                       new LogConfigurationPresenter(loggingConfigPath),
                                       new WcfConfigurationPresenter(wcfConfigPath),
                                   };

            var view = new FormViewDescription
                           {
                               DisplayName = "ICS Declaration Builder Service",
                               ControlType = typeof(PanelHostView)
                           };

            // add this custom view to ViewDescriptions collection
            ViewDescriptions.Add(view);

            // make the first view the default one...
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

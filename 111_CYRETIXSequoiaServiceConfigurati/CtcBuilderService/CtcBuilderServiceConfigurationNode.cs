/*
 * Builds the scope node for CTC Builder service configuration. Its constructor locates the
 * service's log4net and .exe.config files in a sibling folder of this assembly's directory and
 * creates a logging presenter and a WCF presenter for them. It then registers one form view
 * hosting PanelHostView as the default view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CtcBuilderService
{
    /// <summary>
    /// This NodeType GUID must match Constants.CtcBuilderServiceConfigurationNodeId, which the
    /// snap-in publishes.
    /// </summary>
    [Serializable]
    [NodeType("{136DF2D5-17B0-4CF4-AE16-5EFDE6FE442F}")]
    public class CtcBuilderServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public CtcBuilderServiceConfigurationNode()
        {
            DisplayName = "CTC Builder Service Configuration";
            ImageIndex = 0;
            // Index 0 refers to the single image the snap-in adds to SmallImages before creating
            // this node.
            SelectedImageIndex = 0;

            // Moves one folder up from the assembly's directory, so an assembly in A\B yields
            // A\CtcBuilderService. The directory must not be a drive root, since GetParent returns
            // null there.
            var mmcPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
            var servicePath = Path.Combine(mmcPath, "CtcBuilderService");
            var loggingConfigPath = Path.Combine(servicePath, "CYRETIX.Sequoia.CtcBuilderService.log4net.cfg");
            var wcfConfigPath = Path.Combine(servicePath, "CYRETIX.Sequoia.CtcBuilderService.exe.config");

            // The presenters are built once here from fixed paths.
            HostedPresenters = new List<IMmcHostedPresenter>
                                   {
                                       new LogConfigurationPresenter(loggingConfigPath),
                                       new WcfConfigurationPresenter(wcfConfigPath),
                                   };

            var view = new FormViewDescription
                           {
                               DisplayName = "CTC Builder Service",
                               ControlType = typeof(PanelHostView)
                           };

            // add this custom view to ViewDescriptions collection
            ViewDescriptions.Add(view);

            // make the first view the default one...
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

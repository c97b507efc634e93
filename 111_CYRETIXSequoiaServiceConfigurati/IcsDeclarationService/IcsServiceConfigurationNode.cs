/*
 * Builds the scope node for ICS Declaration Service configuration. Its constructor locates the
 * service's log4net and .exe.config files in a folder beside this assembly's directory and gives
 * each file to a hosted presenter. It then registers one default form view that hosts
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

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.IcsDeclarationService
{
    /// <summary>
    /// This GUID must equal the literal that IcsServiceConfigurationSnapIn passes to
    /// PublishesNodeType.
    /// </summary>
    [Serializable]
    [NodeType("{04DA15EE-AC12-4BB6-9A9E-1856D50C2FC1}")]
    public class IcsServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public IcsServiceConfigurationNode()
        {
            DisplayName = "ICS Declaration Service Configuration";
            ImageIndex = 0;
            // Index 0 is the image the snap-in adds just before it creates this node.
            SelectedImageIndex = 0;

            // Steps up from the assembly's folder, so an assembly in A\B reads from
            // A\IcsDeclarationService. A drive-root directory makes GetParent return null.
            var mmcPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
            var servicePath = Path.Combine(mmcPath, "IcsDeclarationService");
            var loggingConfigPath = Path.Combine(servicePath, "CYRETIX.Sequoia.IcsDeclarationService.log4net.cfg");
            var wcfConfigPath = Path.Combine(servicePath, "CYRETIX.Sequoia.IcsDeclarationService.exe.config");

            // The presenters receive only the two paths; neither file is checked for existence
            // here.
            HostedPresenters = new List<IMmcHostedPresenter>
                                   {
                                       new LogConfigurationPresenter(loggingConfigPath),
                                       new WcfConfigurationPresenter(wcfConfigPath),
                                   };

            var view = new FormViewDescription
                           {
                               DisplayName = "ICS Declaration Service",
                               ControlType = typeof(PanelHostView)
                           };

            // add this custom view to ViewDescriptions collection
            ViewDescriptions.Add(view);

            // make the first view the default one...
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}

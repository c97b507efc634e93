// <summary>Definition of the NctsServiceConfigurationNode class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Ncts
{
    using System;
    using System.Collections.Generic;
    using Microsoft.ManagementConsole;
    using System.Windows.Forms;
    using System.Reflection;
    using System.IO;
    using CYRETIX.Sequoia.Configuration.PanelHost;
    using CYRETIX.Sequoia.Configuration.WcfConfiguration;
    using CYRETIX.Sequoia.Configuration.LoggingConfiguration;

    /// <summary>
    /// Configuration for the Sequoia Ncts Service
    /// </summary>
    [Serializable]
    [NodeType(Constants.NctsServiceConfigurationNodeId)]
    public class NctsServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public NctsServiceConfigurationNode()
        {
            // Sets the text shown for this node in the console scope tree.
            this.DisplayName = Constants.NctsServiceRootNodeDisplayName;
            // Image indexes point into the snap-in's image list.
            this.ImageIndex = 0;
            // Selected and unselected states share index 0, so the icon stays the same when the
            // node is picked.
            this.SelectedImageIndex = 0;

            // Takes the folder holding this assembly, steps up one level, and appends NctsService;
            // e.g. an assembly in C:\App\Mmc gives C:\App\NctsService.
            string serviceFolder = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, "NctsService");

            // Both config paths are built only from serviceFolder and fixed file names; nothing
            // here checks that the files exist.
            string logConfigFullName = Path.Combine(serviceFolder, "CYRETIX.Sequoia.NctsService.log4net.cfg");
            string wcfConfigFullName = Path.Combine(serviceFolder, "CYRETIX.Sequoia.NctsService.exe.config");

            // Two presenters are created, logging first and then WCF, each given the full path of
            // its own config file.
            this.HostedPresenters = new List<IMmcHostedPresenter>() 
                { 
                    new LogConfigurationPresenter(logConfigFullName), 
                    new WcfConfigurationPresenter(wcfConfigFullName)
                };

            // The form view's control is PanelHostView, so MMC builds that control when the view
            // is shown.
            FormViewDescription view = new FormViewDescription()
            {
                DisplayName = "Ncts Service",
                ControlType = typeof(PanelHostView)
            };

            // This view is the only one this constructor adds to ViewDescriptions.
            this.ViewDescriptions.Add(view);
            // Index 0 makes the view added just above open by default when the node is selected.
            this.ViewDescriptions.DefaultIndex = 0;
        }

        /// <summary>
        /// Gets the hosted presenters.
        /// </summary>
        /// <value>
        /// The hosted presenters.
        /// </value>
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }
    }
}

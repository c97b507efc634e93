// <summary>Definition of the UserServiceConfigurationNode class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.User
{
    using System;
    using System.Collections.Generic;
    using Microsoft.ManagementConsole;
    using System.Windows.Forms;
    using System.Reflection;
    using System.IO;
    using CYRETIX.Sequoia.Configuration.PanelHost;
    using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
    using CYRETIX.Sequoia.Configuration.WcfConfiguration;

    /// <summary>
    /// Configuration for the Sequoia User Service
    /// </summary>
    [Serializable]
    [NodeType(Constants.UserServiceConfigurationNodeId)]
    public class UserServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public UserServiceConfigurationNode()
        {
            // Node caption shown in the MMC scope tree.
            this.DisplayName = Constants.UserServiceRootNodeDisplayName;
            // Points the node icon at image 0 of the snap-in's image list.
            this.ImageIndex = 0;
            // Same index as above, so selection does not swap the icon.
            this.SelectedImageIndex = 0;

            // Moves up one folder from the assembly's location and appends UserService; e.g.
            // C:\App\Mmc\X.dll yields C:\App\UserService.
            string serviceFolder = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, "UserService");

            // Both paths are derived only from serviceFolder and fixed names, and their existence
            // is not checked here.
            string logConfigFullName = Path.Combine(serviceFolder, "CYRETIX.Sequoia.UserService.log4net.cfg");
            string wcfConfigFullName = Path.Combine(serviceFolder, "CYRETIX.Sequoia.UserService.exe.config");

            // The logging presenter comes before the WCF presenter; each receives the absolute
            // path of one config file.
            this.HostedPresenters = new List<IMmcHostedPresenter>() 
                { 
                    new LogConfigurationPresenter(logConfigFullName), 
                    new WcfConfigurationPresenter(wcfConfigFullName)
                };

            // MMC instantiates PanelHostView from this type when it displays the form view.
            FormViewDescription view = new FormViewDescription()
            {
                DisplayName = "User Service",
                ControlType = typeof(PanelHostView)
            };

            // This node adds just a single view description.
            this.ViewDescriptions.Add(view);
            // Index 0 makes the view added above the one shown by default.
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

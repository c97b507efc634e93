/*
 * Adds a QUANEBEX Service entry under the shared service configuration node. OnInitialize acts
 * only when the primary node has the shared node type; it then adds the image, appends a
 * QuanebexServiceConfigurationNode and hooks an unhandled exception logger. The node's constructor
 * locates the log4net and exe.config files in a QuanebexService folder next to the snap-in's
 * folder and wraps them in logging and WCF presenters. It shows them in one PanelHostView form
 * view.
 */
using System;
using System.Collections.Generic;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using CYRETIX.Sequoia.ServiceConfiguration.Mmc.Properties;

using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using System.Security.Permissions;
using System.IO;
using System.Reflection;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Quanebex
{
    /// <summary>
    /// The NodeType GUID comes from Constants, the same constant that is passed to
    /// PublishesNodeType on the snap-in.
    /// </summary>
    [Serializable]
    [NodeType(CYRETIX.Sequoia.ServiceConfiguration.Mmc.Quanebex.Constants.QuanebexServiceConfigurationNodeId)]
    public class QuanebexServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public QuanebexServiceConfigurationNode()
        {
            DisplayName = CYRETIX.Sequoia.ServiceConfiguration.Mmc.Quanebex.Constants.QuanebexServiceRootNodeDisplayName;

            ImageIndex = 0;
            SelectedImageIndex = 0;

            // QuanebexService is looked up in the parent of the assembly folder; with the DLL in
            // D:\Apps\Console, the folder is D:\Apps\QuanebexService.
            var quanebexServicePath = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, "QuanebexService");

            var log4NetConfigurationFilePath = Path.Combine(quanebexServicePath, "CYRETIX.Sequoia.QuanebexService.log4net.cfg");
            var configurationFilePath = Path.Combine(quanebexServicePath, "CYRETIX.Sequoia.QuanebexService.exe.config");

            // Each presenter receives only the path of the file it handles; the list is set once,
            // through the private setter.
            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(log4NetConfigurationFilePath),
                new WcfConfigurationPresenter(configurationFilePath)
            };

            var formViewDescriptionNodeConfigurationView = new FormViewDescription
            {
                DisplayName = "Quanebex Service",
                ControlType = typeof(PanelHostView)
            };

            this.ViewDescriptions.Add(formViewDescriptionNodeConfigurationView);
            // The single form view, at index 0, is made the default.
            this.ViewDescriptions.DefaultIndex = 0;
        }
    }

    /// <summary>
    /// The literal GUID equals Constants.QuanebexServiceRootNodeId; the display strings come from
    /// the same class.
    /// </summary>
    [SnapInSettings("{60410A53-F0FB-4C97-966B-B04C234D5E1B}",
        DisplayName = CYRETIX.Sequoia.ServiceConfiguration.Mmc.Quanebex.Constants.QuanebexServiceRootNodeDisplayName,
        Description = CYRETIX.Sequoia.ServiceConfiguration.Mmc.Quanebex.Constants.QuanebexServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
    [ExtendsNodeType(CYRETIX.Sequoia.ServiceConfiguration.Mmc.Quanebex.Constants.ServiceConfigurationNodeId)]
    [PublishesNodeType(CYRETIX.Sequoia.ServiceConfiguration.Mmc.Quanebex.Constants.QuanebexServiceConfigurationNodeId)]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class QuanebexConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // Only the shared service configuration node receives the child; any other primary
            // node leaves the snap-in idle.
            if (this.PrimaryNode.NodeType != new Guid(CYRETIX.Sequoia.ServiceConfiguration.Mmc.Quanebex.Constants.ServiceConfigurationNodeId))
            {
                return;
            }

            this.SmallImages.Add(Resources.ServerExecute);
            this.PrimaryNode.Children.Add(new QuanebexServiceConfigurationNode());

            // Each instance that passes the check adds its own handler to the whole AppDomain.
            AppDomain.CurrentDomain.UnhandledException += this.CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logs at ExceptionCritical priority, naming this assembly's path in the message.
            Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location), (Exception)e.ExceptionObject, Priority.ExceptionCritical);
        }
    }
}

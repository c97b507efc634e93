/*
 * Adds a Service Monitor entry under the shared service configuration node and provides its
 * installer. On a primary node of that type, OnInitialize adds the image, appends a
 * ServiceMonitorConfigurationNode and attaches an unhandled exception logger. The node points
 * logging and WCF presenters at config files in a ServiceMonitor folder beside the snap-in's
 * folder and shows them in one PanelHostView form view. The installer carries RunInstaller(true)
 * and disposes its designer container.
 */
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using CYRETIX.Sequoia.ServiceConfiguration.Mmc.Properties;

using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using System.Security.Permissions;
using System.IO;
using System.Reflection;
using System;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Configuration.Install;
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.ServiceMonitor
{
    /// <summary>
    /// The settings, extension and publication GUIDs all come from the ServiceMonitor Constants
    /// class, and the attribute names are written fully qualified.
    /// </summary>
    [Microsoft.ManagementConsole.SnapInSettings("{EF29053B-4F7A-4C47-A86F-3B17BBFEAD4B}",
        DisplayName = CYRETIX.Sequoia.ServiceConfiguration.Mmc.ServiceMonitor.Constants.ServiceMonitorServiceRootNodeDisplayName,
        Description = CYRETIX.Sequoia.ServiceConfiguration.Mmc.ServiceMonitor.Constants.ServiceMonitorServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
    [Microsoft.ManagementConsole.Advanced.ExtendsNodeType(CYRETIX.Sequoia.ServiceConfiguration.Mmc.ServiceMonitor.Constants.ServiceConfigurationNodeId)]
    [Microsoft.ManagementConsole.PublishesNodeType(CYRETIX.Sequoia.ServiceConfiguration.Mmc.ServiceMonitor.Constants.ServiceMonitorServiceConfigurationNodeId)]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class ServiceMonitorConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // Returns before any setup, including the exception handler, when the primary node is
            // not the shared service configuration node.
            if (this.PrimaryNode.NodeType != new Guid(CYRETIX.Sequoia.ServiceConfiguration.Mmc.ServiceMonitor.Constants.ServiceConfigurationNodeId))
            {
                return;
            }

            this.SmallImages.Add(Resources.ServerExecute);
            // The node class is declared further down this file; declaration order does not matter
            // in C#.
            this.PrimaryNode.Children.Add(new ServiceMonitorConfigurationNode());

            // Every snap-in of this kind that initializes adds its own handler, so one failure can
            // be logged several times.
            AppDomain.CurrentDomain.UnhandledException += this.CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logs at ExceptionCritical priority, naming this assembly's path in the message.
            Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location), (Exception)e.ExceptionObject, Priority.ExceptionCritical);
        }
    }

    [RunInstaller(true)]
    public class ServiceMonitorConfigurationInstaller : SnapInInstaller
    {
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Skips disposal when InitializeComponent has not created the container; base.Dispose
            // runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

    /// <summary>
    /// Serializable and NodeType mark this scope node with a literal GUID that equals
    /// ServiceMonitorServiceConfigurationNodeId.
    /// </summary>
    [Serializable]
    [NodeType("{C3D42D44-9900-4A2D-9FF4-003B1AB67D72}")]
    public class ServiceMonitorConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public ServiceMonitorConfigurationNode()
        {
            DisplayName = CYRETIX.Sequoia.ServiceConfiguration.Mmc.ServiceMonitor.Constants.ServiceMonitorServiceRootNodeDisplayName;

            ImageIndex = 0;
            SelectedImageIndex = 0;

            // The folder name is ServiceMonitor, without a Service suffix, and the file names
            // follow it; for D:\Apps\Console\snapin.dll this gives D:\Apps\ServiceMonitor.
            var serviceMonitorPath = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, "ServiceMonitor");

            var log4NetConfigurationFilePath = Path.Combine(serviceMonitorPath, "CYRETIX.Sequoia.ServiceMonitor.log4net.cfg");
            var configurationFilePath = Path.Combine(serviceMonitorPath, "CYRETIX.Sequoia.ServiceMonitor.exe.config");

            // Set once per node; the private setter keeps the list reference fixed.
            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(log4NetConfigurationFilePath),
                new WcfConfigurationPresenter(configurationFilePath)
            };

            var formViewDescriptionNodeConfigurationView = new FormViewDescription
            {
                DisplayName = "Service Monitor",
                ControlType = typeof(PanelHostView)
            };

            this.ViewDescriptions.Add(formViewDescriptionNodeConfigurationView);
            // Default index 0 is the form view just added, which is the only view.
            this.ViewDescriptions.DefaultIndex = 0;
        }
    }
}

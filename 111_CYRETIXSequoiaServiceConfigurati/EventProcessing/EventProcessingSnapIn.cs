/*
 * Adds an Event Processing Service entry beneath the shared service configuration node of the
 * management console. The snap-in extends that node's type and, in OnInitialize, appends one scope
 * node. That node's constructor finds the service's log4net and exe.config files in an
 * EventProcessingService folder beside the snap-in's own folder. The node holds a logging
 * presenter and a WCF presenter over those files, exposed through IPanelHostNode, and offers one
 * form view hosting PanelHostView.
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

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.EventProcessing
{
    /// <summary>
    /// NodeType gives this scope node the GUID that the snap-in publishes, so other extensions can
    /// attach to nodes of this type.
    /// </summary>
    [Serializable]
    [NodeType(CYRETIX.Sequoia.ServiceConfiguration.Mmc.EventProcessing.Constants.EventProcessingServiceConfigurationNodeId)]
    public class EventProcessingServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public EventProcessingServiceConfigurationNode()
        {
            DisplayName = CYRETIX.Sequoia.ServiceConfiguration.Mmc.EventProcessing.Constants.EventProcessingServiceRootNodeDisplayName;

            ImageIndex = 0;
            SelectedImageIndex = 0;

            // Goes up one level from the assembly folder: for D:\Apps\Console\snapin.dll,
            // GetDirectoryName gives D:\Apps\Console, GetParent gives D:\Apps, and the result is
            // D:\Apps\EventProcessingService.
            var eventProcessingServicePath = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, "EventProcessingService");

            var log4NetConfigurationFilePath = Path.Combine(eventProcessingServicePath, "CYRETIX.Sequoia.EventProcessingService.log4net.cfg");
            var configurationFilePath = Path.Combine(eventProcessingServicePath, "CYRETIX.Sequoia.EventProcessingService.exe.config");

            // The presenters are created once per node and are not replaced afterwards, since the
            // setter is private; each one receives the path of the file it handles.
            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(log4NetConfigurationFilePath),
                new WcfConfigurationPresenter(configurationFilePath)
            };

            var formViewDescriptionNodeConfigurationView = new FormViewDescription
            {
                DisplayName = "EventProcessing Service",
                ControlType = typeof(PanelHostView)
            };

            this.ViewDescriptions.Add(formViewDescriptionNodeConfigurationView);
            // The form view is the only view added, so index 0 makes it the one shown when the
            // node is selected.
            this.ViewDescriptions.DefaultIndex = 0;
        }
    }

    [SnapInSettings("{E4C8295F-1DBC-47CA-B340-2E01464C36A7}",
        DisplayName = CYRETIX.Sequoia.ServiceConfiguration.Mmc.EventProcessing.Constants.EventProcessingServiceRootNodeDisplayName,
        Description = CYRETIX.Sequoia.ServiceConfiguration.Mmc.EventProcessing.Constants.EventProcessingServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
    [ExtendsNodeType(CYRETIX.Sequoia.ServiceConfiguration.Mmc.EventProcessing.Constants.ServiceConfigurationNodeId)]
    [PublishesNodeType(CYRETIX.Sequoia.ServiceConfiguration.Mmc.EventProcessing.Constants.EventProcessingServiceConfigurationNodeId)]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class EventProcessingConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // The extension can be initialized for a node of another type; in that case it adds
            // nothing and attaches no exception handler.
            if (this.PrimaryNode.NodeType != new Guid(CYRETIX.Sequoia.ServiceConfiguration.Mmc.EventProcessing.Constants.ServiceConfigurationNodeId))
            {
                return;
            }

            this.SmallImages.Add(Resources.ServerExecute);
            this.PrimaryNode.Children.Add(new EventProcessingServiceConfigurationNode());

            // A handler is added for each initialized snap-in instance, so with several of these
            // snap-ins loaded, one unhandled exception is logged once by each of them.
            AppDomain.CurrentDomain.UnhandledException += this.CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Writes the exception at ExceptionCritical priority with this assembly's location in
            // the message, so the log shows which snap-in DLL reported it.
            Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location), (Exception)e.ExceptionObject, Priority.ExceptionCritical);
        }
    }
}

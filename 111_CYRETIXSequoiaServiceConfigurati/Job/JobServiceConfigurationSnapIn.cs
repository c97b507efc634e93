/*
 * Adds a Job Service Configuration entry under the shared service configuration node. Unlike the
 * snap-ins that read a Constants class, this one writes its GUIDs and display text as literals.
 * OnInitialize appends a JobServiceConfigurationNode. That node points a logging presenter and a
 * WCF presenter at config files in a JobService folder next to the snap-in's folder, and it shows
 * them through one PanelHostView form view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Permissions;

using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.ServiceConfiguration.Mmc.Properties;

using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Job
{
    /// <summary>
    /// The NodeType GUID is the same one that the snap-in below publishes.
    /// </summary>
    [Serializable]
    [NodeType("{B6C7C1CE-0EE1-401F-9E5C-4688C7644BE0}")]
    public class JobServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public JobServiceConfigurationNode()
        {
            DisplayName = "Job Service Configuration";

            ImageIndex = 0;
            SelectedImageIndex = 0;

            // Resolves to the JobService folder in the parent of the assembly's folder; a DLL in
            // D:\Apps\Console gives D:\Apps\JobService.
            var jobServicePath = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, "JobService");

            var log4NetConfigurationFilePath = Path.Combine(jobServicePath, "CYRETIX.Sequoia.JobService.log4net.cfg");
            var configurationFilePath = Path.Combine(jobServicePath, "CYRETIX.Sequoia.JobService.exe.config");

            // Built once here; the private setter keeps the list reference fixed after
            // construction.
            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(log4NetConfigurationFilePath),
                new WcfConfigurationPresenter(configurationFilePath)
            };

            var formViewDescriptionNodeConfigurationView = new FormViewDescription
            {
                DisplayName = "Job Service",
                ControlType = typeof(PanelHostView)
            };

            this.ViewDescriptions.Add(formViewDescriptionNodeConfigurationView);
            // Index 0 refers to the single form view just added.
            this.ViewDescriptions.DefaultIndex = 0;
        }
    }

    [SnapInSettings("{A712676A-110B-42DF-BCA8-0BB30D9B42E4}",
        DisplayName = "Job Service Configuration",
        Description = "Configure the Sequoia Job Service.",
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
    [ExtendsNodeType("{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}")]
    [PublishesNodeType("{B6C7C1CE-0EE1-401F-9E5C-4688C7644BE0}")]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class JobConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // Returns without adding a child or hooking the exception handler when the primary
            // node is of any other type.
            if (this.PrimaryNode.NodeType != new Guid("{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}"))
            {
                return;
            }

            this.SmallImages.Add(Resources.ServerExecute);
            this.PrimaryNode.Children.Add(new JobServiceConfigurationNode());

            AppDomain.CurrentDomain.UnhandledException += this.CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logs each unhandled exception in the AppDomain at ExceptionCritical priority, tagged
            // with this assembly's path.
            Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location), (Exception)e.ExceptionObject, Priority.ExceptionCritical);
        }
    }
}

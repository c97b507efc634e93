/*
 * Adds a Job Costing Service entry under the shared service configuration node. The nested
 * CustomsWarehousingConfigurationSnapIn checks in OnInitialize that its primary node is that
 * shared node, then appends a JobCostingServiceConfigurationNode. The node's constructor resolves
 * the JobCostingService folder beside this assembly's folder and builds logging and WCF presenters
 * over the folder's two config files. The node shows them in a single PanelHostView form view.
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
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.JobCosting
{
    public class JobCostingServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        /// <summary>
        /// Get-only auto-property, so it can be assigned only in the constructor below, and the
        /// list reference stays fixed afterwards.
        /// </summary>
        public List<IMmcHostedPresenter> HostedPresenters { get; }

        public JobCostingServiceConfigurationNode()
        {
            DisplayName = CYRETIX.Sequoia.ServiceConfiguration.Mmc.JobCosting.Constants.JobCostingServiceRootNodeDisplayName;

            ImageIndex = 0;
            SelectedImageIndex = 0;

            // For an assembly at D:\Apps\Console\snapin.dll this yields D:\Apps\JobCostingService:
            // the folder name is joined to the parent of the assembly's folder.
            var jobCostingServicePath = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, "JobCostingService");

            var log4NetConfigurationFilePath = Path.Combine(jobCostingServicePath, "CYRETIX.Sequoia.JobCostingService.log4net.cfg");
            var configurationFilePath = Path.Combine(jobCostingServicePath, "CYRETIX.Sequoia.JobCostingService.exe.config");

            // Logging presenter first, then the WCF presenter, each bound to one of the file paths
            // built above.
            HostedPresenters = new List<IMmcHostedPresenter>
            {
                new LogConfigurationPresenter(log4NetConfigurationFilePath),
                new WcfConfigurationPresenter(configurationFilePath)
            };

            var formViewDescriptionNodeConfigurationView = new FormViewDescription
            {
                DisplayName = "Job Costing Service",
                ControlType = typeof(PanelHostView)
            };

            this.ViewDescriptions.Add(formViewDescriptionNodeConfigurationView);
            // Makes the single form view, at index 0, the default view.
            this.ViewDescriptions.DefaultIndex = 0;
        }
    }

    /// <summary>
    /// Outer class with no members of its own; the snap-in type is nested inside it, so its full
    /// type name includes this class.
    /// </summary>
    public class JobCostingServiceConfigurationSnapIn
    {
        [Microsoft.ManagementConsole.SnapInSettings("{CF43124E-D508-4134-A10E-9C41E8D2DB08}",
            DisplayName = CYRETIX.Sequoia.ServiceConfiguration.Mmc.JobCosting.Constants.JobCostingServiceRootNodeDisplayName,
            Description = CYRETIX.Sequoia.ServiceConfiguration.Mmc.JobCosting.Constants.JobCostingServiceRootNodeDisplayDescription,
            ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
        [Microsoft.ManagementConsole.Advanced.ExtendsNodeType(CYRETIX.Sequoia.ServiceConfiguration.Mmc.JobCosting.Constants.ServiceConfigurationNodeId)]
        [Microsoft.ManagementConsole.PublishesNodeType(CYRETIX.Sequoia.ServiceConfiguration.Mmc.JobCosting.Constants.JobCostingServiceConfigurationNodeId)]
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
        public class CustomsWarehousingConfigurationSnapIn : NamespaceExtension
        {
            protected override void OnInitialize()
            {
                // Skips all setup, including the exception handler, unless the primary node is the
                // shared service configuration node.
                if (this.PrimaryNode.NodeType != new Guid(CYRETIX.Sequoia.ServiceConfiguration.Mmc.JobCosting.Constants.ServiceConfigurationNodeId))
                {
                    return;
                }

                this.SmallImages.Add(Resources.ServerExecute);
                this.PrimaryNode.Children.Add(new JobCostingServiceConfigurationNode());

                // The handler is attached after the child node is created, so if the node
                // constructor throws, no handler is attached.
                AppDomain.CurrentDomain.UnhandledException += this.CurrentDomainUnhandledException;
            }

            private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
            {
                Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location), (Exception)e.ExceptionObject, Priority.ExceptionCritical);
            }
        }
    }
}

/*
 * Adds a Lookup Service entry under the shared service configuration node. When OnInitialize runs
 * for a primary node of that type, it loads the small image, appends a
 * LookupServiceConfigurationNode and attaches a process-wide unhandled exception logger. The node
 * builds logging and WCF presenters over the config files in the LookupService folder, which sits
 * beside the snap-in's own folder. It offers them through a single PanelHostView form view.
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

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Lookup
{
	/// <summary>
	/// NodeType uses the same GUID as Constants.LookupServiceConfigurationNodeId, written as a
	/// literal, which matches the type the snap-in publishes.
	/// </summary>
	[Serializable]
	[NodeType("{E187853B-6F9E-4280-9051-B38DDE7BD2D1}")]
	public class LookupServiceConfigurationNode : ScopeNode, IPanelHostNode
	{
		public List<IMmcHostedPresenter> HostedPresenters { get; private set; }
		
		public LookupServiceConfigurationNode()
		{
		    DisplayName = CYRETIX.Sequoia.ServiceConfiguration.Mmc.Lookup.Constants.LookupServiceRootNodeDisplayName;

			ImageIndex = 0;
			SelectedImageIndex = 0;
            
            // Joins LookupService to the parent of the assembly folder, so
            // D:\Apps\Console\snapin.dll leads to D:\Apps\LookupService.
            var lookupServicePath = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, "LookupService");

            var log4NetConfigurationFilePath = Path.Combine(lookupServicePath, "CYRETIX.Sequoia.LookupService.log4net.cfg");
            var configurationFilePath = Path.Combine(lookupServicePath, "CYRETIX.Sequoia.LookupService.exe.config");

            // Built once here; the private setter keeps callers from swapping in another list.
            HostedPresenters = new List<IMmcHostedPresenter>
			{
                new LogConfigurationPresenter(log4NetConfigurationFilePath),
				new WcfConfigurationPresenter(configurationFilePath)
			};

			// Same view setup as the other nodes, written as separate assignments: one form view
			// hosting PanelHostView, made the default at index 0.
			FormViewDescription formViewDescriptionNodeConfigurationView = new FormViewDescription();
			formViewDescriptionNodeConfigurationView.DisplayName = "Lookup Service";
			formViewDescriptionNodeConfigurationView.ControlType = typeof(PanelHostView);
			ViewDescriptions.Add(formViewDescriptionNodeConfigurationView);
			ViewDescriptions.DefaultIndex = 0;
		}
	}

    [SnapInSettings("{872CCE21-24BA-4ED3-A793-56BF5E77BBD2}",
        DisplayName = CYRETIX.Sequoia.ServiceConfiguration.Mmc.Lookup.Constants.LookupServiceRootNodeDisplayName,
        Description = CYRETIX.Sequoia.ServiceConfiguration.Mmc.Lookup.Constants.LookupServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
    [ExtendsNodeType(CYRETIX.Sequoia.ServiceConfiguration.Mmc.Lookup.Constants.ServiceConfigurationNodeId)]
    [PublishesNodeType(CYRETIX.Sequoia.ServiceConfiguration.Mmc.Lookup.Constants.LookupServiceConfigurationNodeId)]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class LookupConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            if (this.PrimaryNode.NodeType != new Guid(CYRETIX.Sequoia.ServiceConfiguration.Mmc.Lookup.Constants.ServiceConfigurationNodeId))
            {
                return;
            }

            // SmallImages receives exactly one image here, so the node's ImageIndex of 0 refers to
            // it.
            this.SmallImages.Add(Resources.ServerExecute);
            this.PrimaryNode.Children.Add(new LookupServiceConfigurationNode());

            AppDomain.CurrentDomain.UnhandledException += this.CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logs at ExceptionCritical priority with this assembly's location in the message.
            Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location), (Exception)e.ExceptionObject, Priority.ExceptionCritical);
        }
    }
}

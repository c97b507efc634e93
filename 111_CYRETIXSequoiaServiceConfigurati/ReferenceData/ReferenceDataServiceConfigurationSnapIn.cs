// <summary>Definition of the ReferenceDataServiceConfigurationSnapIn class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.ReferenceData
{
    using System;
    using System.Reflection;
    using System.Security.Permissions;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;
    using CYRETIX.Sequoia.Configuration.PanelHost;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;

    /// <summary>
    /// SnapIn to manage Sequoia Reference Data Service Configuration
    /// </summary>
    [SnapInSettings("{8C98A909-D57E-4990-B345-7765C4BC822D}",
    DisplayName = Constants.ReferenceDataServiceRootNodeDisplayName,
    Description = Constants.ReferenceDataServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]
    [PublishesNodeType(Constants.ReferenceDataServiceConfigurationNodeId)]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class ReferenceDataConfigurationSnapIn : NamespaceExtension
    {
        /// <summary>
        /// OnInitialize
        /// </summary>
        protected override void OnInitialize()
        {
            if (this.PrimaryNode.NodeType != new Guid(Mmc.Constants.ServiceConfigurationNodeId))
            {
                return;
            }

            this.SmallImages.Add(Resources.ServerExecute);
            this.PrimaryNode.Children.Add(new ReferenceDataServiceConfigurationNode());
             
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
        }

        /// <summary>
        /// Handles the CurrentDomainUnhandledException event of the CurrentDomain control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.UnhandledExceptionEventArgs" /> instance containing the event data.</param>
        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.WriteErrorEntry(
                string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location),
                (Exception)e.ExceptionObject,
                Priority.High);
        }
    }
}

// <summary>Definition of the TransportationServiceConfigurationSnapIn class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Transportation
{
    using System;
    using System.Reflection;
    using System.Security.Permissions;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;

    /// <summary>
    /// SnapIn to manage Sequoia Transportation Service Configuration
    /// </summary>
    [SnapInSettings("{C840E654-F3BA-4F3D-A612-7787742D123F}",
    DisplayName = Constants.TransportationServiceRootNodeDisplayName,
    Description = Constants.TransportationServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]
    [PublishesNodeType(Constants.TransportationServiceConfigurationNodeId)]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class TransportationConfigurationSnapIn : NamespaceExtension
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
            this.PrimaryNode.Children.Add(new TransportationServiceConfigurationNode());
             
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

// <summary>Definition of the ShipmentServiceConfigurationSnapIn class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Shipment
{
    using System;
    using System.Reflection;
    using System.Security.Permissions;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;

    /// <summary>
    /// SnapIn to manage Sequoia Shipment Service Configuration
    /// </summary>
    [SnapInSettings("{5CD643F1-3263-4543-85C8-FF66E2C8E3D4}",
    DisplayName = Constants.ShipmentServiceRootNodeDisplayName,
    Description = Constants.ShipmentServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]
    [PublishesNodeType(Constants.ShipmentServiceConfigurationNodeId)]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class ShipmentConfigurationSnapIn : NamespaceExtension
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
            this.PrimaryNode.Children.Add(new ShipmentServiceConfigurationNode());
             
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

// <summary>Definition of the UserServiceConfigurationSnapIn class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.User
{
    using System;
    using System.Reflection;
    using System.Security.Permissions;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;

    /// <summary>
    /// SnapIn to manage Sequoia User Service Configuration
    /// </summary>
    [SnapInSettings("{95D15194-9A08-46FD-8FAB-5F6F4B8D896E}",
    DisplayName = Constants.UserServiceRootNodeDisplayName,
    Description = Constants.UserServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]
    [PublishesNodeType(Constants.UserServiceConfigurationNodeId)]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class UserConfigurationSnapIn : NamespaceExtension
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
            this.PrimaryNode.Children.Add(new UserServiceConfigurationNode());
             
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

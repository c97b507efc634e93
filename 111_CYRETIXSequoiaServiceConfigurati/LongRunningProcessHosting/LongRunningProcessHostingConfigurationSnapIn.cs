/*
 * Registers the long running process hosting service node under the shared service configuration
 * node of the console. On initialization it checks that the extended node has the expected type,
 * then adds the image the child uses and attaches the child node. It also logs any unhandled
 * exception in the application domain together with the assembly's path.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.LongRunningProcessHosting
{
    using System;
    using System.Reflection;
    using System.Security.Permissions;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;

    /// <summary>
    /// The ControlAppDomain demand matches the permission needed to subscribe to
    /// AppDomain.UnhandledException, which OnInitialize does.
    /// </summary>
    [SnapInSettings("{1DE5AD64-8E25-4A52-9171-13E07D9CCA28}",
        DisplayName = Constants.LongRunningProcessHostingServiceRootNodeDisplayName,
        Description = Constants.LongRunningProcessHostingServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]

    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]

    [PublishesNodeType(Constants.LongRunningProcessHostingServiceConfigurationNodeId)]

    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class LongRunningProcessHostingConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // A mismatched primary node type ends initialization with no image, child or handler
            // added.
            if (PrimaryNode.NodeType != new Guid(Constants.ServiceConfigurationNodeId))
            {
                return;
            }
            SmallImages.Add(Resources.ServerExecute);
            PrimaryNode.Children.Add(new LongRunningProcessHostingServiceConfigurationNode());
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]",
                Assembly.GetExecutingAssembly().Location),
                (Exception)e.ExceptionObject,
                Priority.High);
        }
    }
}

/*
 * Plugs a list service configuration node into the console beneath the shared service
 * configuration node. OnInitialize runs once the extension is loaded. It checks the primary node's
 * type, registers the image the child uses, adds the child node and subscribes a logger for
 * exceptions that nothing else catches.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.List
{
    using System;
    using System.Reflection;
    using System.Security.Permissions;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;

    [SnapInSettings("{F8116ED0-AF7E-4E96-8A45-624F442BBF81}",
        DisplayName = Constants.ListServiceRootNodeDisplayName,
        Description = Constants.ListServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]

    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]

    [PublishesNodeType(Constants.ListServiceConfigurationNodeId)]

    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class ListConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // Only the node type listed in ExtendsNodeType passes this check. For any other
            // primary node the method returns before changing anything.
            if (PrimaryNode.NodeType != new Guid(Constants.ServiceConfigurationNodeId))
            {
                return;
            }
            SmallImages.Add(Resources.ServerExecute);

            PrimaryNode.Children.Add(new ListServiceConfigurationNode());

            // The handler is attached to the whole application domain, so it also fires for
            // unhandled exceptions raised outside this snap-in.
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

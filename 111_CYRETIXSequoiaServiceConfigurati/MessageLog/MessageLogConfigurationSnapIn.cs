/*
 * Extends the shared service configuration node with a message log service configuration child.
 * When the console initializes the extension, OnInitialize compares the primary node's type with
 * the extended type. It then adds the child's image, the child node itself and an
 * application-domain handler that logs unhandled exceptions at high priority.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.MessageLog
{
    using System;
    using System.Reflection;
    using System.Security.Permissions;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;

    [SnapInSettings("{0A1294DF-C785-42BA-A61F-C1BFC94B09DE}",
        DisplayName = Constants.MessageLogServiceRootNodeDisplayName,
        Description = Constants.MessageLogServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]

    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]

    [PublishesNodeType(Constants.MessageLogServiceConfigurationNodeId)]

    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class MessageLogConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // Any other primary node type stops here, so nothing is added and no handler is
            // attached.
            if (PrimaryNode.NodeType != new Guid(Constants.ServiceConfigurationNodeId))
            {
                return;
            }
            SmallImages.Add(Resources.ServerExecute);

            PrimaryNode.Children.Add(new MessageLogServiceConfigurationNode());

            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The log message names the executing assembly's file path, and the exception object
            // from the event is passed along with the entry.
            Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]",
                Assembly.GetExecutingAssembly().Location),
                (Exception)e.ExceptionObject,
                Priority.High);
        }
    }
}

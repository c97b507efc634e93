/*
 * Adds an NCTS service configuration node under the shared service configuration node, with the
 * GUIDs written directly as literals. OnInitialize checks the primary node's type, registers the
 * child's image, adds an NctsServiceConfigurationNode and subscribes a handler that records
 * unhandled exceptions in the log.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Ncts
{
    using System;
    using System.Reflection;
    using System.Security.Permissions;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;

    [SnapInSettings("{7FF93B74-1F0B-4A69-BC86-0D068EEDB6B1}",
        DisplayName = "NCTS Service Configuration",
        Description = "Configure the Sequoia NCTS Service.",
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]

    [ExtendsNodeType("{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}")]

    [PublishesNodeType("{EE3D6486-0E5C-40A5-8AB8-87D5201EBF8E}")]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class NctsConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // This literal is the same one given to ExtendsNodeType and matches
            // ServiceConfigurationNodeId in the other service folders. For any other node type,
            // initialization stops here.
            if (PrimaryNode.NodeType != new Guid("{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}"))
            {
                return;
            }
            SmallImages.Add(Resources.ServerExecute);

            PrimaryNode.Children.Add(new NctsServiceConfigurationNode());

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

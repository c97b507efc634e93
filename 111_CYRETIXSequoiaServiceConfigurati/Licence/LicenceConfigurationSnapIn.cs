/*
 * Adds a licence service configuration node as a child of the shared service configuration node in
 * the management console. When the console initializes this namespace extension, OnInitialize
 * checks the extended node's type, adds the one small image the child uses, and creates the child.
 * It then attaches a domain-wide handler that writes unhandled exceptions to the log.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Licence
{
    using System;
    using System.Reflection;
    using System.Security.Permissions;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;

    [SnapInSettings("{C0A7B469-809E-4BB2-8597-25266F260DF3}",
        DisplayName = Constants.LicenceServiceRootNodeDisplayName,
        Description = Constants.LicenceServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]

    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]

    [PublishesNodeType(Constants.LicenceServiceConfigurationNodeId)]

    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class LicenceConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // Leaving early skips the image, the child and the handler. The extension then adds
            // nothing under a node whose type is not the one named in ExtendsNodeType.
            if (PrimaryNode.NodeType != new Guid(Constants.ServiceConfigurationNodeId))
            {
                return;
            }
            SmallImages.Add(Resources.ServerExecute);

            PrimaryNode.Children.Add(new LicenceServiceConfigurationNode());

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

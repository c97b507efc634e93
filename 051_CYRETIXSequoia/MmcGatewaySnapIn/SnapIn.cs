/*
 * Entry point of the console snap-in, registered as a namespace extension for one node type. On
 * initialization it logs and hooks unhandled UI-thread exceptions. It then adds a
 * HeliosGatewayNode with its icon, but only under a primary node of that type. Thread exceptions
 * are logged with full detail, and the user sees only the message in an error dialog.
 * InstallUtilSupport lets install tooling register the snap-in.
 */
using System;
using System.Reflection;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Gateways.Helios.Mmc.Constants;
using CYRETIX.Sequoia.Gateways.Helios.Mmc.Properties;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Gateways.Helios.Mmc.MmcGatewaySnapIn
{
    [SnapInSettings("FAD39148-E1AA-4FD6-99A6-365A8ECB94AD", DisplayName = SnapInConstants.HeliosGatewayConfigurationSnapInDisplayName, Description = SnapInConstants.HeliosGatewayConfigurationSnapInDescription, ConfigurationFile = "CYRETIX.Sequoia.Gateways.Helios.exe.config")]
    [ExtendsNodeType("{2C5D4E50-1557-440A-B747-C66EFF18F527}")]
    [PublishesNodeType("88F014D5-81BB-4791-810B-37403130854F")]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class SnapIn : NamespaceExtension
    {
        /// <summary>
        /// One static logger keyed by this class's type, shared by initialization and the exception
        /// handler.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        protected override void OnInitialize()
        {
            Logger.InfoFormat("Initializing Snap-in: [{0}]", MethodBase.GetCurrentMethod().DeclaringType.FullName);

            // Hooked before the node-type check, so exceptions are still handled when no child
            // node is added.
            Application.ThreadException += ApplicationOnThreadException;

            // Same GUID as HeliosGatewayNode's NodeType attribute; any other primary node is left
            // untouched.
            if (PrimaryNode.NodeType != new Guid("{2C5D4E50-1557-440A-B747-C66EFF18F527}"))
            {
                return;
            }

            // The new node's image indexes of 0 refer to the first small image, which is this one
            // when the list was empty.
            SmallImages.Add(Resources.server_connect);
            
            PrimaryNode.Children.Add(new HeliosGatewayNode());
        }

        /// <summary>
        /// The dialog shows only the exception message, while the logger receives the whole
        /// exception.
        /// </summary>
        private void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs threadExceptionEventArgs)
        {
            var sb = new StringBuilder();
            sb.AppendLine("An unhandled thread exception has occurred. See the log file for details.");
            sb.AppendLine(string.Empty);
            sb.AppendFormat("Error Message:[{0}]", threadExceptionEventArgs.Exception.Message);
            sb.AppendLine(string.Empty);

            Logger.Error("An unhandled thread exception has occurred", threadExceptionEventArgs.Exception);

            MessageBox.Show(sb.ToString(), Resources.UnhandledThreadExceptionOccured, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// RunInstaller(true) lets installer tools discover this SnapInInstaller subclass and register
    /// the snap-in.
    /// </summary>
    [RunInstaller(true)]
    public class InstallUtilSupport : SnapInInstaller
    {
    }
}

/*
 * MMC namespace extension that adds a gateway node beneath nodes of the extended type. On
 * initialization it subscribes to Application.ThreadException, stops if the primary node has
 * another type, then registers the node image and reads DrabenixGatewaySettings. The
 * DrabenixGatewayNode is added only when reading succeeds. Unhandled UI-thread exceptions are then
 * logged with their full details and shown as a short error dialog.
 */
namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Security.Permissions;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using CYRETIX.Common.Logging;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;
    using Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;

    /// <summary>
    /// The ConfigurationFile name matches the file that DrabenixGatewayNode passes to its WCF
    /// configuration presenter.
    /// </summary>
    [SnapInSettings("{5A0AC9CD-3AE3-4DC1-864C-181C236A6F91}", 
                    DisplayName = "CYRETIX Drabenix Gateway Configuration Snap In",
                    Description = "CYRETIX Sequoia Drabenix Gateway configuration for the Sequoia Management Console",
                    ConfigurationFile = "CYRETIX.Sequoia.Gateways.Drabenix.exe.config")]
    [ExtendsNodeType("{2C5D4E50-1557-440A-B747-C66EFF18F527}")]
    [PublishesNodeType("{7A397455-D9B9-47C1-835F-500A6BA25E9E}")]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class SnapIn : NamespaceExtension
    {
        /// <summary>
        /// The logger is keyed on the SnapIn type, because GetCurrentMethod in a static initializer
        /// returns a member of this class.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This function will be called when the snapIn is loaded and initialized.
        /// </summary>
        protected override void OnInitialize()
        {
            Logger.InfoFormat("Initializing Snap-in: [{0}]", MethodBase.GetCurrentMethod().DeclaringType.FullName);

            // Subscribed before the node-type check, so the handler is active even when no gateway
            // node is added.
            Application.ThreadException += ApplicationOnThreadException;

            // This GUID must match ExtendsNodeType above; for any other primary node the extension
            // adds nothing.
            if (PrimaryNode.NodeType != new Guid("{2C5D4E50-1557-440A-B747-C66EFF18F527}"))
            {
                // If the node type is not correct for this extention, don't 
                // add our root node or any other children
                return;
            }

            // The first image added has index 0, which DrabenixGatewayNode uses for ImageIndex and
            // SelectedImageIndex.
            SmallImages.Add(Gateways.Drabenix.Common.Properties.Resources.imgGateway);

            // Load the Gateway settings.
            DrabenixGatewaySettings gatewaySettings = new DrabenixGatewaySettings();

            // When ReadSettings returns false, no node is added and no message is shown.
            if (gatewaySettings.ReadSettings())
            {
                PrimaryNode.Children.Add(new DrabenixGatewayNode(gatewaySettings));
            }
        }

        private void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs threadExceptionEventArgs)
        {
            // display the error
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("An unhandled thread exception has occurred. See the log file for details.");
            sb.AppendLine(string.Empty);

            // Only the message goes into the dialog; the full exception is passed to the log
            // below.
            sb.AppendFormat("Error Message:[{0}]", threadExceptionEventArgs.Exception.Message);
            sb.AppendLine(string.Empty);

            Logger.Error("An unhandled thread exception has occurred", threadExceptionEventArgs.Exception);
            MessageBox.Show(sb.ToString(), "An unhandled thread exception has occurred", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }
    }
}

/*
 * An MMC namespace extension that adds the MCP gateway node under the node published by the
 * controlling snap-in. On initialization it attaches a handler that reports unhandled UI-thread
 * exceptions in a message box. It then checks the extended node type, reads McpGatewaySettings
 * once, and adds the node only if the read succeeds. InstallUtilSupport lets the snap-in be
 * registered with InstallUtil.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;
using CYRETIX.Sequoia.Gateways.Mcp.Common.Properties;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn
{
    /// <summary>
    /// The ExtendsNodeType GUID must match the one checked in OnInitialize. The PublishesNodeType
    /// GUID matches the NodeType attribute on McpGatewayNode.
    /// </summary>
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    [SnapInSettings("{2A580EE2-B6A2-4091-896F-56AE489DD5FB}",
       DisplayName = "CYRETIX MCP Gateway Configuration Snap In",
       Description = "CYRETIX Sequoia MCP Gateway configuration for the Sequoia Management Console",
       ConfigurationFile = "CYRETIX.Sequoia.Gateways.Mcp.Mmc.dll.config")]
    [ExtendsNodeType("{2C5D4E50-1557-440A-B747-C66EFF18F527}")] //Our controlling snapin
    [PublishesNodeType("{71a41ed4-cb34-46b4-a062-9e7d00f49152}")]
    public class SnapIn : NamespaceExtension
    {
        /// <summary>
        /// The exception handler is attached before the node-type check, so it is in place even
        /// when initialization stops early.
        /// </summary>
        protected override void OnInitialize()
        {
            // Set up unhandled thread exception and dispatcher exception handler.
            Application.ThreadException += ApplicationOnThreadException;

            //If this snapin doesn't extend our primary node type, just exit
            if(PrimaryNode.NodeType != new Guid("{2C5D4E50-1557-440A-B747-C66EFF18F527}")) return;

            // This image is added first, so its index is 0, which McpGatewayNode uses for
            // ImageIndex and SelectedImageIndex.
            SmallImages.Add(Resources.imgGateway);

            var gatewaySettings = new McpGatewaySettings();
            // If ReadSettings returns false, no node is added and nothing is reported here.
            if (gatewaySettings.ReadSettings())
            {
                PrimaryNode.Children.Add(new McpGatewayNode(gatewaySettings));
            }
        }

        private void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs threadExceptionEventArgs)
        {
            string errorMessage = new StringBuilder()
                .AppendLine("An unhandled thread exception has occurred. See the log file for details.")
                .AppendLine(string.Empty)
                .AppendFormat("Error Message:[{0}]", threadExceptionEventArgs.Exception.Message)
                .AppendLine().ToString();

            // Only the exception's Message is shown; the stack trace is not included in the
            // dialog.
            MessageBox.Show(errorMessage,
                "An unhandled thread exception has occurred", 
                MessageBoxButtons.OK, 
                MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// RunInstaller(true) lets InstallUtil find this SnapInInstaller and register the snap-in.
    /// </summary>
    [RunInstaller(true)]
    public class InstallUtilSupport : SnapInInstaller
    {
    }
}

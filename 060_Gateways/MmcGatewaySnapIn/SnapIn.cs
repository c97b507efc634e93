/*
 * MMC namespace extension that adds the DORMELIO gateway configuration node under a parent node
 * type. OnInitialize registers a handler for unhandled UI thread exceptions, and then acts only
 * when the primary node has the extended node type. In that case it adds the gateway image and
 * loads the gateway settings. It adds a DormelioGatewayNode only if reading those settings
 * succeeds.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Security.Permissions;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration;
using CYRETIX.Sequoia.Gateways.Dormelio.Common.Properties;
using CYRETIX.Sequoia.Gateways.Dormelio.Mmc.MmcGatewaySnapIn.ApplicationSettings;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using System.Threading;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Gateways.Dormelio.Mmc.MmcGatewaySnapIn
{
    /// <summary>
    ///  SnapIn for the CYRETIX Dormelio Gateway.
    /// </summary>
    [SnapInSettings("9edb9c6e-9b55-4173-8d9b-9f3900f4ff0c", DisplayName = "CYRETIX DORMELIO Gateway Configuration Snap In", Description = "CYRETIX Sequoia DORMELIO Gateway configuration for the Sequoia Management Console", ConfigurationFile = "CYRETIX.Sequoia.Gateways.Dormelio.exe.config")]
#pragma warning disable 618,612
    [ExtendsNodeType("{2C5D4E50-1557-440A-B747-C66EFF18F527}")]
#pragma warning restore 618,612
    [PublishesNodeType("a93d0358-b736-4f87-a8aa-9f3900f541d7")]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class SnapIn : NamespaceExtension
    {
        /// <summary>
        /// One static logger is shared by all snap-in instances and named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// When overridden in a derived class, called by the parent node during its <see cref="M:Microsoft.ManagementConsole.ScopeNode.Initialize"/> method.
        /// </summary>
        protected override void OnInitialize()
        {
            Logger.InfoFormat("Initializing Snap-in: [{0}]", MethodInfo.GetCurrentMethod().DeclaringType.FullName);
            // The handler is attached before the node type check, so it is registered even when no
            // gateway node is added.
            Application.ThreadException += ApplicationOnThreadException;
            // This GUID matches the ExtendsNodeType attribute. Primary nodes of any other type get
            // no gateway child.
            if (PrimaryNode.NodeType != new Guid("{2C5D4E50-1557-440A-B747-C66EFF18F527}"))
            {
                return;
            }

            this.SmallImages.Add(Resources.imgGateway);
            var gatewaySettings = new CcsukGatewaySettings();

            // When ReadSettings returns false, no node is added and the snap-in shows nothing
            // under the parent.
            if (gatewaySettings.ReadSettings())
            {
                PrimaryNode.Children.Add(new DormelioGatewayNode(gatewaySettings));
            }
        }

        /// <summary>
        /// Logs the full exception and shows the user only its message, pointing them to the log.
        /// </summary>
        private void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs threadExceptionEventArgs)
        {
            StringBuilder errorMessage = new StringBuilder();
            errorMessage.AppendLine("An unhandled thread exception has occurred. See the log file for details.");
            errorMessage.AppendLine(string.Empty);
            errorMessage.AppendFormat("Error Message:[{0}]", threadExceptionEventArgs.Exception.Message);
            errorMessage.AppendLine(string.Empty);

            Logger.Error("An unhandled thread exception has occurred", threadExceptionEventArgs.Exception);
            MessageBox.Show(errorMessage.ToString(), Resources.UnhandledThreadExceptionOccured, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Lets the installer utility register the snap-in through the inherited SnapInInstaller
    /// behaviour.
    /// </summary>
    [RunInstaller(true)]
    public class InstallUtilSupport : SnapInInstaller
    {

    }
}

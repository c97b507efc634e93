/*
 * Snap-in that extends an existing console node type with an NCTS gateway node. On initialization
 * it logs, hooks a handler for unhandled UI-thread exceptions, and acts only when the primary node
 * has the extended type. It then adds the gateway image and reads the gateway settings, and it
 * attaches the gateway node only if that read reports success. The handler logs each unhandled
 * exception and shows its message in an error box.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration;
using CYRETIX.Sequoia.Gateways.Ncts.Common.Properties;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using System.Security.Permissions;

namespace CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn
{
  [SnapInSettings("{f064ed9e-ede0-4483-a4e6-9f9000f43616}", DisplayName = "CYRETIX NCTS Gateway Configuration Snap In",
    Description = "CYRETIX Sequoia NCTS Gateway configuration for the Sequoia Management Console",
    ConfigurationFile = "CYRETIX.Sequoia.Gateways.Ncts.exe.config")]
  [PublishesNodeType("{af30c3d1-cd1d-4aaf-b721-9f9000f52df8}")]
  [ExtendsNodeType("{2C5D4E50-1557-440A-B747-C66EFF18F527}")]
  [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
  public class SnapIn : NamespaceExtension
  {
    /// <summary>
    /// In this static initializer, GetCurrentMethod returns the type initializer, so DeclaringType
    /// resolves to SnapIn.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

    protected override void OnInitialize()
    {
      Logger.InfoFormat("Initializing Snap-in: [{0}]", MethodInfo.GetCurrentMethod().DeclaringType.FullName);

      // This is hooked before the node-type check, so the handler stays attached even when
      // initialization stops early.
      Application.ThreadException += ApplicationOnThreadException;

      if (PrimaryNode.NodeType != new Guid("{2C5D4E50-1557-440A-B747-C66EFF18F527}")) return;

      this.SmallImages.Add(Resources.imgGateway);

      var ncisGatewaySettings = new NctsGatewaySettings();
      // If ReadSettings returns false, no gateway node is added and the console shows nothing for
      // this gateway.
      if (ncisGatewaySettings.ReadSettings())
      {
        PrimaryNode.Children.Add(new NctsGatewayNode(ncisGatewaySettings));
      }
    }

    /// <summary>
    /// Logs the full exception, but the dialog shows only its message and refers the user to the
    /// log.
    /// </summary>
    private void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs threadExceptionEventArgs)
    {
      var sb = new System.Text.StringBuilder();
      sb.AppendLine("An unhandled thread exception has occurred. See the log file for details.");
      sb.AppendLine(string.Empty);
      sb.AppendFormat("Error Message:[{0}]", threadExceptionEventArgs.Exception.Message);
      sb.AppendLine(string.Empty);

      Logger.Error("An unhandled thread exception has occurred", threadExceptionEventArgs.Exception);

      MessageBox.Show(sb.ToString(),
        "An unhandled thread exception has occurred",
        MessageBoxButtons.OK,
        MessageBoxIcon.Error);
    }
  }
}

/*
 * Registers the CNS gateway configuration snap-in with MMC as a namespace extension of one parent
 * node type and publishes the node type that CnsGatewayNode declares. During initialisation it
 * hooks a handler that reports unhandled UI thread exceptions in a message box. Only under the
 * extended node type does it then read the gateway settings, adding a CnsGatewayNode if that read
 * succeeds.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYRETIX.Sequoia.Gateways.Cns.Common;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;
using CYRETIX.Sequoia.Gateways.Cns.Common.Properties;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn
{          
    /// <summary>
    /// Lets InstallUtil register the snap-in through the MMC SnapInInstaller base.
    /// </summary>
    [RunInstaller(true)]
    public class InstallUtilSupport : SnapInInstaller 
    {
    }
    
    [SnapInSettings("{07737225-B7A0-45F2-A60D-AD50F349AA44}",
        DisplayName = "CYRETIX CNS Gateway Configuration Snap In",
        Description = "CYRETIX Sequoia CNS Gateway configuration for the Sequoia Management Console",
        ConfigurationFile = "CYRETIX.Sequoia.Gateways.Cns.exe.config")]            
    [ExtendsNodeType("{2C5D4E50-1557-440A-B747-C66EFF18F527}")]
    [PublishesNodeType("{E33D1F62-13F0-461C-8056-9AC5DE8AB67A}")]    
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class SnapIn : NamespaceExtension
    {
        #region Methods (2) 

        // Protected Methods (1) 

        protected override void OnInitialize()
        {
            // The handler is hooked before the node type check, so it stays registered even when
            // initialisation returns early.
            Application.ThreadException += ApplicationOnThreadException;
            // Only the node type named in ExtendsNodeType gets the gateway node.
            if (PrimaryNode.NodeType != new Guid("{2C5D4E50-1557-440A-B747-C66EFF18F527}"))
            {
                return;
            }

            SmallImages.Add(Resources.imgGateway);    

            var gws = new CnsGatewaySettings();
            // If ReadSettings returns false, no gateway node is added.
            if (gws.ReadSettings())
            {
                PrimaryNode.Children.Add(new CnsGatewayNode(gws));
            }       
        }

        // Private Methods (1) 

        /// <summary>
        /// Show unhandled thread exceptions
        /// </summary>
        private void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs threadExceptionEventArgs)
        {
            var sb = new StringBuilder();
            sb.AppendLine("An unhandled thread exception has occurred. See the log file for details.");
            sb.AppendLine(string.Empty);
            // Only the exception message is shown, not the type or stack trace.
            sb.AppendFormat("Error Message:[{0}]", threadExceptionEventArgs.Exception.Message);
            sb.AppendLine(string.Empty);

            MessageBox.Show(
                sb.ToString(),
                "An unhandled thread exception has occurred",
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand
                );
        }

        #endregion Methods 
    }
}

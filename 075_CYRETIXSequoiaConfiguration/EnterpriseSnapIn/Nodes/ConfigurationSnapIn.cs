using System;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.ConfigurationRootNode;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes
{
    /// <summary>
    /// Class that effectively implements the MMC snap-in's functionality.
    /// </summary>
    [SnapInSettings(ConfigurationRootNodeConstants.ConfigurationSnapInIdentifier, DisplayName = ConfigurationRootNodeConstants.DisplayName, Description = ConfigurationRootNodeConstants.Description, ConfigurationFile = "CYRETIX.Sequoia.Configuration.dll.config")]
    [ExtendsNodeType("{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}")]
    [PublishesNodeType(ConfigurationRootNodeConstants.ConfigurationRootNodeIdentifier)]
    public class ConfigurationSnapIn : NamespaceExtension
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Provides implementation of the OnInitialize function.
        /// This function allows you to provide initialization code that should execute when the snap-in is first loaded.
        /// </summary>
        protected override void OnInitialize()
        {
            Logger.InfoFormat("Initializing Snap-in: [{0}]", MethodBase.GetCurrentMethod().DeclaringType.FullName);
            Application.ThreadException += ApplicationOnThreadException;

            if (PrimaryNode.NodeType != new Guid("{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}"))
            {
                return;
            }

            SmallImages.Add(Properties.Resources.imgConfiguration);

            PrimaryNode.Children.Add(new ConfigurationRootNode.ConfigurationRootNode());
        }

        /// <summary>
        /// Applications the on thread exception.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="threadExceptionEventArgs">The <see cref="ThreadExceptionEventArgs"/> instance containing the event data.</param>
        private void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs threadExceptionEventArgs)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("An unhandled thread exception has occurred. See the log file for details.");
            stringBuilder.AppendLine(string.Empty);
            stringBuilder.AppendFormat("Error Message:[{0}]", threadExceptionEventArgs.Exception.Message);
            stringBuilder.AppendLine(string.Empty);
            
            // log error
            Logger.Error("An unhandled thread exception has occurred", threadExceptionEventArgs.Exception);

            // display error
            MessageBox.Show(stringBuilder.ToString(), "An unhandled thread exception has occurred", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

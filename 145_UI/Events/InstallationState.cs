using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Events
{
    /// <summary>
    /// Payload describing the outcome of the install process.
    /// </summary>
    /// <seealso cref="SimpleInstallFinishedEvent"/>
    public class InstallationState
    {
        /// <summary>
        /// Gets or sets a flag indicating an unexpected error has
        /// ocurred during the installation.
        /// </summary>
        public bool UnexpectedExceptionOccured { get; set; }
    }
}

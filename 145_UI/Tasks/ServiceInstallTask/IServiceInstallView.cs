/*
 * Service install view: hosts objects, shows messages with an icon, and disables its controls.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask
{
    public interface IServiceInstallView
    {
        void SetPresenter(IServiceInstallPresenter presenter);
        /// <summary>
        /// The objects arrive untyped, so the view decides how each one is shown.
        /// </summary>
        void HostControls(IEnumerable<object> objectsToHost);
        void ShowMessage(string caption, string message, MessageBoxIcon iconType);
        void DisableControls(bool isDisabled);
    }
}

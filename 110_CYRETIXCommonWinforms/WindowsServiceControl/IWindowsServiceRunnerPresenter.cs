/*
 * Declares a presenter that exposes its view as a Control, the service's names and status, and
 * commands to start, stop, restart, set the account and refresh the status.
 */
using System.ServiceProcess;
using System.Windows.Forms;

namespace CYRETIX.Common.Winforms.WindowsServiceControl
{
    public interface IWindowsServiceRunnerPresenter
    {
        Control View { get; }
        string ServiceName { get; }
        string FriendlyServiceName { get; }
        ServiceControllerStatus CurrentServiceStatus { get; }
        bool NotifyOnStartOrStop { get; set; }
        void StartService();
        void StopService();
        void RestartService();
        void SetServiceAccount();
        void UpdateServiceAccountName();
        void RefreshServiceControlStatus();
    }
}

/*
 * Declares a view that enables or disables service controls, shows the startup mode and the
 * service account, raises StartupModeChanged with a string and receives its presenter through
 * SetPresenter.
 */
using System;
using System.ServiceProcess;

namespace CYRETIX.Common.Winforms.WindowsServiceControl
{
    public interface IWindowsServiceRunnerControl
    {
        void EnableGatewayControls(ServiceControllerStatus status);
        void DisableGatewayControls();
        void SetStartupMode(ServiceStartupMode serviceStartupMode);
        event EventHandler<EventArgs<string>> StartupModeChanged;
        void DisableStartupModeControl();
        void SetServiceAccountLabel(string serviceAccount);
        void SetPresenter(WindowsServiceRunnerPresenter windowsServiceRunnerPresenter);
    }
}

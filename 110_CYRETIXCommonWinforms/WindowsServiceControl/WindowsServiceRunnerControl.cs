/*
 * Builds the service control panel in code: a status label, start/stop/restart buttons, a startup
 * mode list, an account label and an account button. Button clicks call straight into the
 * presenter, so SetPresenter must run before the user can click. A user's startup mode choice
 * leaves as the StartupModeChanged event carrying the mode's name. The presenter drives the
 * display back through the Enable, Disable and Set methods.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;

namespace CYRETIX.Common.Winforms.WindowsServiceControl
{
  /// <summary>
  /// View of a <see cref="WindowsServiceRunnerPresenter"/>: the service status, start/stop/restart buttons,
  /// the startup mode and the service account.
  /// </summary>
  public class WindowsServiceRunnerControl : UserControl, IWindowsServiceRunnerControl
  {
    private readonly Label m_Status = new Label { Left = 3, Top = 6, Width = 220 };
    private readonly Button m_Start = new Button { Text = "Start", Left = 3, Top = 28 };
    private readonly Button m_Stop = new Button { Text = "Stop", Left = 84, Top = 28 };
    private readonly Button m_Restart = new Button { Text = "Restart", Left = 165, Top = 28 };
    private readonly ComboBox m_StartupMode = new ComboBox { Left = 3, Top = 58, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly Label m_Account = new Label { Left = 3, Top = 90, Width = 220 };
    private readonly Button m_SetAccount = new Button { Text = "Account...", Left = 165, Top = 57 };
    private WindowsServiceRunnerPresenter m_Presenter;
    /// <summary>
    /// True while SetStartupMode changes the selection in code. This stops the selection handler
    /// from raising StartupModeChanged for a change the user did not make.
    /// </summary>
    private bool m_Updating;

    public WindowsServiceRunnerControl()
    {
      Width = 250;
      Height = 115;
      // The list holds the enum names as strings. SetStartupMode selects by the same ToString text
      // that the event passes and the presenter parses back.
      m_StartupMode.Items.AddRange(new object[] { ServiceStartupMode.Automatic.ToString(), ServiceStartupMode.Manual.ToString(), ServiceStartupMode.Disabled.ToString() });
      Controls.AddRange(new Control[] { m_Status, m_Start, m_Stop, m_Restart, m_StartupMode, m_SetAccount, m_Account });
      m_Start.Click += delegate { m_Presenter.StartService(); };
      m_Stop.Click += delegate { m_Presenter.StopService(); };
      m_Restart.Click += delegate { m_Presenter.RestartService(); };
      m_SetAccount.Click += delegate { m_Presenter.SetServiceAccount(); };
      m_StartupMode.SelectedIndexChanged += delegate
      {
        // The event is raised only for a user change, when there is a subscriber and a selected
        // item.
        if (!m_Updating && StartupModeChanged != null && m_StartupMode.SelectedItem != null)
        {
          StartupModeChanged(this, new EventArgs<string>((string)m_StartupMode.SelectedItem));
        }
      };
    }

    public event EventHandler<EventArgs<string>> StartupModeChanged;

    public void EnableGatewayControls(ServiceControllerStatus status)
    {
      // For example, a friendly name of "Print Spooler" with Running shows "Print Spooler:
      // Running" and enables only Stop and Restart. A pending state such as StartPending enables
      // none of the three.
      m_Status.Text = string.Format("{0}: {1}", m_Presenter == null ? "Service" : m_Presenter.FriendlyServiceName, status);
      m_Start.Enabled = status == ServiceControllerStatus.Stopped;
      m_Stop.Enabled = status == ServiceControllerStatus.Running;
      m_Restart.Enabled = status == ServiceControllerStatus.Running;
      m_SetAccount.Enabled = true;
    }

    public void DisableGatewayControls()
    {
      m_Status.Text = string.Format("{0}: not installed", m_Presenter == null ? "Service" : m_Presenter.FriendlyServiceName);
      m_Start.Enabled = m_Stop.Enabled = m_Restart.Enabled = m_SetAccount.Enabled = false;
    }

    public void SetStartupMode(ServiceStartupMode serviceStartupMode)
    {
      // The list is re-enabled here because DisableStartupModeControl may have turned it off on an
      // earlier refresh.
      m_Updating = true;
      m_StartupMode.Enabled = true;
      m_StartupMode.SelectedItem = serviceStartupMode.ToString();
      m_Updating = false;
    }

    public void DisableStartupModeControl()
    {
      m_StartupMode.Enabled = false;
    }

    public void SetServiceAccountLabel(string serviceAccount)
    {
      m_Account.Text = "Account: " + serviceAccount;
    }

    public void SetPresenter(WindowsServiceRunnerPresenter windowsServiceRunnerPresenter)
    {
      m_Presenter = windowsServiceRunnerPresenter;
    }
  }
}

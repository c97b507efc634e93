/*
 * Controls one Windows service through a service controller and a service account controller, and
 * keeps a view in step with it. The constructor wires itself to the view and immediately reads the
 * status, startup mode and account. Start, stop, restart and startup mode changes each end with a
 * status refresh, and an account change ends with an account label refresh. Failures reach the
 * user as message boxes owned by the view.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;

namespace CYRETIX.Common.Winforms.WindowsServiceControl
{
  /// <summary>
  /// Starts, stops and restarts one Windows service, and sets its startup mode and account, through its view.
  /// </summary>
  public class WindowsServiceRunnerPresenter : IWindowsServiceRunnerPresenter
  {
    /// <summary>
    /// The timeout passed to each start, stop and restart call: 30000 ms, i.e. 30 seconds.
    /// </summary>
    private const int TimeoutMilliseconds = 30000;
    private readonly IWindowsServiceRunnerControl m_View;
    private readonly IWindowsServiceController m_ServiceController;
    private readonly IServiceAccountController m_ServiceAccountController;

    /// <summary>
    /// This overload passes a null service controller, so the full constructor builds a
    /// WindowsServiceController for this service that reports through ShowNotification.
    /// </summary>
    public WindowsServiceRunnerPresenter(string serviceName, string friendlyServiceName)
      : this(serviceName, friendlyServiceName, new WindowsServiceRunnerControl(), null, new ServiceAccountController())
    {
    }

    public WindowsServiceRunnerPresenter(string serviceName, string friendlyServiceName, IWindowsServiceRunnerControl view,
      IWindowsServiceController serviceController, IServiceAccountController serviceAccountController)
    {
      ServiceName = serviceName;
      FriendlyServiceName = friendlyServiceName;
      NotifyOnStartOrStop = true;
      m_View = view;
      m_ServiceController = serviceController ?? new WindowsServiceController(serviceName, ShowNotification);
      m_ServiceAccountController = serviceAccountController;
      // SetPresenter runs before the first refresh below, so the view's status text can use
      // FriendlyServiceName.
      m_View.SetPresenter(this);
      m_View.StartupModeChanged += OnStartupModeChanged;
      RefreshServiceControlStatus();
      UpdateServiceAccountName();
    }

    public Control View
    {
      get { return m_View as Control; }
    }

    public string ServiceName { get; private set; }

    public string FriendlyServiceName { get; private set; }

    public ServiceControllerStatus CurrentServiceStatus
    {
      // A null status reads as Stopped here, while RefreshServiceControlStatus treats null as not
      // installed.
      get { return m_ServiceController.GetServiceStatus(ServiceName) ?? ServiceControllerStatus.Stopped; }
    }

    public bool NotifyOnStartOrStop { get; set; }

    public void StartService()
    {
      Run(m_ServiceController.StartService, "started");
    }

    public void StopService()
    {
      Run(m_ServiceController.StopService, "stopped");
    }

    public void RestartService()
    {
      Run(m_ServiceController.RestartService, "restarted");
    }

    public void SetServiceAccount()
    {
      var status = m_ServiceAccountController.SetServiceAccount(ServiceName, View);
      // UserCancelled is not reported; any other non-success status is shown by name. The account
      // label is refreshed either way.
      if (status != ServiceAccountStatus.Success && status != ServiceAccountStatus.UserCancelled)
      {
        ShowNotification(string.Format("The account of {0} could not be set: {1}.", FriendlyServiceName, status));
      }
      UpdateServiceAccountName();
    }

    public void UpdateServiceAccountName()
    {
      m_View.SetServiceAccountLabel(m_ServiceAccountController.GetServiceAccount(ServiceName));
    }

    /// <summary>
    /// Shows the service's status; a service that is not installed leaves the controls disabled.
    /// </summary>
    public void RefreshServiceControlStatus()
    {
      var status = m_ServiceController.GetServiceStatus(ServiceName);
      if (status == null)
      {
        m_View.DisableGatewayControls();
        m_View.DisableStartupModeControl();
        return;
      }
      m_View.EnableGatewayControls(status.Value);
      // Reading the startup mode may throw. A failure disables only the mode list and leaves the
      // buttons as set above.
      try
      {
        m_View.SetStartupMode(m_ServiceController.StartupMode);
      }
      catch (Exception)
      {
        m_View.DisableStartupModeControl();
      }
    }

    private void Run(Func<string, int, bool> action, string doneText)
    {
      // The action's result only decides whether the success message is shown. The view is
      // refreshed on failure as well.
      var succeeded = action(ServiceName, TimeoutMilliseconds);
      if (succeeded && NotifyOnStartOrStop)
      {
        ShowNotification(string.Format("{0} {1}.", FriendlyServiceName, doneText));
      }
      RefreshServiceControlStatus();
    }

    private void OnStartupModeChanged(object sender, EventArgs<string> e)
    {
      try
      {
        // The text is an enum name the view placed in the list. A parse failure or a throwing
        // setter is shown as a message, and the refresh that follows resets the list to the mode
        // the controller reports.
        m_ServiceController.StartupMode = (ServiceStartupMode)Enum.Parse(typeof(ServiceStartupMode), e.Data);
      }
      catch (Exception ex)
      {
        ShowNotification(ex.Message);
      }
      RefreshServiceControlStatus();
    }

    private void ShowNotification(string message)
    {
      MessageBox.Show(View, message, FriendlyServiceName);
    }
  }
}

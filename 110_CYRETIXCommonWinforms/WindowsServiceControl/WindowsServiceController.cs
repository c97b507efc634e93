using System;
using System.Management;
using System.ServiceProcess;
using CYRETIX.Common.Winforms.Properties;

namespace CYRETIX.Common.Winforms.WindowsServiceControl
{
  public class WindowsServiceController : IWindowsServiceController
    {
    private readonly string m_ServiceName;
    private readonly Action<string> m_NotificationDelegate;
  
    /// <param name="systemServiceName">The name of the service as per the Services app in Windows. NOT the Display Name</param>
    /// <param name="notificationDelegate">A delegate to receive verbose/status information</param>
    public WindowsServiceController(string systemServiceName, Action<string> notificationDelegate)
    {
      m_ServiceName = systemServiceName;
      m_NotificationDelegate = notificationDelegate;
    }

      #region IWindowsServiceController Members

      public ServiceStartupMode StartupMode
      {
        get { return GetStartupMode(); }
        set { ChangeStartupMode(value); }
      }

      public bool StartService(string serviceName, int timeoutMilliseconds)
      {
        try
        {
          var permission = new ServiceControllerPermission(ServiceControllerPermissionAccess.Control, Environment.MachineName, serviceName);
          permission.Demand();

          var winService = new ServiceController(serviceName);
          TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

          winService.Start();
          winService.WaitForStatus(ServiceControllerStatus.Running, timeout);
        }
        catch (System.ServiceProcess.TimeoutException)
        {
          m_NotificationDelegate(Resources.WindowsServiceControllerTimedOutWaitingForStartMessage);
          return false;
        }
        catch (InvalidOperationException)
        {
          m_NotificationDelegate(Resources.WindowsServiceControllerUnableToStartServiceMessage);
          return false;
        }

        return true;
      }

      public bool StopService(string serviceName, int timeoutMilliseconds)
      {
        try
        {
          var winService = new ServiceController(serviceName);
          TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

          winService.Stop();
          winService.WaitForStatus(ServiceControllerStatus.Stopped, timeout);

        }
        catch (System.ServiceProcess.TimeoutException)
        {
          m_NotificationDelegate(Resources.WindowsServiceControllerTimedOutWaitingForStopMessage);
          return false;
        }
        catch (InvalidOperationException)
        {
          m_NotificationDelegate(Resources.WindowsServiceControllerUnableToStopServiceMessage);
          return false;
        }

        return true;
      }

      public bool RestartService(string serviceName, int timeoutMilliseconds)
      {
        try
        {
          var winService = new ServiceController(serviceName);
          int initialTickCount = Environment.TickCount;
          TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

          winService.Stop();
          winService.WaitForStatus(ServiceControllerStatus.Stopped, timeout);

          int actionTickCount = Environment.TickCount;
          timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds - (actionTickCount - initialTickCount));

          winService.Start();
          winService.WaitForStatus(ServiceControllerStatus.Running, timeout);
        }
        catch (System.ServiceProcess.TimeoutException)
        {
          m_NotificationDelegate(Resources.WindowsServiceControllerTimedOutWaitingForRestartMessage);
          return false;
        }
        catch (InvalidOperationException)
        {
          m_NotificationDelegate(Resources.WindowsServiceControllerUnableToRestartServiceMessage);
          return false;
        }

        return true;
      }

      public ServiceControllerStatus? GetServiceStatus(string serviceName)
      {
        try
        {
          var service = new ServiceController(serviceName);
          return service.Status;
        }
        catch(Exception)
        {
          return null;
        }
      }

    #endregion IWindowsServiceController Members

      private ServiceStartupMode GetStartupMode()
      {
        var managementPath = new ManagementPath(String.Format("Win32_Service.Name='{0}'", m_ServiceName));
        var wmiObject = new ManagementObject( managementPath );
        var startupModeTxt = wmiObject["StartMode"].ToString();
        return ConvertToEnum(startupModeTxt);
      }

      private ServiceStartupMode ConvertToEnum( string startupMode)
      {
        // Note from MSDN
        // "Start mode of the service. Possible values are:
        // Automatic - Device driver or service that is loaded and started by the operating system loader. Applies to service type Kernel or File System Driver.
        // Boot - Device driver or service that is loaded by the operating system loader. Applies to service type Kernel or File System Driver.
        // Disabled - Neither automatically started nor manually started.
        // Manual - Manually started.
        // System - Device driver or service that is loaded by the Windows operating system initialization process. Applies to service type Kernel or File System Driver. "
        
        if (startupMode.Equals("Boot", StringComparison.InvariantCultureIgnoreCase)) 
        {
          return ServiceStartupMode.Boot;
        }
        if (startupMode.Equals("System", StringComparison.InvariantCultureIgnoreCase))
        {
          return ServiceStartupMode.System;
        }
        if (startupMode.Equals("Auto", StringComparison.InvariantCultureIgnoreCase))
        {
          return ServiceStartupMode.Automatic;
        }
        if (startupMode.Equals("Manual", StringComparison.InvariantCultureIgnoreCase))
        {
          return ServiceStartupMode.Manual;
        }
        if (startupMode.Equals("Disabled", StringComparison.InvariantCultureIgnoreCase))
        {
          return ServiceStartupMode.Disabled;
        }
        return ServiceStartupMode.Unknown;
      }

      private void ChangeStartupMode(ServiceStartupMode serviceStartupMode)
      {
        // Cannot set start up mode to boot or system because they are IFSDrivers and KernelDrivers that can only be set by 
        // file system.
        if (serviceStartupMode == ServiceStartupMode.Boot || serviceStartupMode == ServiceStartupMode.System)
        {
          throw new ServiceControlException("Boot and System startup mode are reserved for device drivers");
        }

        // Bad value
        if (serviceStartupMode == ServiceStartupMode.Unknown)
        {
          throw new ServiceControlException("Cannot set startup mode to unknown");
        }

        // Non-existant service
        if (m_ServiceName==null)
        {
          return;
        }

        var managementPath = new ManagementPath( String.Format("Win32_Service.Name='{0}'", m_ServiceName));

        var wmiObject = new ManagementObject( managementPath );

        var newStartupMode = new object[] {ConvertEnumToString(serviceStartupMode)};
        try
        {
          var result = wmiObject.InvokeMethod("ChangeStartMode", newStartupMode);
          ThrowIfError((uint) result);
        }
        catch (InvalidCastException)
        {
          throw new ServiceControlException("Failed to set service start mode");
        }
      }

      private object ConvertEnumToString(ServiceStartupMode value)
      {
        switch( value)
        {
          case ServiceStartupMode.Boot: return "Boot";
          case ServiceStartupMode.System: return "System";
          case ServiceStartupMode.Automatic: return "Automatic";
          case ServiceStartupMode.Manual: return "Manual";
          case ServiceStartupMode.Disabled: return "Disabled";
          default: throw new ArgumentOutOfRangeException("value");
        }
      }

      private void ThrowIfError(uint result)
      {
        switch(result)
        {
          // Successful completion.  
          case 0: return;
          // Not supported.
          case 1: throw new ServiceControlException("Not Supported");
          // Access denied.
          case 2:throw new ServiceControlException("Access Denied");
          // Dependent services running.
          case 3:throw new ServiceControlException("Dependent Services Running");
          // Invalid service control.
          case 4:throw new ServiceControlException("Invalid Service Control");
          // Service cannot accept control.
          case 5:throw new ServiceControlException("Service Cannot Accept Control");
          // Service not active.
          case 6:throw new ServiceControlException("Service Not Active");
          // Service request timeout.
          case 7:throw new ServiceControlException("Service Request Timeout");
          // Unknown failure.
          case 8:throw new ServiceControlException("Unknown Failure");
          // Path not found.
          case 9:throw new ServiceControlException("Path Not Found");
          // Service already running.
          case 10:throw new ServiceControlException("Service Already Running");
          // Service database locked.
          case 11:throw new ServiceControlException("Service Database Locked");
          // Service dependency deleted.
          case 12:throw new ServiceControlException("Service Dependency Deleted");
          // Service dependency failure.
          case 13:throw new ServiceControlException("Service Dependency Failure");
          // Service disabled.
          case 14:throw new ServiceControlException("Service Disabled");
          // Service logon failure.
          case 15:throw new ServiceControlException("Service Logon Failure");
          // Service marked for deletion.
          case 16:throw new ServiceControlException("Service Marked For Deletion");
          // Service no thread.
          case 17:throw new ServiceControlException("Service No Thread");
          // Status circular dependency.           
          case 18:throw new ServiceControlException("Status Circular Dependency");
          // Status duplicate name.           
          case 19:throw new ServiceControlException("Status Duplicate Name");
          // Status invalid name.           
          case 20:throw new ServiceControlException("Status Invalid Name");
          // Status invalid parameter.           
          case 21:throw new ServiceControlException("Status Invalid Parameter");
          // Status invalid service account.           
          case 22:throw new ServiceControlException("Status Invalid Service Account");
          // Status service exists.           
          case 23:throw new ServiceControlException("Status Service Exists");
          // Service already paused
          case 24:throw new ServiceControlException("Service Already Paused");
        }
      }
  }

  [Serializable]
  public class ServiceControlException : Exception
  {
    public ServiceControlException() {}
    public ServiceControlException(string message) : base(message) {}
    protected ServiceControlException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
    public ServiceControlException(string message, Exception inner): base(message, inner) {}
  }
}

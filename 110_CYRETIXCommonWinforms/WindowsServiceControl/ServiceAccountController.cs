/*
 * Reads and changes the logon account of Windows services through the WMI Win32_Service class.
 * Public entry points either ask the user for credentials through a dialog or take them as
 * arguments, and then all pass through one private method that calls the WMI Change method and
 * turns its numeric return code into a ServiceAccountStatus. Batch calls apply the same credential
 * to each named service in turn and collect the results by service name. Exceptions from WMI are
 * logged and turned into a status or an empty string.
 */
using System;
using CYRETIX.Common.Winforms.Dialogs;
using CYRETIX.Common.Logging;
using System.Management;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYRETIX.Common.Winforms.WindowsServiceControl
{
  public class ServiceAccountController : IServiceAccountController
  {       
    private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(ServiceAccountController));
    
    #region IServiceAccountController Members

    public ServiceAccountStatus SetServiceAccount(string serviceName, IWin32Window owner)
    {
      var credential = UserPasswordDialog.GetAccountDetails(owner);
      // A null credential from the dialog means the user cancelled, so no service is touched.
      if (credential == null)
      {
        return ServiceAccountStatus.UserCancelled;
      }
      return SetServiceAccount(serviceName, credential);
    }

    private ServiceAccountStatus SetServiceAccount(string serviceName, UserPasswordDialogCredential credential)
    {
      try
      {
        using (var wmiObject = new ManagementObject(new ManagementPath(GetWmiServiceObjectPath(serviceName))))
        {          
          // Change takes eleven positional arguments in WMI order, and a null leaves that setting
          // unchanged. Only the seventh and eighth, the start name and start password, are given
          // values, so only the logon account changes.
          object result = wmiObject.InvokeMethod("Change", new object[] {null, null, null, null, null, null, credential.UserName, credential.Password, null, null, null});          
          // The boxed WMI return value is cast to uint. Any other type throws here, and the catch
          // below turns that into UnknownFailure.
          return MapWmiReturnValueToServiceAccountStatus((uint)result);
        }
      }
      catch (Exception ex)
      {
        // Any exception, such as a service name that does not exist, is logged at error level and
        // reported as UnknownFailure.
        m_Logger.Error(ex);
        return ServiceAccountStatus.UnknownFailure;
      }
    }


    public Dictionary<string, ServiceAccountStatus> SetServiceAccounts(IEnumerable<string> serviceNames, IWin32Window owner)
    {
      var credential = UserPasswordDialog.GetAccountDetails(owner);
      // If the dialog is cancelled, the credential is null and this returns null rather than a
      // dictionary, so callers must check for null.
      return SetServiceAccounts(serviceNames, credential);
    }

    public Dictionary<string, ServiceAccountStatus> SetServiceAccounts(IEnumerable<string> serviceNames, string username, string password)
    {
      // The credential built here is never null, so this overload always returns a dictionary,
      // even when username or password is null.
      var credential = new UserPasswordDialogCredential {UserName = username, Password = password};
      return SetServiceAccounts(serviceNames, credential);
    }

    private Dictionary<string, ServiceAccountStatus> SetServiceAccounts(IEnumerable<string> serviceNames, UserPasswordDialogCredential credential)
    {
      if (credential == null)
      {
        return null;
      }

      var results = new Dictionary<string, ServiceAccountStatus>();
      foreach (var serviceName in serviceNames)
      {
        var result = SetServiceAccount(serviceName, credential);
        // Services are changed one after another. A service name that appears twice makes Add
        // throw, which is not caught, and services earlier in the list have already been changed
        // by then.
        results.Add(serviceName, result);
      }
      return results;
    }

    public string GetServiceAccount(string serviceName)
    {
      try
      {
        using (var wmiObject = new ManagementObject(new ManagementPath(GetWmiServiceObjectPath(serviceName))))
        {
          // startname holds the account the service runs under. A missing service or a null
          // property ends in the catch, which logs at debug level only and returns an empty
          // string.
          return wmiObject["startname"].ToString();
        }
      }
      catch (Exception ex)
      {
        m_Logger.Debug(ex);
        return string.Empty;
      }
    }    
    #endregion
  
    private string GetWmiServiceObjectPath(string serviceName)
    {
      // Builds a WMI object path keyed on the service name. For example, "Spooler" gives
      // Win32_Service.Name='Spooler'.
      return string.Format(@"Win32_Service.Name='{0}'", serviceName);
    }

    private ServiceAccountStatus MapWmiReturnValueToServiceAccountStatus(uint returnValue)
    {
      // 0 Successful completion.      
      // 1 Not supported.
      // 2 Access denied.
      // 3 Dependent services running.
      // 4 Invalid service control.
      // 5 Service cannot accept control.
      // 6 Service not active.
      // 7 Service request timeout.
      // 8 Unknown failure.
      // 9 Path not found.
      // 10 Service already running.
      // 11 Service database locked.
      // 12 Service dependency deleted.
      // 13 Service dependency failure.
      // 14 Service disabled.
      // 15 Service logon failure.
      // 16 Service marked for deletion.
      // 17 Service no thread.
      // 18 Status circular dependency.
      // 19 Status duplicate name.
      // 20 Status invalid name.
      // 21 Status invalid parameter.
      // 22 Status invalid service account.
      // 23 Status service exists.
      // 24 Service already paused

      switch (returnValue)
      {
        case 0: return ServiceAccountStatus.Success;
        case 1: return ServiceAccountStatus.NotSupported;
        case 2: return ServiceAccountStatus.AccessDenied;
        case 3: return ServiceAccountStatus.DependentServicesRunning;
        case 4: return ServiceAccountStatus.InvalidServiceControl;
        case 5: return ServiceAccountStatus.ServiceCannotAcceptControl;
        case 6: return ServiceAccountStatus.ServiceNotActive;
        case 7: return ServiceAccountStatus.ServiceRequestTimeout;
        case 8: return ServiceAccountStatus.UnknownFailure;
        case 9: return ServiceAccountStatus.PathNotFound;
        case 10: return ServiceAccountStatus.ServiceAlreadyRunning;
        case 11: return ServiceAccountStatus.ServiceDatabaseLocked;
        case 12: return ServiceAccountStatus.ServiceDependencyDeleted;
        case 13: return ServiceAccountStatus.ServiceDependencyFailure;
        case 14: return ServiceAccountStatus.ServiceDisabled;
        case 15: return ServiceAccountStatus.ServiceLogonFailure;
        case 16: return ServiceAccountStatus.ServiceMarkedForDeletion;
        case 17: return ServiceAccountStatus.ServiceNoThread;
        case 18: return ServiceAccountStatus.StatusCircularDependency;
        case 19: return ServiceAccountStatus.StatusDuplicateName;
        case 20: return ServiceAccountStatus.StatusInvalidName;
        case 21: return ServiceAccountStatus.StatusInvalidParameter;
        case 22: return ServiceAccountStatus.StatusInvalidServiceAccount;
        case 23: return ServiceAccountStatus.StatusServiceExists;
        case 24: return ServiceAccountStatus.ServiceAlreadyPaused;
        // Codes outside 0 to 24 are reported the same way as code 8, as UnknownFailure.
        default: return ServiceAccountStatus.UnknownFailure;
      }
    }
  }
}

namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Diagnostics;
  using System.Security.Principal;
  using CYRETIX.Common;
  using FensaFen.Common.EntityModel;
  using FensaFen.Persistence;
  using FensaFen.Util;

  [Serializable]
  public sealed class LoginManager : IPersistenceLoginManager {
    public IPrincipal Login(ILoginCredential credential, PersistenceManager manager) {
      TraceFns.WriteLine(string.Format("LoginManager: User '{0}' is attemping to login", credential?.UserName));
      TraceFns.Flush();

      var principal = AuthenticateUser(manager, credential);

      TraceFns.WriteLine("LoginManager: Login complete");
      TraceFns.Flush();
      return principal;
    }

    private IPrincipal AuthenticateUser(PersistenceManager manager, ILoginCredential credential) {
      if (credential == null) throw new LoginException(LoginExceptionType.UserNameMissing, null, null);

      SecureUser user;
      var activeDirectoryUserLoginCredential = credential as ActiveDirectoryUserLoginCredential;
      if (activeDirectoryUserLoginCredential != null && !string.IsNullOrEmpty(activeDirectoryUserLoginCredential.ServiceSetIdentifier)) {
        user = GetUserFromWindowsAccountBySsid(activeDirectoryUserLoginCredential, manager);
      } else {
        if (string.IsNullOrEmpty(credential.UserName)) {
          user = GetUserFromWindowsAccount(manager);
        } else {
          user = GetUserFromCredentials(manager, credential);
        }
      }

      if (!user.IsActive) _ThrowLoginException(credential.UserName, "User is not active.");

      // Create the app identity for this user
      var appIdentity = new AppIdentity(user.FullName, user.UserID);

      // Create user's claims
      var claims = user.GetClaims();

      return new GenericPrincipal(appIdentity, claims);
    }

    private SecureUser GetUserFromWindowsAccountBySsid(ActiveDirectoryUserLoginCredential activeDirectoryUserLoginCredential, PersistenceManager manager) {
        return GetUserBySsid(null, manager, activeDirectoryUserLoginCredential.ServiceSetIdentifier);
    }

    private SecureUser GetUserFromWindowsAccount(PersistenceManager manager) {
      // Get the compatible windows account information
      var windowsIdentity = WindowsIdentity.GetCurrent(false);

      // Windows authentication required
      if (windowsIdentity == null) _ThrowLoginException(string.Empty, "Windows user account is not available. Ensure impersonation is configured.");

      // Don't allow if the identity is the guest account
      if (windowsIdentity.IsGuest) _ThrowLoginException(string.Empty, "Guest Windows users cannot login. Ensure impersonation is configured.");

      // Don't allow if the identity is the anonymous account
      if (windowsIdentity.IsAnonymous) _ThrowLoginException(string.Empty, "Anonymous Windows users cannot login. Ensure impersonation is configured.");

      // Don't allow if the identity is the system account
      if (windowsIdentity.IsSystem) _ThrowLoginException(string.Empty, "Windows System users cannot login. Ensure impersonation is configured.");

      string userSsid = windowsIdentity.User.Value;
      return GetUserBySsid(windowsIdentity, manager, userSsid);
    }

      private SecureUser GetUserBySsid(WindowsIdentity windowsIdentity, PersistenceManager manager, string userSsid) {
      // Get the user account info from the user database
      var user = SecureUser.GetUserByUserWindowsSid(manager, userSsid);
      if (CommonEntity.IsNullOrNullEntity(user)) {
        if (windowsIdentity != null) _ThrowLoginException(windowsIdentity.Name, "User does not exist");
        else _ThrowLoginException(userSsid, "User Service Set identifier (SSID) does not exist.");
      }
      // Check that the user is allowed to login using the windows account
      if (!user.IsActiveDirectoryUser) _ThrowLoginException(user.UserName, "User configured for interactive login");
      return user;
    }

    private SecureUser GetUserFromCredentials(PersistenceManager manager, ILoginCredential credential) {
      // Get the user account info from the user database
      var user = SecureUser.GetUserByUserName(manager, credential.UserName);
      if (CommonEntity.IsNullOrNullEntity(user)) _ThrowLoginException(credential.UserName, "User does not exist");

      // User name but no password
      if (string.IsNullOrEmpty(credential.Password)) _ThrowLoginException(credential.UserName, "Password cannot be empty");

      if (string.IsNullOrEmpty(user.Password) || string.IsNullOrEmpty(user.Salt))
        _ThrowLoginException(credential.UserName, "Password has not been set on the User's account.");

      if (!new HashCompute().VerifyHash(credential.Password.Trim(), user.Password, user.Salt))
        _ThrowLoginException(credential.UserName, "Password is invalid");

      // Check that the user is using the correct credentials
      if (user.IsActiveDirectoryUser) _ThrowLoginException(credential.UserName, "User configured for Windows login");

      return user;
    }

    private void _ThrowLoginException(string userName, string message) {
      Trace.WriteLine(string.Format("LoginManager: Login failed for '{0}': {1}", userName, message));
      TraceFns.WriteLine(string.Format("LoginManager: Login failed for '{0}': {1}", userName, message));
      TraceFns.Flush();

      // This is a overloaded constructor that takes a LoginExceptionType as the first parameter
      throw new LoginException(LoginExceptionType.GenericException, string.Empty, userName);
    }
  }
}

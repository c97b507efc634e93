/*
 * Signs the client in to the persistence manager, then lets startup continue only if a version
 * check and a licence check pass. Authenticate first tries the current Windows identity; if
 * anything in that attempt throws, it prompts for a user name and password, and the resulting
 * principal becomes Thread.CurrentPrincipal. It then requires the client's major and minor version
 * to match the server's, records the logged-in user id as an ICredential, and asks the client
 * login manager to log in. A version or licence refusal requests Application.Exit and returns
 * false, while login or communication failures are shown to the user and rethrown as
 * SecurityException.
 */
using System;
using System.Reflection;
using System.Security;
using System.Security.Principal;
using System.Text;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Common;
using CYRETIX.Sequoia.Client.Data.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.LoginManager;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.ClientDownloadService;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using Application = System.Windows.Forms.Application;
using PersistenceManager = FensaFen.Persistence.PersistenceManager;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    public class AuthenticationService : IAuthenticationService
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// One logger per declaring type, shared by every instance and used for the version and
        /// licence steps; the injected Logger records translated login errors.
        /// </summary>
        private static readonly ILoggingService m_Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IClientLoginManager m_ClientLoginManager;
        private IClientDownloadServiceClient m_ClientDownloadServiceClient;

        protected ILoggerFacade Logger { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IAuthenticationDialog AuthenticationDialog { get; private set; }

        protected ICredentialService CredentialService { get; private set; }

        public AuthenticationService(IUnityContainer unityContainer, ILoggerFacade logger, 
            IMessageBoxService messageBoxService, IAuthenticationDialog authenticationDialog, 
            ICredentialService credentialService, IDomainEntitiesProvider domainEntitiesProvider,
            IClientLoginManager clientLoginManager, IClientDownloadServiceClient clientDownloadServiceClient)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger = logger;
            m_ClientLoginManager = clientLoginManager;
            m_ClientDownloadServiceClient = clientDownloadServiceClient;
            AuthenticationDialog = authenticationDialog;
            MessageBoxService = messageBoxService;
            CredentialService = credentialService;
        }

        /// <summary>
        /// The steps run in a fixed order: the version check and credential registration need a
        /// logged-in manager, and the licence login runs last. A false result means
        /// Application.Exit has already been requested; any exception becomes a SecurityException
        /// after the user is alerted.
        /// </summary>
        public bool Authenticate()
        {
            try
            {
                Login(MainPm.Manager);

                if (!CheckClientVersionIsUpToDate())
                {
                    return false;
                }
                
                SetLoginUserIdInCredentialService();

                return CheckLicenseServiceAllowsLogin();
            }
            catch(Exception ex)
            {
                var message = "";
                // TranslateException lifts a LoginException out of an inner chain, so a nested one
                // arrives here as the outer type.
                if(ex is LoginException)
                {
                    message = "You are not authorised to access this system.  Please contact your system administrator.";
                }
                else
                {
                    // For a message "Timeout" this yields "The server did not respond", two line
                    // breaks, then "Exception was:Timeout" with no space after the colon.
                    message = string.Format("{1}{0}{0}{2}{3}",
                                                        Environment.NewLine, "The server did not respond",
                                                        "Exception was:", ex.Message);
                }
                MessageBoxService.Alert(Resources.LoginFailureMessageCaption, Resources.LoginFailureErrorMessage, message);
                throw new SecurityException(message);
            }
        }

        private bool CheckClientVersionIsUpToDate()
        {
            try
            {
                m_Logger.Debug(x => x.Message("About to query the ClientDownloadServiceClient to Get Latest Version"));

                Version serverLatestVersion;

                // A failure to reach the download service or to parse its reply is handled here
                // rather than rethrown, so it ends the application with a warning instead of the
                // login-failure dialog.
                try
                {
                    serverLatestVersion = Version.Parse(m_ClientDownloadServiceClient.GetLatestVersion());
                }
                catch (Exception ex)
                {
                    m_Logger.Error(x => x.Message("An error occured when communicating with the Sequoia Client Update Service")
                                           .Exception(ex));
                    MessageBoxService.Alert(Resources.CheckClientVersionIsUpToDateUnableToCommnunicateWithClientDownloadServiceTitle,
                                            Resources.CheckClientVersionIsUpToDateUnableToCommnunicateWithClientDownloadServiceInstruction,
                                            Resources.CheckClientVersionIsUpToDateUnableToCommnunicateWithClientDownloadServiceMessage,
                                            DialogIcon.Warning);
                    // Application.Exit only asks the message loops to close and then returns, so
                    // the false result is what stops Authenticate from continuing.
                    Application.Exit();
                    return false;
                }

                m_Logger.Debug(x => x.Message(string.Format("Retrieved service version: {0}", serverLatestVersion.ToString())));

                // A ProductVersion that Version.Parse rejects falls through to the outer catch,
                // which logs and rethrows, so Authenticate reports it as a server failure.
                var clientVersion = Version.Parse(Application.ProductVersion);

                m_Logger.Debug(x => x.Message(string.Format("Currently executing Sequoia Client Version: {0}", clientVersion.ToString())));

                if (clientVersion.Major != serverLatestVersion.Major || clientVersion.Minor != serverLatestVersion.Minor)
                {
                    MessageBoxService.Alert(Resources.ClientVersionIsOutOfDateTitle,
                        Resources.ClientVersionIsOutOfDateInstruction,
                        string.Format(Resources.ClientVersionIsOutOfDateMessage, clientVersion, serverLatestVersion), DialogIcon.Information);

                    m_Logger.Warn(x => x.Message(string.Format("About to exit the Sequoia application. The Client version [{0}] is older than the server version [{1}]. Exiting application", clientVersion, serverLatestVersion)));
                    
                    Application.Exit();
                    return false;
                }

                m_Logger.Debug(x => x.Message(string.Format("Determined that the Client version [{0}] matches the latest version returned by the Client Download Service: [{1}]", clientVersion, serverLatestVersion)));
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured when trying to compare the Sequoia Client version with the latest server version")
                                        .Exception(ex));
                throw;
            }

            return true;
        }

        private bool CheckLicenseServiceAllowsLogin()
        {
            m_Logger.Debug(x => x.Message("About to invoke the ClientLoginManager to Login"));

            if (!m_ClientLoginManager.Login())
            {
                m_Logger.Debug(x => x.Message("Unable to login. Exiting application"));
                try
                {
                    Application.Exit();
                }
                catch(Exception ex)
                {
                    // If even the orderly exit throws, FailFast ends the process at once, without
                    // running finally blocks or finalizers.
                    Environment.FailFast(string.Format("Error while shutting down Sequoia. Forcing a shutdown. Exception:[{0}]",ex));
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// RegisterInstance makes later resolutions of ICredential from the container return this
        /// same object carrying the logged-in user's id.
        /// </summary>
        private void SetLoginUserIdInCredentialService()
        {
            var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = MainPm.Manager.GetLoggedInUserId();
            CredentialService.StoreCredential(credential);
            m_UnityContainer.RegisterInstance(credential);
        }

        /// <summary>
        /// The Windows attempt is abandoned on any exception, including connection failures, and
        /// the user is then prompted; only errors from the prompted attempt reach Authenticate.
        /// Being virtual, the whole strategy can be replaced in a subclass.
        /// </summary>
        protected virtual void Login(PersistenceManager manager)
        {
            ILoginCredential credential;
            SessionBundle sb;
            try
            {
                credential = GetWindowsCredential();
                sb = TryWindowsLogin(manager, credential);
            }
            catch(Exception) // invalid Windows credential
            {
                credential = GetLoginCredential();
                sb = TryUserLogin(manager, credential);
            }
            SetLoggedInUser(sb);
        }

        /// <summary>
        /// Returns null without logging in again if the manager already holds a session. On failure
        /// LoginErrorHandler logs out and always throws, so the final return is reached only after
        /// the connection and identity checks pass.
        /// </summary>
        private SessionBundle TryUserLogin(PersistenceManager manager, ILoginCredential credential)
        {
            SessionBundle sb = null;
            if (manager.IsLoggedIn) { return null; }
            try
            {
                sb = manager.Login(credential);
                ConfirmConnected(manager);
                ConfirmAuthenticated(sb, credential);
            }
            catch (Exception ex)
            {
                LoginErrorHandler(manager, ex);
            }
            return sb;
        }

        /// <summary>
        /// The Login call sits outside the try, so its exceptions propagate without a Logout.
        /// Failures after a session exists log out first, so the prompted retry starts from a
        /// logged-out manager.
        /// </summary>
        private SessionBundle TryWindowsLogin(PersistenceManager manager, ILoginCredential credential)
        {
            if (manager.IsLoggedIn) { return null; }
            var sb = manager.Login(credential);
            try
            {
                ConfirmConnected(manager);
                ConfirmAuthenticated(sb, credential);
            }
            catch (Exception)
            {
                manager.Logout();
                throw;
            }
            return sb;
        }

        private void Login(PersistenceManager manager, ILoginCredential credential)
        {
            SessionBundle sb = null;
            if (manager.IsLoggedIn) { return; }
            try
            {
                sb = manager.Login(credential);
                ConfirmConnected(manager);
                ConfirmAuthenticated(sb, credential);
            }
            catch (Exception ex)
            {
                LoginErrorHandler(manager, ex);
            }
            SetLoggedInUser(sb);
        }

        private ILoginCredential GetCredential()
        {
            ILoginCredential credential = GetWindowsCredential();
            if (credential == null)
            {
                credential = GetLoginCredential();
            }
            if (credential == null)
            {
                throw new InvalidOperationException("Windows user is not authenticated.");
            }
            return credential;
        }

        /// <summary>
        /// Returns null for an unauthenticated Windows identity. When a user SID is available, it
        /// is carried in an Active Directory credential with empty other fields; otherwise a
        /// credential of three empty strings is returned.
        /// </summary>
        private static ILoginCredential GetWindowsCredential()
        {
            var identity = WindowsIdentity.GetCurrent(false);
            if (identity == null || !identity.IsAuthenticated)
            {
                return null;
            }
            return (identity.User != null)
                ? (ILoginCredential)new ActiveDirectoryUserLoginCredential(
                    string.Empty, string.Empty, string.Empty, identity.User.Value)
                    : new LoginCredential(string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Returns null when the dialog is cancelled or either field is empty; the third credential
        /// value is always empty here.
        /// </summary>
        private ILoginCredential GetLoginCredential()
        {
            string userName, password;
            if (AuthenticationDialog.PromptForCredentials(out userName, out password))
            {
                if(!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
                {
                    return new LoginCredential(userName, password, string.Empty);
                }
            }
            return null;
        }

        /// <summary>
        /// Confirms whether the manager is presently connected
        /// </summary>
        /// <param name="manager">Manager to check for connection</param>
        private static void ConfirmConnected(PersistenceManager manager)
        {
            if (!manager.IsConnected)
            {
                throw new Exception("Cannot connect to the server to verify login credentials.");
            }
        }

        /// <summary>
        /// Only an authenticated AppIdentity passes. A GenericIdentity or any other identity type
        /// throws, with a reason filled into the {0} slot of the message template.
        /// </summary>
        private static void ConfirmAuthenticated(SessionBundle pSessionBundle, ILoginCredential credential)
        {
            var principal = pSessionBundle.Principal;
            var principalIdentity = principal.Identity;
            var noLogin = "Login of '" + credential.UserName + "' failed: {0}." + Environment.NewLine + "Please call support.";
            if (principalIdentity is GenericIdentity)
            {
                throw new Exception(String.Format(noLogin, "LoginManager returned GenericIdentity; perhaps LoginManager was not deployed"));
            }
            else if (principalIdentity is AppIdentity)
            {
                if (!principal.Identity.IsAuthenticated)
                {
                    throw new Exception(String.Format(noLogin, "not authenticated for unknown reasons"));
                }
            }
            else
            {
                var actualTypeName = principalIdentity.GetType().FullName;
                throw new Exception(String.Format(noLogin, "LoginManager returned unexpected identity type, " + actualTypeName));
            }
        }

        private void SetLoggedInUser(SessionBundle pSessionBundle)
        {
            Thread.CurrentPrincipal = pSessionBundle.Principal;
        }

        /// <summary>
        /// The cast throws InvalidCastException unless the principal carries an AppIdentity.
        /// </summary>
        protected virtual IUser GetUserFromPrincipal(IPrincipal principle)
        {
            return new StubUser((AppIdentity) principle.Identity);
        }

        /// <summary>
        /// Logs out before throwing so a failed attempt leaves no session open; this method never
        /// returns normally.
        /// </summary>
        private void LoginErrorHandler(PersistenceManager pManager, Exception pException)
        {
            pManager.Logout();
            throw TranslateException(pException);
        }

        /// <summary>
        /// A LoginException anywhere in the chain takes precedence over any message-based
        /// translation.
        /// </summary>
        private Exception TranslateException(Exception pException)
        {
            return ExtractLoginException(pException) ?? TranslateNonLoginException(pException);
        }

        /// <summary>
        /// Walks from the given exception through each InnerException, outermost first, and returns
        /// the first LoginException found, or null.
        /// </summary>
        private static Exception ExtractLoginException(Exception pException)
        {
            Exception current = pException;
            do
            {
                if (current is LoginException)
                {
                    return current;
                }
                current = current.InnerException;
            } while (current != null);
            return null;
        }

        /// <summary>
        /// Every failure is logged here at high priority, even when the original exception is
        /// returned unchanged. For example, an outer "Login failed" wrapping "Cannot open database
        /// ..." produces text containing both lines, so it is replaced with the connection message.
        /// </summary>
        private Exception TranslateNonLoginException(Exception pException)
        {
            Exception exception = pException;

            string msg = ConcatenateExceptionMessages(pException);
            LogMessages(msg);

            // Try to intuit the real problem from the excpection
            if (msg.Contains("Cannot open database"))
            {
                exception = new Exception("Could not connect to login database.");
            }

            return exception;
        }

        /// <summary>
        /// Produces one message per line, outermost first, each followed by a line break.
        /// </summary>
        private static string ConcatenateExceptionMessages(Exception pException)
        {
            var sb = new StringBuilder();
            var ex = pException;
            do
            {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException;
            } while (ex != null);
            return sb.ToString();
        }

        private void LogMessages(string pMessages)
        {
            Logger.Log(pMessages, Category.Exception, Priority.High);
        }

        /// <summary>
        /// Holds the Name and UserID values the identity had at construction, exposed as FullName
        /// and Id.
        /// </summary>
        class StubUser : IUser
        {
            private readonly string m_FullName;
            private readonly object m_UserId;

            public StubUser(AppIdentity pIdentity)
            {
                m_FullName = pIdentity.Name;
                m_UserId = pIdentity.UserID;
            }

            public string FullName
            {
                get { return m_FullName; }
            }

            public object Id
            {
                get { return m_UserId; }
            }
        }
    }
}

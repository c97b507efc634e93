/*
 * Registers this client session with the licence service and keeps it alive. Login sends the user
 * id, the value of the COMPUTERNAME environment variable and the current process id. On success it
 * stores the returned token and starts a timer that calls KeepAlive with that token every minute.
 * The timer stops itself after three keep-alive failures in a row. Logout stops the timer and
 * releases the token, and does nothing unless a Login has succeeded first.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Service.Contracts.LicenceService.DataContracts;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.Client.Infrastructure.LoginManager
{
    public class ClientLoginManager : IClientLoginManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ICredentialService m_CredentialService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly ITimerFactory m_TimerFactory;
    private readonly ILicenceServiceClient m_LicenseServiceClient;
    private readonly IEnvironmentWrapper m_EnvironmentWrapper;
    private readonly IProcessWrapper m_ProcessWrapper;
        /// <summary>
        /// Stays Guid.Empty until a Login succeeds. Logout relies on this to tell whether there is
        /// anything to release.
        /// </summary>
        private Guid m_LoginToken;
        private IWrappedTimer m_Timer;

        /// <summary>
        /// Counts keep-alive failures in a row, starting at 1. A success resets it to 1. The third
        /// failure stops the timer.
        /// </summary>
        private int m_KeepAliveRetryCount = 1;

        public ClientLoginManager(ICredentialService credentialService, IMessageBoxService messageBoxService, ITimerFactory timerFactory,
            ILicenceServiceClient licenceServiceClient, IEnvironmentWrapper environmentWrapper, IProcessWrapper processWrapper)
        {
            m_CredentialService = credentialService;
            m_MessageBoxService = messageBoxService;
            m_TimerFactory = timerFactory;
            m_LicenseServiceClient = licenceServiceClient;
            m_EnvironmentWrapper = environmentWrapper;
            m_ProcessWrapper = processWrapper;
        }

        /// <summary>
        /// Returns true only when the service returned a token and the keep-alive timer was
        /// started. On false, an alert has already been shown and no timer runs.
        /// </summary>
        public bool Login()
        {
            Logger.Debug(x => x.Message("Retrieving user credential from Credential service"));
            // These three calls sit outside the try block, so any exception they raise is not
            // caught here and reaches the caller.
            var userCredential = m_CredentialService.GetCredential();
            Logger.Debug(x => x.Message("About to retrieve computer name"));
            var computerName = m_EnvironmentWrapper.GetEnvironmentVariable("COMPUTERNAME");
            Logger.Debug(x => x.Message("Retrieving current process"));
            var process = m_ProcessWrapper.GetCurrentProcess();
            Logger.Debug(x => x.Message(string.Format("About to invoke license service for USERID: [{0}] COMPUTER NAME: [{1}] PROCESSID: [{2}]", userCredential.UserId, computerName, process.Id)));
            try
            {
                m_LoginToken = m_LicenseServiceClient.Login(userCredential.UserId, computerName, process.Id);
                Logger.Info(x => x.Message("Login successful"));
            }
            catch (FaultException<UnableToLoginFault> exception)
            {
                Logger.Info(x => x.Message("Unable to login. The maximum number of users has been exceeded"));
                m_MessageBoxService.Alert(Resources.ClientLoginManagerUnableToLoginFaultCaption, Resources.ClientLoginManagerUnableToLoginFaultInstruction, string.Format("The maximum number of users has been exceeded. Your licence only allows {0} users to access Sequoia at the same time. You should contact the CYRETIX helpdesk", exception.Detail.NumberOfConcurrentUsers));
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when trying to Login").Exception(ex));
                m_MessageBoxService.Alert(Resources.ClientLoginManagerUnableToLoginFaultCaption, Resources.ClientLoginManagerUnableToLoginExceptionInstruction, Resources.ClientLoginManagerUnableToLoginExceptionMessage);
                return false;
            }
            PersistLogin();
            return true;
        }

        /// <summary>
        /// new TimeSpan(0, 0, 1, 0) means 0 days, 0 hours, 1 minute and 0 seconds. It is used for
        /// both the first delay and the period, so the first KeepAlive runs one minute after login
        /// and then once every minute.
        /// </summary>
        private void PersistLogin()
        {
            m_Timer = m_TimerFactory.GetTimer();
            m_Timer.Start(OnTick, null, new TimeSpan(0, 0, 1, 0), new TimeSpan(0, 0, 1, 0));
        }

        private void OnTick(object state)
        {
            try
            {
                Logger.Debug(x => x.Message(string.Format("Invoking KeepAlive on LicenseService with attempt: #{0}", m_KeepAliveRetryCount)));
                m_LicenseServiceClient.KeepAlive(m_LoginToken);
                Logger.Debug(x => x.Message("KeepAlive invoked successfully"));
                m_KeepAliveRetryCount = 1;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to invoke the LicenseService to KeepAlive").Exception(ex));
                // Trace from a fresh count of 1: the first failure raises it to 2, the second to
                // 3, and the third hits this check, stops the timer and leaves the count at 4.
                if(m_KeepAliveRetryCount == 3)
                {
                    Logger.Error(x => x.Message("Retry count exceeded. The process will no longer attempt to Keep Alive"));
                    m_Timer?.Stop();
                    m_Timer = null;
                }
                m_KeepAliveRetryCount++;
            }
        }

        public void Logout()
        {
            if (m_LoginToken == Guid.Empty)
                return;

            Logger.Debug(x => x.Message("About to invoke License Service to Logout"));
            // The timer is stopped before LogOut so that no KeepAlive is sent with a token that is
            // being released.
            m_Timer?.Stop();
            m_Timer = null;
            try
            {
                m_LicenseServiceClient.LogOut(m_LoginToken);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when trying to invoke Logout on LicenseService").Exception(ex));
            }
        }
    }
}

/*
 * Tracks licence seats in memory. Login adds a session keyed by user ID, machine name and process
 * ID and returns a token. KeepAlive moves that session's expiry two minutes ahead, and LogOut
 * drops the session. A one-minute timer removes sessions whose expiry has passed, so a client must
 * keep calling KeepAlive with its latest token to keep its seat. New sessions are refused once the
 * session count reaches the licence's maximum concurrent users. Login, LogOut, KeepAlive and the
 * timer callback share the session list under one lock, and the user service is called only to put
 * names into log messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.LicenceService.DataContracts;

namespace CYRETIX.Sequoia.LicenceService.LoginManager
{
    public class LoginManager : ILoginManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly LicenseReader m_LicenseReader;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IUserServiceClient m_UserServiceClient;
        private readonly IWrappedTimer m_CleanupStaleUsersTimer;

        public List<LoggedInUser> LoggedInUsers { get; set; }

        /// <summary>
        /// Creates the client on the first name lookup and reuses it after that.
        /// </summary>
        private IUserServiceClient UserServiceClient
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        public LoginManager(LicenseReader licenseReader, ITimerFactory timerFactory, IServiceClientFactory serviceClientFactory)
        {
            m_LicenseReader = licenseReader;
            m_ServiceClientFactory = serviceClientFactory;
            LoggedInUsers = new List<LoggedInUser>();

            Logger.Debug(string.Format("About to start ticking {0}", DateTime.Now));
            m_CleanupStaleUsersTimer = timerFactory.GetTimer();
            // The first sweep runs after one minute and then every minute. With the two-minute
            // lifetime, a lapsed session is removed within about a minute of expiring, so up to
            // roughly three minutes after its last refresh.
            m_CleanupStaleUsersTimer.Start(OnCleanupStaleUsersTimerElapsed, null, new TimeSpan(0, 0, 1, 0), new TimeSpan(0, 0, 1, 0));
        }

        private void OnCleanupStaleUsersTimerElapsed(object state)
        {
            Logger.Debug("Determining if any users can be removed from logged in users list");
            lock (m_LockObject)
            {
                // ToList takes a snapshot of the expired sessions, so removing them from
                // LoggedInUsers does not change the sequence being enumerated.
                foreach (var user in LoggedInUsers.Where(x=> x.TimeToLive < DateTime.Now).ToList())
                {
                    Logger.Info(string.Format("Removing user [{0}] as no 'keep alive' signal received within last 2 minutes", user.UserId));
                    LoggedInUsers.Remove(user);
                }
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this lock exists before the timer
        /// is started.
        /// </summary>
        private readonly object m_LockObject = new object();

        public Guid Login(Guid userId, string machineName, int processId)
        {
            lock (m_LockObject)
            {
                Logger.Debug(x => x.Message(string.Format("Checking to see if user with UserID: [{0}] and Machine Name: [{1}] and ProcessID: [{2}] is already logged in", userId, machineName, processId)));
                // A session is matched on all three values, so the same user on another process or
                // machine takes a separate seat.
                var alreadyLoggedInUser = LoggedInUsers.FirstOrDefault(x => x.UserId == userId && x.MachineName == machineName && x.ProcessId == processId);

                // Reuse is checked before the limit, so an existing session can log in again even
                // when the count is at the maximum. The new token replaces the old one, so later
                // KeepAlive or LogOut calls with the old token no longer find this session.
                if (alreadyLoggedInUser != null)
                {
                    Logger.Debug(x => x.Message("User already logged in, updating Time to live and returning new token"));
                    alreadyLoggedInUser.TimeToLive = DateTime.Now.AddMinutes(2);
                    alreadyLoggedInUser.Token = GuidComb.NewComb();
                    return alreadyLoggedInUser.Token;
                }

                if (!m_LicenseReader.SequoiaLicense.MaximumConcurrentUsers.HasValue)
                {
                    Logger.Error(x => x.Message("Sequoia license does not contain Maximum Concurrent Users value. Unable to proceed"));
                    throw new LicenseDoesNotContainMaximumConcurrentUserValueException("The current licence does not contain a value for Maximum concurrent users.");
                }
                else if (LoggedInUsers.Count >= m_LicenseReader.SequoiaLicense.MaximumConcurrentUsers)
                {
                    Logger.Warn(x => x.Message(string.Format("Attempt to exceed maximum concurrent user limit of [{0}] by [{1}]", m_LicenseReader.SequoiaLicense.MaximumConcurrentUsers, GetUsernameForLogging(userId))));
                    // Logging the names calls the user service once per held session while the
                    // lock is still held.
                    LogUsersAlreadyLoggedIn();

                    Logger.Debug(x => x.Message(string.Format("Maximum concurrent users limit has been reached as there are currently [{0}] logged in users ", LoggedInUsers.Count) + string.Format("and the current user license only allows [{0}] to be logged in.", m_LicenseReader.SequoiaLicense.MaximumConcurrentUsers)));

                    var fault = new UnableToLoginFault();
                    fault.NumberOfConcurrentUsers = m_LicenseReader.SequoiaLicense.MaximumConcurrentUsers.Value;
                    throw new System.ServiceModel.FaultException<UnableToLoginFault>(fault);
                }

                Logger.Debug(x => x.Message(string.Format("User not logged in already. Adding login for user with UserID: [{0}] and Machine Name: [{1}] and ProcessID: [{2}].", userId, machineName, processId)));
                var user = new LoggedInUser
                               {
                                   Token = GuidComb.NewComb(),
                                   ProcessId = processId,
                                   MachineName = machineName,
                                   UserId = userId,
                                   TimeToLive = DateTime.Now.AddMinutes(2),
                               };
                LoggedInUsers.Add(user);
                return user.Token;
            }
        }

        private void LogUsersAlreadyLoggedIn()
        {
            Logger.Info(x => x.Message(string.Format("Currently logged in users: {0}{1}", Environment.NewLine, string.Join(Environment.NewLine, GetNamesOfUsersLoggedIn()))));
        }

        private IList<string> GetNamesOfUsersLoggedIn()
        {
            IList<string> namesOfLoggedInUsers = new List<string>();
            foreach (var loggedInUser in LoggedInUsers)
            {
                namesOfLoggedInUsers.Add(GetUsernameForLogging(loggedInUser.UserId));
            }
            return namesOfLoggedInUsers;
        }

        /// <summary>
        /// Prefers FullName, falls back to UserName, and reports the raw ID when the service
        /// returns no user.
        /// </summary>
        private string GetUsernameForLogging(Guid userId)
        {
            var user = UserServiceClient.GetUserInformationById(userId);
            if (user == null)
            {
                return string.Format("Unrecognised User ID - {0}", userId);
            }

            if (!string.IsNullOrEmpty(user.FullName))
            {
                return user.FullName;
            }
            return user.UserName;
        }

        public void LogOut(Guid token)
        {
            lock (m_LockObject)
            {
                Logger.Debug(x => x.Message(string.Format("Logging out user with token: [{0}]", token)));
                // Unknown or already removed tokens are ignored, so logging out twice has no
                // further effect.
                var loggedInUserToLogOut = LoggedInUsers.FirstOrDefault(x => x.Token == token);
                if (loggedInUserToLogOut != null)
                {
                    LoggedInUsers.Remove(loggedInUserToLogOut);
                }
            }
        }

        public void KeepAlive(Guid token)
        {
            lock (m_LockObject)
            {
                Logger.Debug(x => x.Message(string.Format("Keep alive invoked for user with token: [{0}]", token)));
                var loggedInUserToBeKeptAlive = LoggedInUsers.FirstOrDefault(x => x.Token == token);
                // A missing token means the session was swept, logged out, or given a new token by
                // a repeat Login. The client gets TokenExpiredFault and has to log in again.
                if (loggedInUserToBeKeptAlive == null)
                {
                    Logger.Error(x => x.Message(string.Format("Unable to find logged in user with token: [{0}] as the users token has now expired.", token)));
                    throw new System.ServiceModel.FaultException<TokenExpiredFault>(new TokenExpiredFault());
                }

                var timeToLive = DateTime.Now.AddMinutes(2);
                Logger.Debug(x => x.Message(string.Format("Extending users token to live until [{0:HH:mm:ss}].", timeToLive)));
                loggedInUserToBeKeptAlive.TimeToLive = timeToLive;
            }
        }
    }
}

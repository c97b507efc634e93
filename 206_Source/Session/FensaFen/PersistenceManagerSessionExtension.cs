/*
 * Holds one session's authenticated PersistenceManager and the per-transaction managers derived
 * from it. Configure must run first: it logs in with the credentials from a
 * PersistenceManagerSessionConfiguration, retries on server errors, and keeps the manager only
 * when the principal is authenticated and its identity passes the AppIdentity type check.
 * GetTransactionPersistenceManager then builds one child manager per transaction id and records it
 * in a dictionary. At the end of the session, ClearResources rolls back, clears and disconnects
 * every recorded manager and the session manager.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Authentication;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Service.Common.Session.FensaFen
{
    public class PersistenceManagerSessionExtension : IPersistenceManagerSessionExtension
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Maps each transaction id to its manager. Ids must be unique, because entries are added
        /// with Add.
        /// </summary>
        private readonly IDictionary<string, PersistenceManager> m_TransactionPersistenceManagers = new Dictionary<string, PersistenceManager>();
        /// <summary>
        /// Guards the dictionary while ClearResources walks through it and empties it.
        /// </summary>
        private readonly object m_TransactionPersistenceManagersLock = new object();

        #region Implementation of ISessionExtension

        public IPrincipal Principal { get; private set; }

        public PersistenceManager PersistenceManager { get; private set; }

        public IDictionary<string, PersistenceManager> TransactionPersistenceManagers
        {
            get { return m_TransactionPersistenceManagers; }
        }

        public PersistenceManagerSessionConfiguration SessionConfiguration { get; private set; }

        public void Configure(ISessionConfiguration configuration)
        {
            // The counter advances only on PersistenceServerException, so there are at most five
            // tries: failures on attempts 0 to 3 sleep one second and retry, and a failure on
            // attempt 4 is rethrown. Success leaves the loop through the break, and any other
            // exception leaves it by being thrown.
            for (var pAttempts = 0; pAttempts < 5;)
            {
                try
                {
                    Logger.DebugFormat("Configuring SessionExtension using Configuration:[{0}]", configuration.ToDebugString());
                    Logger.DebugFormat("Attempt #[{0}]", pAttempts);
                    // Set before login so the LoginException handler can report the user name. A
                    // configuration of another type fails this cast and reaches the general
                    // handler.
                    SessionConfiguration = (PersistenceManagerSessionConfiguration) configuration;
                    var newPersistenceManager = new PersistenceManager(true);

                    ILoginCredential credential = new LoginCredential(SessionConfiguration.UserName, SessionConfiguration.Password, String.Empty);

                    SessionBundle sessionBundle = newPersistenceManager.Login(credential);
                    Principal = sessionBundle.Principal;

                    // Passes only when the identity's runtime type is AppIdentity or a type
                    // AppIdentity derives from. Otherwise the login still ends the loop, but
                    // PersistenceManager keeps its previous value.
                    if (Principal.Identity.IsAuthenticated && Principal.Identity.GetType().IsAssignableFrom(typeof(AppIdentity)))
                    {
                        PersistenceManager = newPersistenceManager;
                    }
                }
                catch (LoginException pLoginException)
                {
                    Logger.ErrorFormat("Could not authenticate user:[{0}]", pLoginException, SessionConfiguration.UserName);
                    // Bad credentials are not retried; they surface as an AuthenticationException
                    // with the login error as its inner exception.
                    throw new AuthenticationException(string.Format("Could not authenticate user:[{0}]", SessionConfiguration.UserName), pLoginException);
                }
                catch (PersistenceServerException ex)
                {
                    if (pAttempts < 4)
                    {
                        pAttempts++;
                        Logger.WarnFormat("Retrying after handling PersistenceServerException. Attempt #[{0}]", pAttempts);
                        Thread.Sleep(1000);
                        continue;
                    }

                    Logger.Error(x => x.Message("Rethrowing PersistenceServerException").Exception(ex));

                    throw;
                }
                catch (Exception pException)
                {
                    Logger.Error("An error occurred during configuration", pException);
                    throw;
                }
                break;
            }
        }

        public PersistenceManager GetTransactionPersistenceManager(string transactionId)
        {
            try
            {
                Logger.DebugFormat("Configuring SessionExtension using Configuration:[{0}]", SessionConfiguration.ToDebugString());

                // The child manager is built from the session manager, so Configure must have
                // succeeded first. It is tagged with the transaction id and saves inside a
                // Serializable transaction with a one-hour timeout.
                var transactionPersistenceManager = new PersistenceManager(PersistenceManager)
                {
                    Tag = transactionId,
                    DefaultSaveOptions = { TransactionSettings = new TransactionSettings(UseDTCOption.Auto, System.Transactions.IsolationLevel.Serializable, new TimeSpan(1, 0, 0)) }
                };
                Logger.DebugFormat("Created a new persistence manager for transactionid: [{0}]", transactionId);

                // A transaction id that is already present makes Add throw ArgumentException,
                // which the general handler logs and rethrows, leaving the first manager in place.
                TransactionPersistenceManagers.Add(transactionId, transactionPersistenceManager);

                return transactionPersistenceManager;
            }
            catch (LoginException pLoginException)
            {
                Logger.ErrorFormat("Could not authenticate user:[{0}]", pLoginException, SessionConfiguration.UserName);
                throw new AuthenticationException(string.Format("Could not authenticate user:[{0}]", SessionConfiguration.UserName), pLoginException);
            }
            catch (Exception pException)
            {
                Logger.Error("An error occurred during configuration", pException);
                throw;
            }
        }


        public void Attach(InstanceContext owner)
        {
            Logger.Debug("A SessionExtension has been attached to the InstanceContext");
        }

        public void Detach(InstanceContext owner)
        {
            Logger.Debug("A SessionExtension has been detached from the InstanceContext");
        }

        #endregion Implementation of ISessionExtension

        /// <summary>
        /// Throws InvalidCastException when the identity is not an AppIdentity.
        /// </summary>
        protected virtual IUser GetUserFromPrincipal(IPrincipal principle)
        {
            return new StubUser((AppIdentity) principle.Identity);
        }

        public void ClearResources()
        {
            // The idea here is to roll back anything left in the persistence managers associated with the InstanceContext associated with the session.

            Logger.Debug("ClearResources() method was called about to introduce lock.");
            // Each transaction manager with open checkpoints is rolled back before it is cleared
            // and disconnected. The dictionary is then emptied, and last the session manager is
            // cleared, disconnected and set to null, so Configure must run again before new
            // transaction managers can be built.
            lock (m_TransactionPersistenceManagersLock)
            {
                Logger.Debug("ClearResources() is now locked.");

                foreach (var pair in m_TransactionPersistenceManagers)
                {
                    Logger.Debug("Iterating through TransactionPersistenceManagers to roll back and clear these.");
                    var transactionPersistenceManager = pair.Value;

                    if (transactionPersistenceManager.IsCheckpointing)
                    {
                        transactionPersistenceManager.RollbackCheckpoints();
                    }
                    transactionPersistenceManager.Clear();
                    transactionPersistenceManager.Disconnect();
                }
                Logger.Debug("Finished rolling back and clearing TransactionPersistenceManagers through iterations.");
                m_TransactionPersistenceManagers.Clear();
                Logger.Debug("Finished clearing TransactionPersistenceManagers.");

                if (PersistenceManager != null)
                {
                    PersistenceManager.Clear();
                    PersistenceManager.Disconnect();
                    PersistenceManager = null;
                }

                Logger.Debug("Releasing ClearResources() method from lock.");
            }
            Logger.Debug("ClearResources() method is now released from lock.");
        }

        /// <summary>
        /// Copies the identity's name and user id when constructed and exposes them read-only.
        /// </summary>
        private class StubUser : IUser
        {
            private readonly string mFullName;
            private readonly object mUserId;

            public StubUser(AppIdentity pIdentity)
            {
                mFullName = pIdentity.Name;
                mUserId = pIdentity.UserID;
            }

            public string FullName
            {
                get { return mFullName; }
            }

            public object Id
            {
                get { return mUserId; }
            }
        }
    }
}

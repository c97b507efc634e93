/*
 * Hands out persistence controllers for the session behind a WCF call. Both
 * GetPersistenceController overloads pass an instance context to MakePersistenceController. That
 * method picks a session extension and requires its principal to be authenticated. It then builds
 * a fresh controller over a new PersistenceManager made from the extension's main one, or, when a
 * transaction ID is given, returns a controller tied to that transaction. Transaction controllers
 * live in a per-instance list until they report completion or timeout, when they are unhooked,
 * removed and disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Authentication;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using IdBlade = FensaFen.Persistence;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Service.Common.Session;
using System.Threading;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Api.Services
{
    public class PersistenceControllerProvider : IPersistenceControllerProvider
    {
        /// <summary>
        /// Links a transaction ID to its controller and to the extension holding its persistence
        /// manager, so cleanup can remove the manager from the right extension.
        /// </summary>
        private class TransactionedPersistenceController
        {
            public string TransactionId { get; set; }

            public PersistenceController PersistenceController { get; set; }

            public IPersistenceManagerSessionExtension PersistenceManagerSessionExtension { get; set; }
        }

        /// <summary>
        /// Open transaction controllers, one entry per ID. Entries are added in
        /// RegisterPersistenceController and removed under a lock in
        /// UnregisterPersistenceController.
        /// </summary>
        private readonly List<TransactionedPersistenceController> m_TransactionPersistenceControllers = new List<TransactionedPersistenceController>();
        /// <summary>
        /// One static extension shared by every instance, logged on with the SOAP service account.
        /// </summary>
        private static readonly PersistenceManagerSessionExtension SoapPersistenceManagerSessionExtension;

        public IPersistenceManagerSessionExtension PersistenceManagerSessionExtension
        {
            get
            {
                return SoapPersistenceManagerSessionExtension;
            }
        }

        [NonSerialized]
        static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Configures the shared extension once, with the SOAP user name and password from
        /// settings, before any instance can use it.
        /// </summary>
        static PersistenceControllerProvider()
        {
            SoapPersistenceManagerSessionExtension = new PersistenceManagerSessionExtension();
            SoapPersistenceManagerSessionExtension.Configure(
                new PersistenceManagerSessionConfiguration
                {
                    UserName = Settings.Default.SoapServiceUserName,
                    Password = Settings.Default.SoapServiceuserPassword,
                }
            );
        }

        private IPersistenceController MakePersistenceController(InstanceContext instanceContext, string transactionId)
        {
            // Any state other than Opened, such as Created, Closing or Faulted, yields null
            // instead of a controller.
            if (instanceContext == null || instanceContext.State != CommunicationState.Opened)
            {
                Logger.Debug("Instance context not available to create persistence manager");
                return null;
            }
            var extension = instanceContext.Extensions.Find<IPersistenceManagerSessionExtension>();
            // Calls hosted at the SOAP service path use the shared SOAP extension even when a
            // session extension exists. Only the host's first base address is checked.
            if (instanceContext.Host != null && instanceContext.Host.BaseAddresses[0].AbsolutePath.Equals("/Cyretix/Sequoia/SequoiaApiSoapService"))
            {
                extension = SoapPersistenceManagerSessionExtension;
            }
            if (extension == null)
            {
                // With no session extension, a context without a host also falls back to the
                // shared SOAP extension.
                if (instanceContext.Host == null)
                {
                    extension = SoapPersistenceManagerSessionExtension;
                }
            }
            if (extension == null)
            {
                Logger.Error("Session extension not found - persistence manager will not be created for session.");
            }
            if (extension.Principal == null)
            {
                Logger.Error("Session extension principal not found - persistence manager will not be created for session.");
            }
            // An unauthenticated principal stops here, so no controller of either kind is created
            // for it.
            if (!extension.Principal.Identity.IsAuthenticated)
            {
                throw new AuthenticationException(Resources.AuthenticationFailed);
            }

            // A non-empty transaction ID takes the transaction path. Null or empty gets a new
            // controller on every call.
            if (!string.IsNullOrEmpty(transactionId))
            {
                return GetTransactionPersistenceController(transactionId, extension);
            }

            IdBlade.PersistenceManager mainPersistenceManager = extension.PersistenceManager;
            if (mainPersistenceManager == null)
            {
                Logger.Error("mainPersistenceManager property of session extension is null");
            }

            // Allows up to five construction attempts, with n counting retries. Example: failures
            // on attempts 0 to 3 each cause a one-second wait, and a fifth failure at n == 4 is
            // logged and rethrown. Other exception types propagate at once.
            PersistenceController persistenceController = null;
            int n = 0;
            while (n < 5)
            {
                try
                {
                    Logger.DebugFormat("Creating new PersistenceController. Attempt #[{0}]", n);
                    // transactionId is always null or empty here, because non-empty IDs returned
                    // earlier.
                    persistenceController = new PersistenceController(new IdBlade.PersistenceManager(mainPersistenceManager), transactionId);
                    break;
                }
                catch (IdBlade.PersistenceServerException ex)
                {
                    if (n < 4)
                    {
                        n++;
                        Logger.DebugFormat("Retrying after handling PersistenceServerException. Attempt #[{0}]", n);
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error(x=>x.Message("Rethrowing PersistenceServerException") .Exception(ex));
                        throw;
                    }
                }
            }

            return persistenceController;
        }

        /// <summary>
        /// Reuse is decided by the extension's TransactionPersistenceManagers, but the controller
        /// is read from this instance's list, so both must hold the same IDs.
        /// UnregisterPersistenceController removes the ID from both.
        /// </summary>
        private IPersistenceController GetTransactionPersistenceController(string transactionId, IPersistenceManagerSessionExtension extension)
        {
            if (extension.TransactionPersistenceManagers.ContainsKey(transactionId))
            {
                return m_TransactionPersistenceControllers.First(items => items.TransactionId == transactionId)
                .PersistenceController;
            }
            // A new transaction gets its manager from the extension and is registered so that
            // completion or timeout cleans it up.
            var transactionPersistenceController = new PersistenceController(extension.GetTransactionPersistenceManager(transactionId), transactionId);
            RegisterPersistenceController(transactionId, transactionPersistenceController, extension);
            return transactionPersistenceController;
        }

        private void RegisterPersistenceController(string transactionId, PersistenceController persistenceController, IPersistenceManagerSessionExtension extension)
        {
            // IDs already listed are skipped, so handlers are attached only once per transaction.
            if (m_TransactionPersistenceControllers.Count(items => items.TransactionId.Equals(transactionId)) <= 0)
            {
                m_TransactionPersistenceControllers.Add(new TransactionedPersistenceController { TransactionId = transactionId, PersistenceController = persistenceController, PersistenceManagerSessionExtension = extension});
                persistenceController.TransactionCompleted += PersistenceControllerOnTransactionCompleted;
                persistenceController.TransactionTimedOut += PersistenceControllerOnTransactionTimedOut;
            }
        }

        private void PersistenceControllerOnTransactionTimedOut(object sender, EventArgs<string> transactionId)
        {
            UnregisterPersistenceController(transactionId);
        }

        private void PersistenceControllerOnTransactionCompleted(object sender, EventArgs<string> transactionId)
        {
            UnregisterPersistenceController(transactionId);
        }

        /// <summary>
        /// Shared by the completed and timed-out handlers. It detaches both handlers, drops the
        /// manager from the extension's dictionary and the entry from the list, then disposes the
        /// controller. An ID not in the list is ignored, so a second event for the same transaction
        /// does nothing.
        /// </summary>
        private void UnregisterPersistenceController(EventArgs<string> transactionId)
        {
            lock (m_TransactionPersistenceControllers)
            {
                if (m_TransactionPersistenceControllers.Count(items => items.TransactionId.Equals(transactionId.Data)) > 0)
                {
                    TransactionedPersistenceController found = m_TransactionPersistenceControllers.First(items => items.TransactionId == transactionId.Data);
                    found.PersistenceController.TransactionCompleted -= PersistenceControllerOnTransactionCompleted;
                    found.PersistenceController.TransactionTimedOut -= PersistenceControllerOnTransactionTimedOut;
                    found.PersistenceManagerSessionExtension.TransactionPersistenceManagers.Remove(transactionId.Data);
                    m_TransactionPersistenceControllers.Remove(found);
                    found.PersistenceController.Dispose();
                }
            }
        }

        /// <summary>
        /// Uses the current call's instance context. The checks only log, and the context is passed
        /// on unchanged.
        /// </summary>
        public IPersistenceController GetPersistenceController(string transactionId = "")
        {
            if (OperationContext.Current == null)
            {
                Logger.Error("OperationContext.Current is null - persistence manager will not be created for session.");
            }
            else if (OperationContext.Current.InstanceContext == null)
            {
                Logger.Error("OperationContext.Current.InstanceContext is null - persistence manager will not be created for session.");
            }
            return MakePersistenceController(OperationContext.Current.InstanceContext, transactionId);
        }

        /// <summary>
        /// Lets a caller supply the context directly. A null context is logged and then gets null
        /// back from MakePersistenceController.
        /// </summary>
        public IPersistenceController GetPersistenceController(InstanceContext instanceContext, string transactionId="")
        {
            if (instanceContext == null)
            {
                Logger.Error("No instance context found - persistence manager will not be created for session.");
            }
            return MakePersistenceController(instanceContext, transactionId);
        }
    }
}

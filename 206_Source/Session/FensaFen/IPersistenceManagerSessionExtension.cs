/*
 * WCF instance-context extension, also ISessionConfigurable, that exposes the session principal
 * and a main PersistenceManager. It also exposes a dictionary of persistence managers keyed by
 * transaction id, and a lookup method for a single transaction id.
 */
using System.Collections.Generic;
using System.Security.Principal;
using System.ServiceModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Service.Common.Session.FensaFen
{
        public interface IPersistenceManagerSessionExtension : IExtension<InstanceContext>, ISessionConfigurable
        {
            IPrincipal Principal { get; }
            PersistenceManager PersistenceManager { get; }
            IDictionary<string, PersistenceManager> TransactionPersistenceManagers { get; }
            PersistenceManager GetTransactionPersistenceManager(string transactionId);
        }
}

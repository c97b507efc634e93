/*
 * Disposable contract that wraps a FensaFen PersistenceManager and groups work under a transaction
 * id. Callers begin a transaction, then save, commit or roll back, and can query single entities
 * or entity lists. Events report saving, completion and time-out, and the contract also exposes
 * default save options, an optional impersonation context and SendMessage.
 */
using System;
using CYRETIX.Common;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Service.Common.Session.FensaFen
{
    public interface IPersistenceController : IDisposable
    {
        string TransactionId { get; }
        PersistenceManager PersistenceManager { get; }
        SaveOptions DefaultSaveOptions { get; set; }
        Guid? ImpersonationContext { get; set; }

        SaveResult SaveChanges();
        SaveResult CommitTransactions();
        void RollbackTransactions();
        EntityList<T> GetEntities<T>(IEntityQuery pEntityQuery) where T : Entity;
        event EventHandler<EventArgs<string>> TransactionTimedOut;
        event EventHandler<EventArgs<string>> TransactionCompleted;
        event EventHandler<EntitySavingEventArgs> Saving;
        void Clear();
        void BeginTransaction();
        T GetEntity<T>(IEntityQuery pEntityQuery) where T : Entity;
        bool SendMessage(SendMessageRequest sendMessageRequest);
    }
}

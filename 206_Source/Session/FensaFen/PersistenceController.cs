/*
 * Wraps a PersistenceManager so a caller can work either immediately or inside a named
 * transaction. With no transaction ID, SaveChanges saves at once and SendMessage sends at once.
 * With one, the constructor opens a checkpoint, saves are deferred until CommitTransactions,
 * messages are queued, and a 120-second timer rolls everything back if the transaction sits idle.
 * Commit saves, then sends the queued messages and raises TransactionCompleted; rollback and
 * timeout discard the queue instead. On every save of the manager it stamps creator and modifier
 * IDs from the impersonation context.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using System.Diagnostics;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.Services;
using SaveResult = FensaFen.Persistence.SaveResult;
using System.Linq.Expressions;
using System.Timers;
using Timer = System.Timers.Timer;


namespace CYRETIX.Sequoia.Service.Common.Session.FensaFen
{
    public class PersistenceController : IPersistenceController
    {

        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Idle limit, not a total limit: the timer restarts on each deferred save,
        /// BeginTransaction and queued message. A transaction begun at 0 s and touched at 100 s
        /// times out at 220 s.
        /// </summary>
        private const double TransactionTimeOutSeconds = 120.0;

        /// <summary>
        /// Guards the message queue during draining and clearing. Clearing can happen from the
        /// timer's Elapsed handler, which runs on a thread-pool thread.
        /// </summary>
        private readonly object m_SyncRoot = new object();

        public event EventHandler<EntitySavingEventArgs> Saving;

        /// <summary>
        /// Set only by the constructor. A null or empty value means non-transactional mode, which
        /// the members below check before deciding whether to defer.
        /// </summary>
        public string TransactionId { get; private set; }
        public PersistenceManager PersistenceManager { get; set; }

        /// <summary>
        /// When set, OnPersistenceManagerSaving writes this user ID into ModifiedBy, and into
        /// CreatedBy for entities that are new or were created by the logged-in user.
        /// </summary>
        public Guid? ImpersonationContext { get; set; }

        public SaveOptions DefaultSaveOptions
        {
            get { return PersistenceManager.DefaultSaveOptions; }
            set { PersistenceManager.DefaultSaveOptions = value; }
        }

        public event EventHandler<CYRETIX.Common.EventArgs<string>> TransactionTimedOut;
        public event EventHandler<CYRETIX.Common.EventArgs<string>> TransactionCompleted;

        /// <summary>
        /// 120 s in milliseconds, i.e. 120000; the timer is created for every controller but
        /// started only in transactional mode.
        /// </summary>
        private readonly Timer m_TransactionTimer = new Timer(TimeSpan.FromSeconds(TransactionTimeOutSeconds).TotalMilliseconds);
        private readonly Queue<SendMessageRequest> m_SendMessageRequests = new Queue<SendMessageRequest>();

        public PersistenceController(PersistenceManager persistenceManager, string transactionId = "")
        {
            PersistenceManager = persistenceManager;
            // Subscribed in both modes, so the creator and modifier stamping runs on every save;
            // Dispose removes the handler.
            persistenceManager.Saving += OnPersistenceManagerSaving;
            
            if (String.IsNullOrEmpty(transactionId))
            {
                return;
            }

            // Opening the checkpoint here gives a later timeout or RollbackTransactions a
            // checkpoint to roll back to.
            PersistenceManager.BeginCheckpoint();
            InitialiseTransacionTimer(transactionId);
        }

        private void InitialiseTransacionTimer(string transactionId)
        {
            TransactionId = transactionId;
            m_TransactionTimer.Elapsed += OnTransactionTimedOut;
            m_TransactionTimer.Start();
            Logger.DebugFormat("Started transaction timer for transaction id:[{0}]", transactionId);
        }

        private void StopTransacionTimer()
        {
            m_TransactionTimer.Stop();
            m_TransactionTimer.Elapsed -= OnTransactionTimedOut;
            Logger.DebugFormat("Stopped transaction timer for transaction id:[{0}]", TransactionId);
        }

        private void TouchTransactionTimer()
        {
            if (String.IsNullOrEmpty(TransactionId))
            {
                return;
            }

            // Stop then Start restarts the interval from zero instead of continuing the current
            // count.
            m_TransactionTimer.Stop();
            m_TransactionTimer.Start();
            Logger.DebugFormat("Transaction timer has been refreshed for transaction id:[{0}]", TransactionId);
        }

        private void OnTransactionTimedOut(object sender, ElapsedEventArgs e)
        {
            // Stopping the timer and unsubscribing first makes the timeout act once; this handler
            // runs on a timer thread, not the caller's.
            StopTransacionTimer();
            
            // Rolls back only if the manager still reports that it is checkpointing.
            if (PersistenceManager.IsCheckpointing)
            {
                PersistenceManager.RollbackCheckpoints();
            }
            DiscardQueuedMessages();
            Logger.DebugFormat("Transaction has timed out id:[{0}]. Persistence Manager Checkpoints have been rolled back", TransactionId);
            if (TransactionTimedOut != null)
            {
                TransactionTimedOut(this, new CYRETIX.Common.EventArgs<string>(TransactionId));
            }
        }

        /// <summary>
        /// In transactional mode nothing is written. The call only extends the idle timer and
        /// returns SaveResult.NoOperation; the real save happens in CommitTransactions.
        /// </summary>
        public SaveResult SaveChanges()
        {
            if (string.IsNullOrEmpty(TransactionId))
            {
                return CommitChanges();
            }

            Logger.DebugFormat("Persistence manager is in transaction id:[{0}]. Save will be deferred.",
                TransactionId);

            TouchTransactionTimer();

            return SaveResult.NoOperation;
        }

        /// <summary>
        /// Commits through the same path as a non-transactional save; calling it with no
        /// transaction ID throws.
        /// </summary>
        public SaveResult CommitTransactions()
        {
            if (string.IsNullOrEmpty(TransactionId))
            {
                throw new ArgumentNullException("A TransactionId has not been set");
            }
            Logger.DebugFormat("Committing Transaction id:[{0}]", TransactionId);
            return CommitChanges();
        }

        private SaveResult CommitChanges()
        {
            Logger.Debug("Saving changes");
            // The save runs before any queued message is sent, so messages leave only after this
            // call returns.
            var saveResult = PersistenceManager.SaveChanges();
            Logger.DebugFormat("Saved changed for persistence manager. SaveResult.Ok:[{0}]", saveResult.Ok);
            if (!String.IsNullOrEmpty(TransactionId))
            {
                StopTransacionTimer();
                Logger.Debug("Sending Messages");
                SendQueuedMessages();
                Logger.Debug("Messages have been sent");
                if (TransactionCompleted != null)
                {
                    TransactionCompleted(this, new CYRETIX.Common.EventArgs<string>(TransactionId));
                }
            }

            return saveResult;
        }

        private void SendQueuedMessages()
        {
            if (String.IsNullOrEmpty(TransactionId))
            {
                return;
            }

            lock (m_SyncRoot)
            {
                while (m_SendMessageRequests.Count > 0)
                {
                    // Drains in first-in, first-out order through Send; a request whose send
                    // returns false is not re-queued.
                    Send(m_SendMessageRequests.Dequeue());
                }
            }
        }

        private void DiscardQueuedMessages()
        {
            lock (m_SyncRoot)
            {
                m_SendMessageRequests.Clear();
            }
        }

        private bool Send(SendMessageRequest sendMessageRequest)
        {
            // Each request type selects one ISendMessageService overload, and all three pass the
            // business object's own PersistenceManager, not this controller's. A type not listed
            // returns false.
            switch (sendMessageRequest.SendMessageRequestType)
            {
                case SendMessageRequestType.Gateway:
                    return sendMessageRequest.SendMessageService.Send(sendMessageRequest.BusinessObject,
                        sendMessageRequest.GatewayName,
                        sendMessageRequest.MessageType,
                        sendMessageRequest.MessageSubType,
                        sendMessageRequest.BusinessObject.PersistenceManager);
                case SendMessageRequestType.GatewayNoMessageSubType:
                    return sendMessageRequest.SendMessageService.Send(sendMessageRequest.BusinessObject,
                        sendMessageRequest.GatewayName,
                        sendMessageRequest.MessageType,
                        sendMessageRequest.BusinessObject.PersistenceManager);
                case SendMessageRequestType.ProcessUri:
                    return sendMessageRequest.SendMessageService.Send(sendMessageRequest.BusinessObject,
                        sendMessageRequest.ProcessUri,
                        sendMessageRequest.BusinessObject.PersistenceManager);
            }
            return false;
        }

        public void RollbackTransactions()
        {
            // Rolls back even outside a transaction. In transactional mode it also stops the
            // timer, drops queued messages and raises TransactionCompleted, the same event a
            // commit raises.
            PersistenceManager.RollbackCheckpoints();
            if (!string.IsNullOrEmpty(TransactionId))
            {
                StopTransacionTimer();
                DiscardQueuedMessages();

                if (TransactionCompleted != null)
                {
                    TransactionCompleted(this, new CYRETIX.Common.EventArgs<string>(TransactionId));
                }
            }
        }

        public EntityList<T> GetEntities<T>(IEntityQuery pEntityQuery) where T : Entity
        {
            return PersistenceManager.GetEntities<T>(pEntityQuery);
        }

        public void Clear()
        {
            // Works only in non-transactional mode: clears the manager's entities and query cache,
            // disconnects it and drops the reference, so a new PersistenceManager must be set
            // before further use. In transactional mode the call does nothing.
            if (String.IsNullOrEmpty(TransactionId))
            {
                PersistenceManager.Clear();
                PersistenceManager.QueryCache.Clear();
                PersistenceManager.Disconnect();
                PersistenceManager = null;
            }
        }

        public void BeginTransaction()
        {
            if (String.IsNullOrEmpty(TransactionId))
            {
                throw new ArgumentNullException("A TransactionId has not been set");
            }
            // Adds another checkpoint on top of the one the constructor opened, then restarts the
            // idle timer.
            PersistenceManager.BeginCheckpoint();
            TouchTransactionTimer();
        }

        public T GetEntity<T>(IEntityQuery pEntityQuery) where T : Entity
        {
            return PersistenceManager.GetEntity<T>(pEntityQuery);
        }

        public bool SendMessage(SendMessageRequest sendMessageRequest)
        {
            if (String.IsNullOrEmpty(TransactionId))
            {
                return Send(sendMessageRequest);
            }
            // Queued rather than sent; the true returned here is not the result of a send, which
            // happens only at commit.
            m_SendMessageRequests.Enqueue(sendMessageRequest);
            TouchTransactionTimer();
            return true;
        }

        private void OnPersistenceManagerSaving(object sender, EntitySavingEventArgs e)
        {
            // Saving listeners run before any entity's BeforeSave.
            RaiseSaving(e);

            // Read once per save event and compared with each entity's CreatedBy.
            var loggedInUserId = PersistenceManager.GetLoggedInUserId();

            foreach (var entity in e.Entities)
            {
                var commonEntity = entity as ICommonEntity;

                if (commonEntity == null)
                {
                    continue;
                }

                bool setCreator = false;
                bool createSet = false;
                IEditableEntity editableEntity = null;

                if (ImpersonationContext.HasValue)
                {
                    editableEntity = entity as IEditableEntity;
                    if (editableEntity != null)
                    {
                        setCreator = true;
                        if (editableEntity.CreatedBy == Guid.Empty
                            || editableEntity.CreatedBy == loggedInUserId)
                            createSet = true;
                    }
                }

                // Called for every ICommonEntity, with or without impersonation.
                commonEntity.BeforeSave();

                if (setCreator)
                {
                    if (createSet)
                        editableEntity.CreatedBy = ImpersonationContext.Value;

                    editableEntity.ModifiedBy = ImpersonationContext.Value;
                }

            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        
        }

        /// <summary>
        /// Detaches from the manager's Saving event and disables the timer with its handler, so
        /// neither calls back into this controller. The manager itself is not cleared or
        /// disconnected here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (PersistenceManager != null)
                {
                    PersistenceManager.Saving -= OnPersistenceManagerSaving;
                    PersistenceManager = null;
                }

                if (m_TransactionTimer != null)
                {
                    m_TransactionTimer.Enabled = false;
                    m_TransactionTimer.Elapsed -= OnTransactionTimedOut;
                }
            }
        }

        private void RaiseSaving(EntitySavingEventArgs args)
        {
            if (Saving != null)
            {
                Saving(this, args);
            }
        }
    }
}

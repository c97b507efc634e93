/*
 * Creates and tracks persistence controllers, each over its own PersistenceManager built from the
 * default manager and named by a unique scope string. Creation retries when a
 * PersistenceServerException is thrown, and every controller it creates is kept in a list. That
 * list is used to merge changed entities into the other controllers and to dispose them all. A
 * single shared controller is created on first request and tracked like any other.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using FensaFen.Persistence;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;
using Thread=System.Threading.Thread;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public class PersistenceControllerService : IPersistenceControllerService, IDisposable
    {
        /// <summary>
        /// In a static field initializer the current method is the static constructor, so
        /// DeclaringType resolves to this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Counts consecutive failed attempts in CreatePersistenceController. It is an instance
        /// field so the count carries across the recursive calls, and it is reset to 0 after a
        /// success.
        /// </summary>
        private int m_PersistenceServerExceptionRetryCount;

        private readonly List<PersistenceController> m_PersistenceControllers;
        private IPersistenceController m_SharedController;

        protected IMessageBoxService MessageBox { get; private set; }

        protected IEventAggregator EventAggregator { get; set; }

        public PersistenceControllerService(IMessageBoxService messageBox, IEventAggregator eventAggregator)
        {
            MessageBox = messageBox;
            EventAggregator = eventAggregator;
            m_PersistenceControllers = new List<PersistenceController>();
        }

        /// <summary>
        /// Created on the first call and returned on every later call.
        /// </summary>
        public IPersistenceController GetSharedPersistenceController()
        {
            if (m_SharedController == null)
            {
                m_SharedController = CreatePersistenceController();
            }

            return m_SharedController;
        }

        public IPersistenceController CreatePersistenceController()
        {
            string scope = string.Format("persistenceController://{0}", Guid.NewGuid());

            PersistenceController persistenceController;
            try
            {
                persistenceController = new PersistenceController(this, new PersistenceManager(PersistenceManager.DefaultManager), scope, MessageBox, EventAggregator);
            }
            catch (PersistenceServerException ex)
            {
                // Retries by recursion until the counter reaches 3. Attempts at counts 0, 1 and 2
                // fail and recurse, and a failure at count 3 rethrows, so there are at most four
                // tries with no delay between them.
                if (m_PersistenceServerExceptionRetryCount == 3)
                {
                    Logger.Error(x => x.Message("PersistenceServerException thrown {0} times when attempting to create PersistenceController...giving up",  m_PersistenceServerExceptionRetryCount).Exception(ex));
                    throw;
                }

                Logger.Warn(x => x.Message("PersistenceServerException thrown when creating PersistenceController...retrying").Exception(ex));

                ++m_PersistenceServerExceptionRetryCount;

                return CreatePersistenceController();
            }

            m_PersistenceServerExceptionRetryCount = 0;

            m_PersistenceControllers.Add(persistenceController);

            return persistenceController;
        }

        public ISynchronisedPersistenceController<TEntity> CreateSyncronisedPersistenceController<TEntity>()
            where TEntity : Entity
        {
            // Connects the default manager if needed before any controller's manager is built from
            // it.
            if (PersistenceManager.DefaultManager.IsConnected == false)
            {
                PersistenceManager.DefaultManager.Connect();
            }

            // Try a few times incase of a transient server exception
            int repeat = 3;
            SynchronisedPersistenceController<TEntity> controller = null;

            // repeat counts down from 3. A failure with attempts left sleeps 500 ms and loops, the
            // third failure rethrows, and a success sets repeat to 0 to leave the loop.
            while (repeat > 0)
            {
                try
                {
                    string scope = string.Format("syncController://{0}", Guid.NewGuid());

                    controller = new SynchronisedPersistenceController<TEntity>(this, new PersistenceManager(PersistenceManager.DefaultManager), scope, MessageBox, EventAggregator);
                    repeat = 0;
                }
                catch (PersistenceServerException)
                {
                    repeat--;
                    if (repeat == 0)
                    {
                        throw;
                    }
                    Thread.Sleep(500);
                }
            }
            
            // Synchronised controllers join the same list, so they also receive merges and are
            // disposed with the service.
            m_PersistenceControllers.Add(controller);

            return controller;
        }

        internal IEnumerable<PersistenceController> PersistenceControllers
        {
            // Exposed read-only, so the list changes only through the create methods and
            // ReleasePersistenceManager.
            get { return m_PersistenceControllers.AsReadOnly(); }
        }

        internal void ReleasePersistenceManager(PersistenceController persistenceController)
        {
            // An untracked controller no longer receives merges and is not disposed by this
            // service.
            m_PersistenceControllers.Remove(persistenceController);
        }

        public bool IsDisposed { get; private set; }
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only an explicit Dispose call does any work, and a second call returns early.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing == false)
            {
                return;
            }

            if (IsDisposed)
            {
                return;
            }

            DisposePersistenceControllers();

            IsDisposed = true;
        }

        private void DisposePersistenceControllers()
        {
            // Each controller is disposed in turn, and exceptions are swallowed so that one
            // failing controller does not stop the rest.
            foreach (PersistenceController pc in new IterIsolate(m_PersistenceControllers))
            {
                try
                {
                    pc.Dispose();
                }
                catch
                {
                    // no one wants to see that we have an exception...
                    // just continue silently
                }
            }
        }

        /// <summary>
        /// A single EntityMergeStrategy built from the changed entities is passed to every tracked
        /// controller except the one the changes came from.
        /// </summary>
        internal void MergeChangesWithOtherControllers(PersistenceController originalController, IList<Entity> entities)
        {
            var mergeStrategy = new EntityMergeStrategy(entities);

            foreach (PersistenceController pc in m_PersistenceControllers)
            {
                if (pc != originalController)
                {
                    pc.MergeEntityManagerChanges(mergeStrategy);
                }
            }
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Provides for persistence against DevForce EntityManager. 
    /// Decouples classes from DevForce.
    /// </summary>
    public class PersistenceController : IPersistenceController, IDisposable
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private PersistenceManager m_PersistenceManager;

        private readonly AsyncDelegateManager<FetchDataAsyncSuccessfulDelegate, FetchDataAsyncFailedDelegate> m_AsyncMarkerManager;

        /// <summary>
        /// Determines whether EntityManager has any changes which can be saved.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                ThrowIfDisposed();
                return m_PersistenceManager.HasChanges();
            }
        }

        /// <summary>
        /// Gets or sets the event aggregator.
        /// </summary>
        protected IEventAggregator EventAggregator { get; set; }

        /// <summary>
        /// Gets the parent <see cref="PersistenceControllerService"/>.
        /// </summary>
        protected PersistenceControllerService ParentService { get; private set; }
        
        /// <summary>
        /// Gets the behaviours for the <see cref="PersistenceController"/>.
        /// </summary>
        public IPersistenceBehaviourCollection Behaviours { get; private set; }

        /// <summary>
        /// Gets the underlying <see cref="PersistenceManager"/>.
        /// </summary>
        internal PersistenceManager PersistenceManager
        {
            get { return m_PersistenceManager; }
        }

        /// <summary>
        /// Gets the identity of the user which is logged in.  
        /// Auto creates the identity if user is valid and not present in db.
        /// </summary>
        public User LoggedInUser
        {
            get { return GetLoggedInUser(); }
        }

        /// <summary>
        /// Gets the controller's uri.
        /// </summary>
        public string ControllerUri { get; private set; }

        /// <summary>
        /// Finalizes an instance of the PersistenceController class.
        /// </summary>
        ~PersistenceController()
        {
            Dispose(false);
        }

        /// <summary>
        /// Initializes a new instance of the PersistenceController class.
        /// </summary>
        /// <param name="parentService">Parent PersistenceControllerService.</param>
        /// <param name="persistenceManager">The underlying PersistenceManager.</param>
        /// <param name="controllerUri">Controller's uri.</param>
        /// <param name="messageBox">The message box service.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        internal PersistenceController(
            PersistenceControllerService parentService, 
            PersistenceManager persistenceManager, 
            string controllerUri,
            IMessageBoxService messageBox, 
            IEventAggregator eventAggregator)
        {
            EventAggregator = eventAggregator;
            ParentService = parentService;
            ControllerUri = controllerUri;
            m_PersistenceManager = persistenceManager;
            m_PersistenceManager.DefaultQueryStrategy = QueryStrategy.Normal;
            HookupPersistenceManager();
            
            m_AsyncMarkerManager = new AsyncDelegateManager<FetchDataAsyncSuccessfulDelegate, FetchDataAsyncFailedDelegate>();

            Behaviours = new PersistenceBehaviourCollection(m_PersistenceManager, messageBox, EventAggregator);
        }

        /// <summary>
        /// Gets the identity of the user which is logged in.
        /// Auto creates the identity if user is valid and not present in db.
        /// </summary>
        private User GetLoggedInUser()
        {
            return m_PersistenceManager.GetLoggedInUser();
        }
        
        /// <summary>
        /// Re-connects to the EntityServer.
        /// </summary>
        public void Reconnect()
        {
            var retry = false;
            for (int i = 0; i < 3; i++)
            {
                if (retry)
                {
                    Logger.Warn(x => x.Message("Persistence manager still not connected. pausing for 150ms before retrying", new object[0]));
                    System.Threading.Thread.Sleep(150);
                }

                Logger.Debug(x => x.Message("Checking if persistence manager reconnect is required", new object[0]));
                if (!m_PersistenceManager.IsConnected)
                {
                    Logger.Info(x => x.Message("Reconnect is required. Attempting to reconnect"));
                    m_PersistenceManager.Connect();
                    if (!m_PersistenceManager.IsConnected)
                    {
                        retry = true;
                    }
                }
                else
                {
                    Logger.Debug(x => x.Message("Persistence manager indicated that it is connected."));
                    break;
                }
            }
        }

        /// <summary>
        /// Imports and merges changes from entities.
        /// </summary>
        /// <param name="entities">Entities to import and merge.</param>
        public void ImportEntities(IEnumerable<Entity> entities)
        {
            m_PersistenceManager.ImportEntities(entities, MergeStrategy.OverwriteChanges);
        }

        /// <summary>
        /// Get an instance of the parameter's EntityManager.  Best if used with the sepatate lambda syntax. 
        /// eg. CreateEntity(em => em.TEntity()).
        /// </summary>
        /// <typeparam name="TEntity">The DevForce type of entity to create.  Syntax sugar provided via extension methods on service interfaces.</typeparam>
        /// <param name="exp">Expression wich resolves to the correct constructor.</param>
        /// <returns>Entity which is initialised with the PersistenceManager.</returns>
        public TEntity CreateEntity<TEntity>(Expression<Func<PersistenceManager, TEntity>> exp) where TEntity : Entity
        {
            return exp.Compile()(m_PersistenceManager);
        }

        /// <summary>
        /// Get an instance of the parameter's EntityManager.  Best if used with the sepatate lambda syntax.
        /// eg. CreateEntity(em => em.ServiceType(args)).
        /// </summary>
        /// <typeparam name="TEntity">The DevForce type of entity to create.  Syntax sugar provided via extension methods on service interfaces.</typeparam>
        /// <typeparam name="TArg">The type of constructor argument.</typeparam>
        /// <param name="exp">Expression wich resolves to the correct constructor.</param>
        /// <param name="arg">The argument for TEntity's constructor.</param>
        /// <returns>Entity which is initialised with the PersistenceManager.</returns>
        public TEntity CreateEntity<TEntity, TArg>(Expression<Func<PersistenceManager, TArg, TEntity>> exp, TArg arg) where TEntity : Entity
        {
            return exp.Compile()(m_PersistenceManager, arg);
        }

        /// <summary>
        /// Get an instance of the parameter's EntityManager.  Best if used with the sepatate lambda syntax.
        /// eg. CreateEntity((em, p1, p2) => em.ServiceType(p1, p2)).
        /// </summary>
        /// <typeparam name="TEntity">The DevForce type of entity to create.  Syntax sugar provided via extension methods on service interfaces.</typeparam>
        /// <typeparam name="TArg1">The type of first argument.</typeparam>
        /// <typeparam name="TArg2">The type of second argument.</typeparam>
        /// <param name="exp">Expression wich resolves to the correct constructor.</param>
        /// <param name="arg1">First argument.</param>
        /// <param name="arg2">Second argument.</param>
        /// <returns>Entity which is initialised with the PersistenceManager.</returns>
        public TEntity CreateEntity<TEntity, TArg1, TArg2>(Expression<Func<PersistenceManager, TArg1, TArg2, TEntity>> exp, TArg1 arg1, TArg2 arg2) where TEntity : Entity
        {
            return exp.Compile()(m_PersistenceManager, arg1, arg2);
        }

        /// <summary>
        /// Get an instance of the parameter's EntityManager.  Best if used with the sepatate lambda syntax.
        /// eg. CreateEntity((em, p1, p2, p3) => em.ServiceType(p1, p2, p3)).
        /// </summary>
        /// <typeparam name="TEntity">The DevForce type of entity to create.  Syntax sugar provided via extension methods on service interfaces.</typeparam>
        /// <typeparam name="TArg1">The type of first argument.</typeparam>
        /// <typeparam name="TArg2">The type of second argument.</typeparam>
        /// <typeparam name="TArg3">The type of third argument.</typeparam>
        /// <param name="exp">Expression wich resolves to the correct constructor.</param>
        /// <param name="arg1">First argument.</param>
        /// <param name="arg2">Second argument.</param>
        /// <param name="arg3">Third argument.</param>
        /// <returns>Entity which is initialised with the PersistenceManager.</returns>
        public TEntity CreateEntity<TEntity, TArg1, TArg2, TArg3>(Expression<Func<PersistenceManager, TArg1, TArg2, TArg3, TEntity>> exp, TArg1 arg1, TArg2 arg2, TArg3 arg3) where TEntity : Entity
        {
            return exp.Compile()(m_PersistenceManager, arg1, arg2, arg3);
        }

        /// <summary>
        /// Gets the null entity.
        /// </summary>
        /// <typeparam name="TEntity">The type of entity required.</typeparam>
        /// <returns>The null entity.</returns>
        public TEntity GetNullEntity<TEntity>() where TEntity : Entity
        {
            return m_PersistenceManager.GetNullEntity<TEntity>();
        }

        /// <summary>
        /// Hooks up the persistence manager's event handlers.
        /// </summary>
        private void HookupPersistenceManager()
        {
            UnhookPersistenceManager();

            m_PersistenceManager.GetEntitiesCompleted += GetEntitiesCompletedHandler;
            m_PersistenceManager.Saved += PersistenceControllerEntitiesChanged;
            m_PersistenceManager.PersistenceServerError += OnPersistenceManagerPersistenceServerError;
        }

        /// <summary>
        /// Unhooks all event handlers.
        /// </summary>
        private void UnhookPersistenceManager()
        {
            if (m_PersistenceManager != null)
            {
                m_PersistenceManager.GetEntitiesCompleted -= GetEntitiesCompletedHandler;
                m_PersistenceManager.Saved -= PersistenceControllerEntitiesChanged;
                m_PersistenceManager.PersistenceServerError -= OnPersistenceManagerPersistenceServerError;
            }

            CancelRunningQueries();
        }
        private void OnPersistenceManagerPersistenceServerError(object sender, PersistenceServerErrorEventArgs e)
        {
            if (e.Exception.Message.Contains("IX_UniqueJob"))
            {
                Logger.Debug(x => x.Message("Unexpected persistenceServer exception has occured.")
                                                                                 .Exception(e.Exception));
            }
            else
            {
                Logger.Error(x => x.Message("Unexpected persistenceServer exception has occured.")
                                                                                 .Exception(e.Exception));
        
            }
        }
                 

        private void PersistenceControllerEntitiesChanged(object sender, EntitySavedEventArgs args)
        {
            ParentService.MergeChangesWithOtherControllers(this, args.Entities);
        }

        /// <summary>
        /// Cancell all running queries.
        /// </summary>
        private void CancelRunningQueries()
        {
            if (m_AsyncMarkerManager == null)
            {
                return;
            }

            foreach (Guid syncId in m_AsyncMarkerManager.ToArray())
            {
                m_AsyncMarkerManager.RemoveSyncId(syncId);
                m_PersistenceManager.CancelAsync(syncId);
            }
            
        }

        /// <summary>
        /// Gets a list of entities matching the specified type.
        /// </summary>
        /// <typeparam name="TEntity">The type of entities required.</typeparam>
        /// <returns>The specified entity list.</returns>
        public IList<TEntity> FetchEntities<TEntity>() where TEntity : Entity
        {
            Reconnect();
            return m_PersistenceManager.GetEntities<TEntity>();
        }

        /// <summary>
        /// Gets a list of entities matching the specified type and query.
        /// </summary>
        /// <typeparam name="TEntity">The type of entities required.</typeparam>
        /// <param name="entityQuery">Query used to filter</param>
        /// <returns>The specified entity list.</returns>
        public IList<TEntity> FetchEntities<TEntity>(IEntityQuery entityQuery) where TEntity : Entity
        {
            Reconnect();
            return m_PersistenceManager.GetEntities<TEntity>(entityQuery);
        }

        /// <summary>
        /// Gets a list of entities matching the specified type and primary key.
        /// </summary>
        /// <typeparam name="TEntity">The type of entities required.</typeparam>
        /// <param name="primaryKeyList">The key for this obj</param>
        /// <returns>The specified entity list.</returns>
        public IList<TEntity> FetchEntities<TEntity>(PrimaryKeyList primaryKeyList) where TEntity : Entity
        {
            Reconnect();
            return m_PersistenceManager.GetEntities<TEntity>(primaryKeyList);
        }

        /// <summary>
        /// Gets a list of entities matching the specified type and strategy.
        /// </summary>
        /// <typeparam name="TEntity">The type of entities required.</typeparam>
        /// <param name="queryStrategy">Query Strategy</param>
        /// <returns>The specified entity list.</returns>
        public IList<TEntity> FetchEntities<TEntity>(QueryStrategy queryStrategy) where TEntity : Entity
        {
            Reconnect();
            return m_PersistenceManager.GetEntities<TEntity>(queryStrategy);
        }

        /// <summary>
        /// Gets a list of entities matching the specified type and row state.
        /// </summary>
        /// <typeparam name="TEntity">The type of entities required.</typeparam>
        /// <param name="rowState">DataRowState used to filter results.</param>
        /// <returns>The specified entity list.</returns>
        public IList<TEntity> FetchEntities<TEntity>(DataRowState rowState) where TEntity : Entity
        {
            Reconnect();
            return m_PersistenceManager.GetEntities<TEntity>(rowState);
        }

        /// <summary>
        /// Gets a list of entities matching the specified type and row state.
        /// </summary>
        /// <typeparam name="TEntity">The type of entities required.</typeparam>
        /// <param name="entityQuery">Query used to filter</param>
        /// <param name="queryStrategy">Query Strategy</param>
        /// <returns>The specified entity list.</returns>
        public IList<TEntity> FetchEntities<TEntity>(IEntityQuery entityQuery, QueryStrategy queryStrategy) where TEntity : Entity
        {
            Reconnect();
            return m_PersistenceManager.GetEntities<TEntity>(entityQuery, queryStrategy);
        }

        /// <summary>
        /// Gets a list of entities matching the specified type and primary key.
        /// </summary>
        /// <typeparam name="TEntity">The type of entities required.</typeparam>
        /// <param name="primaryKeyList">The key for this obj</param>
        /// <param name="queryStrategy">Query Strategy</param>
        /// <returns>The specified entity list.</returns>
        public IList<TEntity> FetchEntities<TEntity>(
            PrimaryKeyList primaryKeyList,
            QueryStrategy queryStrategy)
            where TEntity : Entity
        {
            Reconnect();
            return m_PersistenceManager.GetEntities<TEntity>(primaryKeyList, queryStrategy);
        }

        /// <summary>
        /// Gets a list of entities asynchronously.
        /// </summary>
        /// <typeparam name="TEntity">The type of entities required.</typeparam>
        /// <param name="query">Query used to filter</param>
        /// <param name="syncId">A unique Id that will be passed back to successCallback and failCallback methods.</param>
        /// <param name="successCallback">The callback to invoke when the query completes if successful. First arguement is an IEnumberable of Entities returned.</param>
        /// <param name="failCallback">The callback to invoke when the query completes if unsuccessful.</param>
        public void FetchEntitiesAsync<TEntity>(IEntityQuery query, Guid syncId, FetchDataAsyncSuccessfulDelegate successCallback, FetchDataAsyncFailedDelegate failCallback) where TEntity : Entity
        {
            FetchEntitiesAsync<TEntity>(query, syncId, successCallback, failCallback, QueryStrategy.DataSourceOnly);
        }

        /// <summary>
        /// Gets a list of entities asynchronously.
        /// </summary>
        /// <param name="query">Query used to filter</param>
        /// <param name="syncId">A unique Id that will be passed back to successCallback and failCallback methods.</param>
        /// <param name="successCallback">The callback to invoke when the query completes if successful. First arguement is an IEnumberable of Entities returned.</param>
        /// <param name="failCallback">The callback to invoke when the query completes if unsuccessful.</param>
        public void FetchEntitiesAsync(IEntityQuery query, Guid syncId, FetchDataAsyncSuccessfulDelegate successCallback, FetchDataAsyncFailedDelegate failCallback)
        {
            FetchEntitiesAsync(query, syncId, successCallback, failCallback, QueryStrategy.DataSourceOnly);
        }


        /// <summary>
        /// Gets a list of entities asynchronously.
        /// </summary>
        /// <typeparam name="TEntity">The type of entities required.</typeparam>
        /// <param name="query">Query used to filter</param>
        /// <param name="syncId">A unique Id that will be passed back to successCallback and failCallback methods.</param>
        /// <param name="successCallback">The callback to invoke when the query completes if successful. First arguement is an IEnumberable of Entities returned.</param>
        /// <param name="failCallback">The callback to invoke when the query completes if unsuccessful.</param>
        /// <param name="queryStrategy">Query Strategy</param>
        public void FetchEntitiesAsync<TEntity>(IEntityQuery query, Guid syncId, FetchDataAsyncSuccessfulDelegate successCallback, FetchDataAsyncFailedDelegate failCallback, QueryStrategy queryStrategy) where TEntity : Entity
        {
            m_AsyncMarkerManager.AddSyncId(syncId, successCallback, failCallback);
            Reconnect();
            m_PersistenceManager.GetEntitiesAsync<TEntity>(query, queryStrategy, syncId, -1);
        }

        /// <summary>
        /// Gets a list of entities asynchronously.
        /// </summary>
        /// <param name="query">Query used to filter</param>
        /// <param name="syncId">A unique Id that will be passed back to successCallback and failCallback methods.</param>
        /// <param name="successCallback">The callback to invoke when the query completes if successful. First arguement is an IEnumberable of Entities returned.</param>
        /// <param name="failCallback">The callback to invoke when the query completes if unsuccessful.</param>
        /// <param name="queryStrategy">Query Strategy</param>
        public void FetchEntitiesAsync(IEntityQuery query, Guid syncId, FetchDataAsyncSuccessfulDelegate successCallback, FetchDataAsyncFailedDelegate failCallback, QueryStrategy queryStrategy)
        {
            m_AsyncMarkerManager.AddSyncId(syncId, successCallback, failCallback);
            Reconnect();
            m_PersistenceManager.GetEntitiesAsync(query, queryStrategy, syncId);
        }

        /// <summary>
        /// Handles the GetEntitiesCompleted for the persistence manager and invokes the relevant delegate.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="FensaFen.Persistence.GetEntitiesCompletedEventArgs"/> instance containing the event data.</param>
        private void GetEntitiesCompletedHandler(object sender, GetEntitiesCompletedEventArgs e)
        {
            e.TimerInterval = -1;

            if (!(e.UserState is Guid))
            {
                Logger.Error(x => x.Message("GetEntitiesCompletedHandler was called without a valid UserState.  Ensure PersistenceContoller is being used."));
                return;
            }

            var syncMarker = m_AsyncMarkerManager.RemoveSyncId((Guid)e.UserState);
            if (syncMarker == null)
            {
                // This is a sync operation
                return;
            }
            
            if (e.Error != null)
            {
                // Failed with error
                if (syncMarker.FailDelegate != null)
                {
                    syncMarker.FailDelegate((Exception)e.Error, (Guid)e.UserState);
                }
            }
            else
            {
                // Success            
                if (syncMarker.SuccessDelegate != null)
                {
                    syncMarker.SuccessDelegate(e.Entities, (Guid)e.UserState);
                }
            }
        }

        /// <summary>
        /// Default save order.
        /// </summary>
        /// <param name="typeSaveOrder">Order in which entities should ideally be saved.</param>
        public void SetDefaultSaveOrder(params Type[] typeSaveOrder)
        {
            m_PersistenceManager.DefaultSaveOptions.PersistenceOrder = typeSaveOrder;
        }

        /// <summary>
        /// Saves the entities.
        /// </summary>
        /// <param name="entitiesToSave">The entities to save.</param>
        /// <returns>True if save successful.</returns>
        public bool SaveChanges(IList<Entity> entitiesToSave)
        {
            try
            {
                if (!m_PersistenceManager.IsConnected)
                {
                    Reconnect();
                    if (!m_PersistenceManager.IsConnected)
                    {
                        return false;
                    }
                }

                SaveResult result;
                if (entitiesToSave == null)
                {
                    result = m_PersistenceManager.SaveChanges();
                }
                else
                {
                    result = m_PersistenceManager.SaveChanges(entitiesToSave);
                }

                return result.Ok;
            }
            catch (PersistenceManagerSaveException ex)
            {
                Logger.Debug(x => x.Message("Save Error").Exception(ex));
                return false;
            }
            catch (PersistenceServerException ex)
            {
                Logger.Debug(x => x.Message("Server returned save Error").Exception(ex));
                return false;
            }
        }

        /// <summary>
        /// Saves all entities.
        /// </summary>
        /// <returns>True if save successful.</returns>
        public bool SaveChanges()
        {
            return SaveChanges(null);
        }

        /// <summary>
        /// Disables transactions when calling SaveChanges.
        /// </summary>
        public void DisableTransactions()
        {
            m_PersistenceManager.DefaultSaveOptions.IsTransactional = false;
        }

        /// <summary>
        /// Discards all unsaved modifications.
        /// </summary>
        public void RejectChanges()
        {
            ThrowIfDisposed();
            m_PersistenceManager.RejectChanges();
        }

        /// <summary>
        /// Discards all unsaved modifications of referenced entities
        /// </summary>
        /// <param name="entities">A list of one or more entities</param>
        public void RemoveEntities(IEnumerable entities)
        {
            m_PersistenceManager.RemoveEntities(entities);
        }

        public int BeginCheckpoint()
        {
            return m_PersistenceManager.BeginCheckpoint();
        }

        /// <summary>
        /// Rolls back to the last checkpoint.
        /// </summary>
        /// <returns>The result of the rollback.</returns>
        public int RollbackCheckpoint()
        {
            return m_PersistenceManager.RollbackCheckpoint();
        }

        /// <summary>
        /// Clears all checkpoints.
        /// </summary>
        public void ClearCheckpoints()
        {
            m_PersistenceManager.ClearCheckpoints();
        }

        /// <summary>
        /// Merges changes from the passed in changeset and the current changeset.
        /// </summary>
        /// <param name="mergeStrategy">Strategy describing what changes should be taken.</param>
        internal virtual void MergeEntityManagerChanges(EntityMergeStrategy mergeStrategy)
        {
            mergeStrategy.MergeChanges(m_PersistenceManager);
        }

        /// <summary>
        /// Gets a value indicating whether the object instance is disposed.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting resources.
        /// </summary>
        /// <param name="disposing">Indicates whether method was invoked from within the interface method enhancing readability.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    try
                    {
                        UnhookPersistenceManager();

                        if (m_PersistenceManager != null)
                        {
                            m_PersistenceManager.Clear();
                            m_PersistenceManager = null;
                        }

                        Behaviours.DetachAll();
                        ParentService.ReleasePersistenceManager(this);
                    }
                    catch
                    {
                        Logger.Debug("Error when disposing");
                    }

                    IsDisposed = true;
                }
            }
        }
        /// <summary>
        /// Throw exception if object is disposed.
        /// </summary>
        protected void ThrowIfDisposed()
        {
            if (IsDisposed)
            {
                throw new InvalidOperationException("EntityManager is disposed.");
            }
        }
    }
}

/*
 * Keeps an EntityList of one entity type in step with the server. StartAutoSync runs an initial
 * asynchronous fetch for a base query; the first result attaches a list manager and starts a
 * polling timer. Each poll is marshalled to the constructing thread's synchronisation context and
 * fetches rows modified since the previous fetch began. A Guid ties each completion to the latest
 * request, and outcomes are raised through the controller's events and a connection status event.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.DevForce.Filtering;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;
using System.Reflection;
using System.Threading;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
	public class SynchronisedPersistenceController<TEntity> : PersistenceController, ISynchronisedPersistenceController<TEntity> where TEntity : Entity
	{
		private Guid m_QueryId = Guid.Empty;

		private bool m_IsFirstQuery;

		private const int m_NoAutoRequery = -1;

		private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private ISyncTrigger m_SyncTrigger;

		private RdbQuery m_BaseQuery;

		private DateTime m_LastQueryTime;

		private bool m_Disposed;

		private readonly SynchronizationContext m_SynchronizationContext;

		public EntityList<TEntity> Entities
		{
			get;
			private set;
		}

		public SynchronisedPersistenceController(PersistenceControllerService parentControllerService, PersistenceManager persistenceManager, string controllerUri, IMessageBoxService messageBox, IEventAggregator eventAggregator)
			: base(parentControllerService, persistenceManager, controllerUri, messageBox, eventAggregator)
		{
			// The timer raises its event on another thread, so construct this controller on the
			// thread that should run refreshes, such as the UI thread.
			m_SynchronizationContext = SynchronizationContext.Current;
			Entities = new EntityList<TEntity>();

			Reconnect();
			HookupPersistenceManager();
			InitialiseSyncTrigger();
		}

		private void InitialiseSyncTrigger()
		{
			m_SyncTrigger = new TimerSyncTrigger();
			m_SyncTrigger.TableUpdated += SyncTriggerTableUpdatedHandle;
		}

		public void StartAutoSync(RdbQuery query)
		{
			ThrowIfDisposed();

			m_IsFirstQuery = true;
			m_BaseQuery = query;

			// Detaching the old manager and clearing the list lets the next completion attach a
			// new manager for the new query, because m_IsFirstQuery is set again.
			if (Entities.ListManager != null)
			{
				Entities.ListManager.UnmanageList(Entities);
				Entities.ListManager = null;
			}

			Entities.Clear();

			RefreshData(query);
		}

		private bool MatchesQuery(TEntity entity)
		{
			return EntityFilterPredicate.MatchOnEntity(m_BaseQuery, entity);
		}

		private void SyncTriggerTableUpdatedHandle(object sender, EventArgs e)
		{
			// Post queues the refresh on the captured context and returns at once, so the query is
			// not started from the timer thread.
			m_SynchronizationContext.Post(SyncTriggerTableUpdated, null);
		}

		private void SyncTriggerTableUpdated(object state)
		{
			if (m_Disposed)
			{
				return;
			}

			// The poll query copies only the base query's entity type and spans, then adds a
			// ModifiedOn cut-off.
			var query = new RdbQuery(m_BaseQuery.EntityType);

			foreach (EntitySpan entitySpan in m_BaseQuery.GetSpans())
			{
				query.AddSpan(entitySpan);
			}

			query.AddClause(DeclarationDataRow.ModifiedOnEntityColumn, EntityQueryOp.GT, m_LastQueryTime);

			RefreshData(query);
		}

		private void RefreshData(RdbQuery query)
		{
			// The time is taken before the request is sent, so a row that changes while this fetch
			// runs still passes the next poll's ModifiedOn check.
			m_LastQueryTime = DateTime.Now;
			Reconnect();

			// Every request gets a new id. Completions carrying an older id are dropped in
			// GetEntitiesCompletedHandler, so only the latest request is processed.
			m_QueryId = Guid.NewGuid();

			try
			{
				PersistenceManager.GetEntitiesAsync(query, QueryStrategy.DataSourceOnly, m_QueryId);
			}
			catch (Exception exception)
			{
				OnUpdateFailed(exception);
			}
		}

		protected virtual void GetEntitiesCompletedHandler(object sender, GetEntitiesCompletedEventArgs e)
		{
			if (!(e.UserState is Guid))
			{
				m_Logger.Error("GetEntitiesCompletedHandler was called without a valid UserState.  Ensure PersistenceContoller is being used.");
				return;
			}

			if (m_QueryId != ((Guid)e.UserState))
			{
				return;
			}

			e.TimerInterval = -1;
			
			// Polling starts after the first completion for the current request, whether that
			// request was cancelled, failed or succeeded.
			if (!m_SyncTrigger.IsSubscribed)
			{
				m_SyncTrigger.Subscribe();
			}

			if (e.Cancelled)
			{
				return;
			}

			if (e.Error != null)
			{
				m_Logger.Error(string.Format("Error fetching data from server for entity: {0}", typeof(TEntity)), e.Error);
				m_Logger.InfoFormat("Query being used is {0}", m_BaseQuery);

				OnUpdateFailed(e.Error);
				return;
			}

			DataRetrieved(e.Entities);
		}

		private void DataRetrieved(System.Collections.ICollection entities)
		{
			// A poll that finds no changes skips the list work and only reports DataUpdated. The
			// first query always installs the list manager, even when its result is empty.
			if (entities.Count == 0 && !m_IsFirstQuery)
			{
				OnDataUpdated();
				return;
			}

			NotifyUpdatingEntities(UpdateState.UpdateAboutToBegin);

			if (m_IsFirstQuery)
			{
				var entityListManager = new PersistenceControllerEntityListManager<TEntity>(PersistenceManager, MatchesQuery);

				Entities.RaiseListChangedEvents = false;
				Entities.ListManager = entityListManager;
				Entities.RaiseListChangedEvents = true;
			}

			NotifyUpdatingEntities(UpdateState.UpdatedCompleted);

			m_IsFirstQuery = false;

			OnDataUpdated();
		}

		private void NotifyUpdatingEntities(UpdateState state)
		{
			Action<UpdateState> updatingEntities = UpdatingEntities;
			if (updatingEntities != null)
			{
				updatingEntities(state);
			}
		}

		private void HookupPersistenceManager()
		{
			PersistenceManager.GetEntitiesCompleted += GetEntitiesCompletedHandler;
		}

		private void UnhookPersistenceManager()
		{
			m_Logger.Trace("Unhooking GetEntitiesCompleted from handler");
			PersistenceManager.GetEntitiesCompleted -= GetEntitiesCompletedHandler;
			
			if (m_SyncTrigger != null)
			{
				m_Logger.Trace("Unhooking m_SyncTrigger.TableUpdated from handler SyncTriggerTableUpdatedHandle");
				m_SyncTrigger.TableUpdated -= SyncTriggerTableUpdatedHandle;
			}
		}

		public event EventHandler DataUpdated;

		public event Action<object, Exception> UpdateFailed;

		public event Action<UpdateState> UpdatingEntities;

		protected virtual void OnDataUpdated()
		{
			EventHandler dataUpdated = DataUpdated;
			if (dataUpdated != null)
			{
				dataUpdated(this, EventArgs.Empty);
			}

			// Each successful completion reports the server connection as up; OnUpdateFailed
			// reports it as down.
			EventAggregator.GetEvent<BusinessObjectServerConnectionStatusEvent>().Publish("Connected");
		}

		protected virtual void OnUpdateFailed(Exception exception)
		{
			m_Logger.Error(fluentLoggingMessage => fluentLoggingMessage.Message("Update failed", new object[] { }).Exception(exception));

			Action<object, Exception> updateFailed = UpdateFailed;
			if (updateFailed != null)
			{
				updateFailed(this, exception);
			}

			Reconnect();

			EventAggregator.GetEvent<BusinessObjectServerConnectionStatusEvent>().Publish("Disconnected");
		}

		protected override void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				if (disposing)
				{
					UnhookPersistenceManager();
					if (m_SyncTrigger != null)
					{
						m_SyncTrigger.Dispose();
					}
					// The flag is set only on explicit disposal; a refresh posted before that
					// point returns early when it runs afterwards.
					m_Disposed = true;
				}
			}
			base.Dispose(disposing);
		}
	}
}

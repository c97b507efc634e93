/*
 * Holds a single process-wide cache of list data that is filled by one polling manager per
 * configured query definition. Queries and removals are passed straight to a DataCacheManager,
 * while StartPolling and StopPolling drive the managers in their list order. Each manager reports
 * back through OnPollingSuccess and OnPollingException. These share a lock-protected dictionary of
 * consecutive database-failure counts, which decides between warnings, per-entity errors and one
 * database-wide error.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

namespace CYRETIX.Sequoia.DataProviders.ListData.PetaPoco {
	public class StaticDataCache : IDisposable {
		private static readonly ILoggingService Logger;
		private static readonly StaticDataCache PrivateInstance;
		private bool m_Disposed;
		private readonly DataCacheManager m_DataCacheManager;

		public static StaticDataCache Instance {
			get {
				return PrivateInstance;
			}
		}

		/// <summary>
		/// Logger is assigned before the instance is constructed because the private constructor
		/// logs through it while creating the polling managers.
		/// </summary>
		static StaticDataCache() {
			var loggerFactory = new LoggerFactory();
			Logger = loggerFactory.GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
			PrivateInstance = new StaticDataCache();
		}
		private readonly List<QueryPollingManager> m_PollingManagers = new List<QueryPollingManager>();
		private readonly object m_PollingMonitorObject = new object();
		/// <summary>
		/// Maps each manager to its run of consecutive OleDb failures. An entry exists only while
		/// that manager's latest polls have failed, and a reset replaces the whole map rather than
		/// clearing it.
		/// </summary>
		private Dictionary<QueryPollingManager, int> m_EntityPollingExceptionCounter = new Dictionary<QueryPollingManager, int>();

		private StaticDataCache() {
			m_DataCacheManager = new DataCacheManager();
			SetupPollingManagers();
		}

		internal MatchingItemResult<TLocalContract> GetListItemsMatchingSequoiaQuery<TLocalContract>(RequestInformation requestInformation) 
			where TLocalContract: class, IRecordIdentifier {

			return m_DataCacheManager.GetListItemsMatchingSequoiaQuery<TLocalContract>(requestInformation);
		}

		internal bool RemoveFromCache<TLocalContract>(Guid primaryKey) where TLocalContract : class, IRecordIdentifier {
			return m_DataCacheManager.RemoveFromCache<TLocalContract>(primaryKey);
		}

		public void StartPolling() {
			Logger.Info("******** Building data cache **********");
			foreach (var manager in m_PollingManagers) {
				Logger.InfoFormat("Building data cache for {0}", manager.CachedEntityType);
				manager.StartPolling();
				Logger.InfoFormat("Finished building data cache for {0}", manager.CachedEntityType);
			}
			Logger.Info("***** Finished Building data cache ****");
		}

		/// <summary>
		/// The counters are reset after the managers stop, so a later StartPolling begins with no
		/// failure history.
		/// </summary>
		public void StopPolling() {
			foreach (var manager in m_PollingManagers) {
				manager.StopPolling();
			}

			lock (m_PollingMonitorObject) {
				m_EntityPollingExceptionCounter = new Dictionary<QueryPollingManager, int>();
			}
		}

		/// <summary>
		/// A successful poll deletes the manager's entry, so its count only ever measures an
		/// unbroken run of failures.
		/// </summary>
		private void OnPollingSuccess(QueryPollingManager pollingManager) {
			lock (m_PollingMonitorObject) {
				if (m_EntityPollingExceptionCounter.ContainsKey(pollingManager)) {
					m_EntityPollingExceptionCounter.Remove(pollingManager);
				}
			}
		}

		private void OnPollingException(Exception pollingException, QueryPollingManager pollingManager) {
			// Only failures whose inner exception is an OleDbException are counted. Anything else
			// is logged as an error on every occurrence and leaves the counters untouched.
			if (!(pollingException.InnerException is OleDbException)) {
				Logger.Error(x => x.Message("Unable to fetch entities - an unexpected exception has occured. EntityType:[{0}]", pollingManager.CachedEntityType)
												.Exception(pollingException));
				return;
			}
			Logger.Warn(x => x.Message("An exception has occured fetching EntityType:[{0}]", pollingManager.CachedEntityType)
											.Exception(pollingException));
			lock (m_PollingMonitorObject) {
				if (m_EntityPollingExceptionCounter.ContainsKey(pollingManager)) {
					m_EntityPollingExceptionCounter[pollingManager]++;
				} else {
					m_EntityPollingExceptionCounter.Add(pollingManager, 1);
				}
				// While some manager has no recorded failures, the problem is treated as
				// per-entity. An error is logged on this manager's eighth and each later
				// consecutive failure, and earlier failures get only the warning above.
				if (m_EntityPollingExceptionCounter.Count != m_PollingManagers.Count) {
					if (m_EntityPollingExceptionCounter[pollingManager] > 7) {
						Logger.Error(x => x.Message("Exceptions occurring polling the database for EntityType [{0}]", pollingManager.CachedEntityType)
														.Exception(pollingException));
					}
					return;
				}
				//there are exceptions on the polling for every EntityType
				if (m_EntityPollingExceptionCounter.Values.Max() == 6) {
					Logger.Error(x => x.Message("Exceptions occurring polling the database")
														.Exception(pollingException));
					m_EntityPollingExceptionCounter = new Dictionary<QueryPollingManager, int>();
				}
			}
		}

		private void SetupPollingManagers() {
			var pollingQueryDefinitionParser =  PollingQueryDefinitionParser.Definitions;
			foreach (var pollingDefinition in pollingQueryDefinitionParser.QueryDefinitions) {
				// A definition whose manager cannot be built is logged and skipped.
				// m_PollingManagers may then hold fewer entries than there are definitions, and
				// the all-failing check compares against this shorter list.
				try {
					m_PollingManagers.Add(new QueryPollingManager(pollingDefinition.QualifiedTableName,
						pollingDefinition.PollIntervalSeconds,
						pollingDefinition.ListItemType,
						pollingDefinition.ListName,
						pollingDefinition.BaseQueryFilter,
						pollingDefinition.UpdateQueryFilter,
						pollingDefinition.ExpireCacheQueryFilter,
						OnPollingException,
						OnPollingSuccess
						));
				} catch (Exception e) {
					Logger.Error("Error creating QueryPollingManager ", e);
				}
			}
			Logger.DebugFormat("Created {0} polling managers", m_PollingManagers.Count);
		}


		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			if (!m_Disposed) {
				m_Disposed = true;
			}
		}
	}
}

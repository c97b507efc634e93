/*
 * Keeps a WinForms BindingSource over a private cached list of items and keeps that list current
 * from a retrieval delegate and publish/subscribe notifications. StartBinding applies a security
 * filter to the query and then either refreshes the current bindings or reloads everything through
 * Refresh. Each load or notification queues Elapsed on the thread pool. Elapsed fetches items,
 * pairs them with cached items by primary key, applies inserts, replacements and removals on the
 * UI thread, drops records that fail the filter predicate, and resets the bindings. Every queued
 * run carries a SynchronisationIdentifier, and a run stops at its next check once a newer run
 * replaces m_SyncId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers
{
    /// <summary>
    /// Generic over the item interface and a concrete item type; the concrete type needs a
    /// parameterless constructor so fetched interface instances can be copied into new objects that
    /// the cache owns.
    /// </summary>
    public class PubSubBindingSourceManager<TListItemInterface, TListItem>: ILiveListBindingSourceManager<TListItemInterface, TListItem>, IDisposable
        where TListItemInterface: class, IRecordIdentifier
        where TListItem: class, TListItemInterface, IRecordIdentifier, new()
    {
        /// <summary>
        /// GetCurrentMethod inside a field initializer is the constructor, so DeclaringType is this
        /// class, and log entries are keyed by it.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the query after security filtering; StartBinding compares its QueryValue with the
        /// next filtered query to choose between keeping the cache and reloading it.
        /// </summary>
        private ISequoiaQuery m_BaseSequoiaQuery;
        /// <summary>
        /// Serves as the BindingSource's DataSource and as the lock object for Elapsed and
        /// DoRemoveFromBindingList; it is changed only through the CachedList helpers, which
        /// marshal each change to the UI thread.
        /// </summary>
        private readonly List<TListItem> m_CachedList;
        /// <summary>
        /// Compiled from the expression passed to StartBinding; its boolean argument is true when
        /// only records changed after a time are being fetched.
        /// </summary>
        private Func<IListSourceProvider, ISequoiaQuery, bool, List<TListItemInterface>> m_RetriveObjectListMethod;
        private readonly BindingSource m_BindingSource;
        /// <summary>
        /// A dynamic LINQ where clause derived from the base query; UpdateCache and
        /// PurgeIrrelevantRecordsFromCache use it to decide which items belong in the list.
        /// </summary>
        private string m_DlinqPredicate;
        /// <summary>
        /// Stays true until a fetch completes without fault. While it is true, notifications are
        /// ignored and UpdateCache adds every fetched item without applying the predicate.
        /// </summary>
        private volatile bool m_FirstQuery;
        private bool m_LastCallFaulted;
        private volatile bool m_Disposed;
        private readonly IContextFilterProvider m_FilterSecurityProvider;
        private readonly List<ILiveListBindingSourceManagerBehaviour<TListItemInterface, TListItem>> m_Behaviours;
        /// <summary>
        /// Token of the newest queued run; volatile so worker threads see a replacement promptly,
        /// and every stale-run check compares against it.
        /// </summary>
        private volatile SynchronisationIdentifier m_SyncId;
        private bool m_IsSubscribed;
        private SubscriptionServiceToken m_SubscriptionUpdateToken;
        /// <summary>
        /// Set to ten seconds before a full binding starts, for example a start at 30 seconds past
        /// the minute stores 20 seconds past. Rebinding with the same query fetches changes after
        /// this value, and the value is not advanced elsewhere.
        /// </summary>
        private DateTime m_LastTimeBindingStarted;
        /// <summary>
        /// Time carried by the latest accepted notification; a notification older than this is
        /// dropped.
        /// </summary>
        private DateTime? m_LastUpdateTime;

        /// <summary>
        /// Control used to reach the UI thread; while it is null or disposed, SafeInvoke returns
        /// false and no cache change happens.
        /// </summary>
        public Control UiThreadProvider { get; set; }

        public IBindingList BindingSource
        {
            get { return m_BindingSource; }
        }

        public string FilterPredicate
        {
            get { return m_DlinqPredicate; }
        }

        public IListSourceProvider ListSourceProvider { get; set; }

        protected ISubscriptionService SubscriptionService { get; set; }

        public string UpdateEventName { get; set; }

        /// <summary>
        /// No subscription is made here; the first Elapsed run subscribes after the initial load.
        /// </summary>
        public PubSubBindingSourceManager(IListSourceProvider listSourceProvider, IContextFilterProvider filterSecurityProvider, ISubscriptionService subscriptionService)
        {           
            m_FilterSecurityProvider = filterSecurityProvider;
            m_Logger.InfoFormat("Constructing an instance of PubSubBindingSourceManager which manages a list of type of [{0}]", typeof(TListItem));
            ListSourceProvider = listSourceProvider;
            SubscriptionService = subscriptionService;
            m_Behaviours = new List<ILiveListBindingSourceManagerBehaviour<TListItemInterface, TListItem>>();
            m_CachedList = new List<TListItem>();
            m_BindingSource = new BindingSource() { DataSource = m_CachedList };
            m_Logger.Debug("Finished constructing instance of PubSubBindingSourceManager");
        }

        /// <summary>
        /// Parses the query text as a DevExpress criteria expression and converts it to a dynamic
        /// LINQ where string; when parsing yields null, the predicate "true" keeps every item.
        /// </summary>
        private void MakeListFilterPredicate()
        {
            var op = DevExpress.Data.Filtering.CriteriaOperator.Parse(m_BaseSequoiaQuery.QueryValue);
            m_DlinqPredicate = op != null ? CyretixCriteriaToWhereClauseHelper.GetDynamicLinqWhere(op) : "true";
        }
        /// <summary>
        /// Unsubscribes from notifications and tears down behaviours; the cache and m_SyncId are
        /// left as they are.
        /// </summary>
        public void StopBinding()
        {   
            Unsubscribe();
            DetachBehaviours();
        }

        /// <summary>
        /// Runs the action synchronously on the UI thread. It returns false when no live control is
        /// available or when the action throws; the exception is logged as a warning and not
        /// rethrown.
        /// </summary>
        private bool SafeInvoke(Action action)
        {
            if (UiThreadProvider == null || UiThreadProvider.IsDisposed)
            {
                m_Logger.Info("UI thread provider has been disposed. Unable to continue");
                return false;
            }
            try
            {
                UiThreadProvider.SafeInvokeSync(action);
            }
            catch (Exception ex)
            {
                m_Logger.Warn(x => x.Message("Attempted to invoke an action on the UI thread and was unsuccessful.").Exception(ex));
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null update time makes GetListItems use the full base query. Replacing m_SyncId before
        /// clearing the cache makes any run already in progress abandon at its next check.
        /// </summary>
        public void Refresh()
        {
            var syncId = new SynchronisationIdentifier(null);
            m_SyncId = syncId;
            ClearCachedList();
            m_FirstQuery = true;
            m_LastCallFaulted = false;            
            m_LastUpdateTime = null;
            ThreadPool.QueueUserWorkItem(Elapsed, syncId);
        }

        /// <summary>
        /// Behaviours are attached first so they are initialised before any data arrives. When the
        /// filtered query text matches the current non-empty base query, the cache is kept, the
        /// bindings are reset, and an incremental fetch is queued using the previously compiled
        /// delegate. Otherwise the delegate is recompiled, the predicate rebuilt and the cache
        /// reloaded.
        /// </summary>
        public void StartBinding(ISequoiaQuery baseSequoiaQuery, Expression<Func<IListSourceProvider, ISequoiaQuery, bool, List<TListItemInterface>>> exp, object context)
        {
            AttachBehaviours();
            m_Logger.DebugFormat("Received instruction to start binding", typeof(TListItem));
            m_Logger.DebugFormat("Original base query is {0}", baseSequoiaQuery.QueryValue);
            var secureSequoiaQuery = m_FilterSecurityProvider.ProvideFilteredQuery(baseSequoiaQuery, context);
            m_Logger.DebugFormat("Filtered base query is {0}", baseSequoiaQuery.QueryValue);

            if (m_BaseSequoiaQuery != null && !string.IsNullOrEmpty(m_BaseSequoiaQuery.QueryValue) && m_BaseSequoiaQuery.QueryValue == secureSequoiaQuery.QueryValue)
            {
                InvokeDoResetBindingsOnUiThread();
                var syncId = new SynchronisationIdentifier(m_LastTimeBindingStarted);
                m_SyncId = syncId;
                ThreadPool.QueueUserWorkItem(Elapsed, syncId);
            }
            else
            {
                // Moving the start time back by ten seconds lets later incremental fetches from
                // this point overlap the full load.
                m_LastTimeBindingStarted = DateTime.Now - TimeSpan.FromSeconds(10);
                m_RetriveObjectListMethod = exp.Compile();
                m_BaseSequoiaQuery = secureSequoiaQuery;
                MakeListFilterPredicate();
                Refresh();
            }            
        }

        /// <summary>
        /// Uses the item type as the context for the security filter.
        /// </summary>
        public void StartBinding(ISequoiaQuery baseSequoiaQuery, Expression<Func<IListSourceProvider, ISequoiaQuery, bool, List<TListItemInterface>>> exp)
        {
            StartBinding(baseSequoiaQuery, exp, typeof(TListItem));
        }

        /// <summary>
        /// An empty key is ignored; the removal is queued so the caller does not wait on the UI
        /// thread or the cache lock.
        /// </summary>
        public void RemoveFromBindingList(Guid keyOfObjectToRemoveFromBindingList)
        {
            if (keyOfObjectToRemoveFromBindingList == Guid.Empty)
            {
                return;
            }

            ThreadPool.QueueUserWorkItem(state => DoRemoveFromBindingList(keyOfObjectToRemoveFromBindingList));
        }

        /// <summary>
        /// Bindings are reset only when at least one item was removed; the helper reports zero when
        /// the UI thread could not be reached.
        /// </summary>
        private void DoRemoveFromBindingList(Guid keyOfObjectToRemoveFromBindingList)
        {
            lock (m_CachedList)
            {
                // Removing from the cached list will automatically remove from binding source.
                if (RemoveAllFromCachedList(x => x.PrimaryKey == keyOfObjectToRemoveFromBindingList) > 0)
                {
                    InvokeDoResetBindingsOnUiThread();
                }                
            }
        }

        /// <summary>
        /// Added behaviours are initialised on the next StartBinding through AttachBehaviours.
        /// </summary>
        public void AddBehaviour(ILiveListBindingSourceManagerBehaviour<TListItemInterface, TListItem> behaviour)
        {
            m_Behaviours.Add(behaviour);
        }

        /// <summary>
        /// Thread-pool body for one fetch-and-merge pass. A run whose identifier is already stale
        /// does no work, but it still subscribes if no subscription exists.
        /// </summary>
        private void Elapsed(object state)
        {
            var oldIdentifier = (SynchronisationIdentifier)state;
            if (oldIdentifier != m_SyncId)
            {
                if (m_IsSubscribed == false)
                {
                    Subscribe();
                }
                return;
            }

            m_Logger.Debug("Timer elapsed - querying for changed records...");

            // Flags are captured before GetListItems overwrites m_LastCallFaulted, so the refresh
            // decision below can see a change from faulted to succeeded.
            var temp_bLastCallFaulted = m_LastCallFaulted;
            var temp_bFirstQuery = m_FirstQuery;
            var changesMade = false;

            // The fetch happens outside the lock so a slow repository call does not block
            // removals.
            IList<TListItemInterface> changedList = GetListItems(oldIdentifier);

            lock (m_CachedList)
            {
                // Checked again after taking the lock, because a newer run may have started during
                // the fetch.
                if (oldIdentifier != m_SyncId)
                {
                    return;
                }

                // for every item, find its matching element in the cached list.
                var matchedList = (from changedListItem in changedList
                                   join temp in m_CachedList on changedListItem.PrimaryKey equals temp.PrimaryKey into sequoiaStockJoin
                                   from matchingListItem in sequoiaStockJoin.DefaultIfEmpty()
                                   select new
                                              {
                                                  // A left outer join pairs each fetched item with the
                                                  // cached item of the same key, or with null when
                                                  // none exists. Each fetched item is copied into a
                                                  // new TListItem, and a key cached twice yields two
                                                  // pairs.
                                                  changedListItem,
                                                  matchingListItem
                                              }).Select(a => new RecordMatch
                                                                 {
                                                                     NewItem = MakeListItem(a.changedListItem),
                                                                     ExistingItem = a.matchingListItem
                                                                 }).ToList();

                if (oldIdentifier != m_SyncId)
                {
                    return;
                }

                // are any of them new?
                if (matchedList.Any() && !m_Disposed)
                {
                    if (oldIdentifier != m_SyncId)
                    {
                        return;
                    }

                    // store the binding position
                    int oldBindingPosition = m_BindingSource.Position;

                    // changes have been made (soon to be!)
                    changesMade = UpdateCache(matchedList, temp_bFirstQuery, oldIdentifier);

                    if (oldIdentifier != m_SyncId)
                    {
                        return;
                    }

                    // purge irrelevant records from the list AFTER updating the changed ones (which may bring irrelevant records back in.
                    if (SafeInvoke(() => PurgeIrrelevantRecordsFromCache(oldIdentifier)) == false)
                    {
                        return;
                    }

                    if (oldIdentifier != m_SyncId)
                    {
                        return;
                    }

                    // Try reset the binding position, if this fails, swallow the exception,
                    // if we were bound to an object, it won't exist any more, and we'll
                    // be bound to the first record.
                    try
                    {
                        m_BindingSource.Position = oldBindingPosition;
                    }
                    catch
                    {
                        m_Logger.Debug("Unable to reset binding source position");
                    }
                }
            }

            // The first-query phase ends only after a fetch that did not fault, so a failed
            // initial load keeps notifications ignored.
            if (!m_LastCallFaulted)
            {
                m_FirstQuery = false;
            }

            if (oldIdentifier != m_SyncId)
            {
                return;
            }

            // Bindings are reset when data changed, when the first query succeeded, or when a
            // fetch succeeded after a faulted one. For example, a previous fault followed by a
            // clean fetch with no changes still resets. The disposed check does not cover the
            // changesMade case.
            var mustRefresh = (!m_Disposed && (temp_bLastCallFaulted && !m_LastCallFaulted || temp_bFirstQuery && !m_LastCallFaulted)) || changesMade;

            // we need to refresh the binding source (if the UI has disappeared we don't do anything
            if (mustRefresh)
            {
                InvokeDoResetBindingsOnUiThread();
            }

            // Subscribing only here makes notifications start after the first pass has run.
            if (m_IsSubscribed == false)
            {
                Subscribe();
            }
        }

        /// <summary>
        /// ValueInjecter copies matching properties from the fetched instance onto a new TListItem,
        /// so cached items are separate objects from those the delegate returned.
        /// </summary>
        private TListItem MakeListItem(TListItemInterface mapFrom)
        {
            var instance = new TListItem();
            instance.InjectFrom(mapFrom);
            return instance;
        }

        /// <summary>
        /// Raised on the thread pool through BeginInvoke, so handlers run off the UI thread.
        /// </summary>
        public event Action<object, EventArgs> ListUpdatedSuccesfully;

        public event Action<object, Exception> ListUpdateFailed;

        /// <summary>
        /// Each call builds a new token from UpdateEventName and replaces the stored token.
        /// </summary>
        private void Subscribe()
        {   
            m_SubscriptionUpdateToken = new SubscriptionServiceToken(UpdateEventName);
            SubscriptionService.Subscribe(m_SubscriptionUpdateToken, UpdateNotificationReceivedEventHandler);
            m_IsSubscribed = true;
        }

        /// <summary>
        /// Only the most recently stored token is unsubscribed; the flag is cleared so the next
        /// completed Elapsed run subscribes again.
        /// </summary>
        private void Unsubscribe()
        {
            if (SubscriptionService != null && m_SubscriptionUpdateToken != null)
            {
                SubscriptionService.Unsubscribe(m_SubscriptionUpdateToken);
            }
            m_IsSubscribed = false;
        }        

        /// <summary>
        /// The message content is a serialized date string parsed with the current culture. A time
        /// earlier than the last accepted one is dropped, and an equal time is accepted. The new
        /// identifier carries that time, so GetListItems builds a ModifiedOn query, and it
        /// supersedes any run in progress.
        /// </summary>
        private void UpdateNotificationReceivedEventHandler(object sender, CYRETIX.Sequoia.Server.Client.PublicationService.MessageReceivedEventArgs e)
        {
            if (m_FirstQuery)
            {
                return;
            }          

            var dateTimeString = (e.Content as byte[]).BinaryDeserializeObject<string>();
            var dtime = DateTime.Parse(dateTimeString);

            if (m_LastUpdateTime.HasValue && dtime < m_LastUpdateTime.Value)
            {
                return;
            }

            m_LastUpdateTime = dtime;
            var syncId = new SynchronisationIdentifier(dtime);
            m_SyncId = syncId;
            ThreadPool.QueueUserWorkItem(Elapsed, syncId);
        }

        /// <summary>
        /// Called through SafeInvoke, so it runs on the UI thread. Except relies on TListItem
        /// equality to keep items that pass the predicate and remove the rest.
        /// </summary>
        private void PurgeIrrelevantRecordsFromCache(SynchronisationIdentifier oldIdentifier)
        {
            var recordsThatNoLongerExist = m_CachedList.Except(m_CachedList.AsQueryable().Where(m_DlinqPredicate).ToList()).ToList();

            if (oldIdentifier != m_SyncId)
            {
                return;
            }

            if (recordsThatNoLongerExist.Any())
            {
                foreach (var listItem in recordsThatNoLongerExist)
                {
                    if (oldIdentifier != m_SyncId)
                    {
                        return;
                    }

                    try
                    {
                        RemoveFromCachedList(listItem);
                    }
                    catch (Exception ex)
                    {
                        m_Logger.InfoFormat("Unable to remove record with id {0} from the list", ex, listItem.PrimaryKey);
                    }
                }
            }

            // Purging from the 'cached list' will purge also from the binding list

            var duplicates = (from cachedListItem in m_CachedList
                              group cachedListItem
                              by cachedListItem.PrimaryKey into duplicateGroup
                              where duplicateGroup.Count() > 1
                              select duplicateGroup.Key).ToList();

            foreach (var duplicate in duplicates)
            {
                if (oldIdentifier != m_SyncId)
                {
                    return;
                }

                try
                {
                    RemoveFromCachedListAt(m_CachedList.FindIndex(x => x.PrimaryKey == duplicate));
                }
                catch (Exception ex)
                {
                    m_Logger.InfoFormat("Unable to remove duplicate record with id {0} from the list", ex, duplicate);
                }
            }
        }

        /// <summary>
        /// Pairs a freshly copied item with its cached counterpart; ExistingItem is null when the
        /// key was not cached.
        /// </summary>
        private class RecordMatch
        {
            public TListItem NewItem { get; set; }
            public TListItem ExistingItem { get; set; }
        }
        
        /// <summary>
        /// Marks one queued run. Each instance gets a new comb Guid; the != checks in this class
        /// compare references, because no operator is overloaded.
        /// </summary>
        private class SynchronisationIdentifier
        {
            /// <summary>
            /// Null requests the full base query; a value requests records modified after that
            /// time.
            /// </summary>
            public DateTime? UpdateDateTime { get; private set; }

            public Guid Identifier { get; set; }

            public SynchronisationIdentifier(DateTime? updateDateTime)
            {
                UpdateDateTime = updateDateTime;
                Identifier = GuidComb.NewComb();
            }

            public override bool Equals(object obj)
            {
                return obj is SynchronisationIdentifier && ((obj as SynchronisationIdentifier).Identifier == Identifier);
            }

            public override int GetHashCode()
            {
                return Identifier.GetHashCode();
            }
        }

        /// <summary>
        /// Carries one merge's work and its run identifier to the UI thread in a single SafeInvoke
        /// call.
        /// </summary>
        private class CacheChanges
        {
            public List<RecordMatch> ToInsert { get; private set; }
            public List<RecordMatch> ToRemove { get; private set; }
            public List<RecordMatch> ToReplace { get; private set; }
            public SynchronisationIdentifier OldIdentifier { get; private set; }

            public CacheChanges(List<RecordMatch> toInsert, List<RecordMatch> toRemove, List<RecordMatch> toReplace, SynchronisationIdentifier oldIdentifier)
            {
                ToInsert = toInsert;
                ToRemove = toRemove;
                ToReplace = toReplace;
                OldIdentifier = oldIdentifier;
            }
        }

        /// <summary>
        /// Binding is suspended first so bulk edits raise no per-item list events; DoResetBindings
        /// resumes it. On the first query every item is added unfiltered and the result is true.
        /// </summary>
        private bool UpdateCache(IList<RecordMatch> recordsToUpdate, bool firstQuery, SynchronisationIdentifier oldIdentifier)
        {
            m_Logger.Debug("Updating cache...");
            if (m_Disposed)
            {
                return false;
            }
            InvokeDoStopBindingsOnUiThread();

            if (firstQuery)
            {
                AddRangeToCachedList(recordsToUpdate.Select(x => x.NewItem));
                return true;
            }

            if (oldIdentifier != m_SyncId)
            {
                return false;
            }

            // Classifies fetched items against the predicate. For example: A passes and is cached,
            // so it is replaced; B passes and is not cached, so it is inserted; C fails and is
            // cached, so it is removed; D fails and is not cached, so it is ignored.
            var asQueryable = recordsToUpdate.Select(x => x.NewItem).AsQueryable().Where(m_DlinqPredicate);
            var joined = (asQueryable.Join(recordsToUpdate, x => x.PrimaryKey, y => y.NewItem.PrimaryKey, (x, y) => y)).ToList();
            var toInsert = (from x in joined where x.ExistingItem == null select x).ToList();
            var toReplace = joined.Except(toInsert).ToList();            
            var toRemove = (from x in recordsToUpdate.Except(joined) where x.ExistingItem != null select x).ToList();

            // With nothing to apply, bindings are resumed at once and false means no further reset
            // is needed.
            if (toInsert.Count == 0 && toReplace.Count == 0 && toRemove.Count == 0)
            {
                InvokeDoResetBindingsOnUiThread();
                return false;               
            }

            if (SafeInvoke(() => UpdateCache(new CacheChanges(toInsert, toRemove, toReplace, oldIdentifier))) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the UI thread and stops if a newer run began. Inserts come first, then
        /// replacements, then removals.
        /// </summary>
        private void UpdateCache(CacheChanges changes)
        {
            if (changes.OldIdentifier != m_SyncId)
            {
                return;
            }
            AddRangeToCachedList(changes.ToInsert.Select(x => x.NewItem));

            foreach (var itemToReplace in changes.ToReplace)
            {
                if (changes.OldIdentifier != m_SyncId)
                {
                    return;
                }

                try
                {
                    // A replacement is placed at the old item's index so the row keeps its place
                    // in the bound view.
                    var posToInsertAt = m_CachedList.IndexOf(itemToReplace.ExistingItem);
                    RemoveFromCachedList(itemToReplace.ExistingItem);
                    InsertIntoToCachedList(posToInsertAt, itemToReplace.NewItem);
                }
                catch (Exception)
                {
                    m_Logger.WarnFormat("Unable to replace record {0}({1}) in cache as it was not found in cache.", typeof(TListItem), itemToReplace.NewItem.PrimaryKey);
                    AddToCachedList(itemToReplace.NewItem);
                }
            }

            foreach (var itemToRemove in changes.ToRemove)
            {
                if (changes.OldIdentifier != m_SyncId)
                {
                    return;
                }
                // Removal is by reference to the cached instance found in the join.
                RemoveFromCachedList(itemToRemove.ExistingItem);
            }            

            m_Logger.DebugFormat("Updated cache with {0} new records, {1} updated records and {2} records which no longer belong to this list", changes.ToInsert.Count, changes.ToReplace.Count, changes.ToRemove.Count);
        }

        /// <summary>
        /// Turns off list-changed events and suspends the currency manager so grids do not redraw
        /// during the merge.
        /// </summary>
        private void DoStopBindings()
        {
            m_Logger.Debug("Stopping bindings");

            m_BindingSource.RaiseListChangedEvents = false;
            m_BindingSource.CurrencyManager.SuspendBinding();            
        }

        private void InvokeDoResetBindingsOnUiThread()
        {
            SafeInvoke(DoResetBindings);
        }
        private void InvokeDoStopBindingsOnUiThread()
        {
            SafeInvoke(DoStopBindings);
        }

        /// <summary>
        /// Resumes events and binding, then resets with false because items changed but their
        /// properties did not. Success is announced only when the reset did not throw.
        /// </summary>
        private void DoResetBindings()
        {
            // Protecting against the thread lock which occurs if this method is called after the class has been disposed of.
            if (m_Disposed)
            {
                return;
            }
            try
            {
                m_Logger.Debug("Refreshing bindings");
                m_BindingSource.RaiseListChangedEvents = true;
                m_BindingSource.CurrencyManager.ResumeBinding();
                m_BindingSource.ResetBindings(false);
                RaiseListUpdatedSuccesfully();
            }
            catch (Exception ex)
            {
                m_Logger.Warn("An unexpected exception occured when resetting bindings", ex);
            }
        }

        /// <summary>
        /// Returns an empty list for a stale run or a failed fetch, which leaves the cache
        /// untouched. A failure sets the fault flag and raises ListUpdateFailed.
        /// </summary>
        private IList<TListItemInterface> GetListItems(SynchronisationIdentifier oldIdentifier)
        {
            ISequoiaQuery queryToResolve;
            if (oldIdentifier.UpdateDateTime == null)
            {
                queryToResolve = m_BaseSequoiaQuery;
            }
            else
            {
                queryToResolve = MakeUpdateQuery(oldIdentifier.UpdateDateTime.Value);
            }
            m_Logger.DebugFormat("Using query {0}", queryToResolve.QueryValue);

            try
            {
                if (oldIdentifier != m_SyncId)
                {
                    return new List<TListItemInterface>();
                }
                // The boolean argument tells the delegate whether this is an incremental fetch.
                var result = m_RetriveObjectListMethod(ListSourceProvider, queryToResolve, oldIdentifier.UpdateDateTime != null);
                m_Logger.Debug("Got result set ok");
                m_LastCallFaulted = false;
                if (oldIdentifier != m_SyncId)
                {
                    return new List<TListItemInterface>();
                }
                return result;
            }
            catch (Exception ex)
            {
                m_Logger.Error("An unexpected exception occured when retrieving data from the repository", ex);
                m_LastCallFaulted = true;
                RaiseListUpdateFailed(ex);
            }
            return new List<TListItemInterface>();
        }

        /// <summary>
        /// Builds a strict greater-than criterion on ModifiedOn. The text uses invariant-culture
        /// format with an abbreviated month name and whole seconds, so fractions of a second are
        /// dropped.
        /// </summary>
        private ISequoiaQuery MakeUpdateQuery(DateTime queryForChangesAfterTime)
        {
            return new SequoiaQuery(string.Format("[ModifiedOn] > '{0}'", queryForChangesAfterTime.ToString("yyyy-MMM-dd HH:mm:ss", CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each handler is started separately with BeginInvoke, so one slow handler does not delay
        /// the others or the worker thread.
        /// </summary>
        private void RaiseListUpdateFailed(Exception ex)
        {
            var handlers = ListUpdateFailed;
            if (handlers != null)
            {
                m_Logger.Debug("Raising event to notify that update failed");
                foreach (Action<object, Exception> handler in handlers.GetInvocationList())
                {
                    handler.BeginInvoke(this, ex, null, null);
                }
            }
        }

        private void RaiseListUpdatedSuccesfully()
        {
            var handlers = ListUpdatedSuccesfully;
            if (handlers != null)
            {
                m_Logger.Debug("Raising event to notify that update succeeded");
                foreach (Action<object, EventArgs> handler in handlers.GetInvocationList())
                {
                    handler.BeginInvoke(this, new EventArgs(), null, null);
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Stops notifications and behaviours, clears the cache while the UI thread is still
        /// reachable, and then drops the control so later SafeInvoke calls return false. The
        /// disposed flag is set last.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    m_Logger.Debug("Disposing...");
                    StopBinding();
                    if (m_CachedList != null)
                    {
                        ClearCachedList();
                    }
                    UiThreadProvider = null;                    
                }
                m_Disposed = true;
            }
        }

        private void DetachBehaviours()
        {
            foreach (ILiveListBindingSourceManagerBehaviour<TListItemInterface, TListItem> behaviour in m_Behaviours)
            {
                behaviour.TearDown();
            }
        }

        /// <summary>
        /// Existing behaviours are torn down first, so a repeated StartBinding does not initialise
        /// them twice.
        /// </summary>
        private void AttachBehaviours()
        {
            DetachBehaviours();
            foreach (ILiveListBindingSourceManagerBehaviour<TListItemInterface, TListItem> behaviour in m_Behaviours)
            {
                behaviour.Initialise(this);
            }
        }

        /// <summary>
        /// Each CachedList helper performs a single list edit on the UI thread, because the list is
        /// the BindingSource's data source. When SafeInvoke fails, the edit is skipped.
        /// </summary>
        private void ClearCachedList()
        {
            m_Logger.Debug("Entered ClearCachedList()");
            SafeInvoke(() => m_CachedList.Clear());
            m_Logger.Debug("Completed ClearCachedList()");
        }

        /// <summary>
        /// Returns the number removed, or zero when the edit could not run.
        /// </summary>
        private int RemoveAllFromCachedList(Predicate<TListItem> match)
        {
            m_Logger.Debug("Entered RemoveAllFromCachedList()");
            var result = 0;
            SafeInvoke(() => result = m_CachedList.RemoveAll(match));
            m_Logger.Debug("Completed RemoveAllFromCachedList()");
            return result;
        }

        /// <summary>
        /// Returns false both when the item was absent and when the edit could not run.
        /// </summary>
        private bool RemoveFromCachedList(TListItem item)
        {
            m_Logger.Debug("Entered RemoveFromCachedList()");
            var result = false;
            SafeInvoke(() => result = m_CachedList.Remove(item));
            m_Logger.Debug("Completed RemoveFromCachedList()");
            return result;
        }
        
        /// <summary>
        /// A position of -1 from a failed FindIndex makes RemoveAt throw inside SafeInvoke, where
        /// it is logged as a warning.
        /// </summary>
        private void RemoveFromCachedListAt(int pos)
        {
            m_Logger.Debug("Entered RemoveFromCachedListAt()");
            SafeInvoke(() => m_CachedList.RemoveAt(pos));
            m_Logger.Debug("Completed RemoveFromCachedListAt()");
        }

        private void AddToCachedList(TListItem item)
        {
            m_Logger.Debug("Entered AddToCachedList()");
            SafeInvoke(() => m_CachedList.Add(item));
            m_Logger.Debug("Completed AddToCachedList()");
        }

        private void AddRangeToCachedList(IEnumerable<TListItem> itemsToAdd)
        {
            m_Logger.Debug("Entered AddRangeToCachedList()");
            SafeInvoke(() => m_CachedList.AddRange(itemsToAdd));
            m_Logger.Debug("Completed AddRangeToCachedList()");
        }

        /// <summary>
        /// The insert position comes from IndexOf in UpdateCache, taken before the old item was
        /// removed.
        /// </summary>
        private void InsertIntoToCachedList(int pos, TListItem item)
        {
            m_Logger.Debug("Entered InsertIntoToCachedList()");
            SafeInvoke(() => m_CachedList.Insert(pos, item));
            m_Logger.Debug("Completed InsertIntoToCachedList()");
        }
    }
}

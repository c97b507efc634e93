/*
 * Keeps caller-supplied lists in step with the filtered rows of a persistence manager's tables,
 * and adds helpers for logically deleted entities. The list manager finds one table per concrete
 * type assignable to T and subscribes to each table's RowChanged and ColumnChanged events. It
 * holds the managed lists only through weak references. A full refresh clears a list and refills
 * it from every table, while row and column events add or remove single entities in every live
 * list. The helper class adds a query clause that excludes logically deleted rows, and evicts
 * flagged entities that are already loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.DevForce;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// The two shorter constructors chain into the five-argument form with a null list, so nothing
    /// is managed until ManageList is called.
    /// </summary>
    internal class PersistenceControllerEntityListManager<T> : IListManager
        where T : Entity
    {
        public PersistenceControllerEntityListManager(PersistenceManager pPersistenceManager, Predicate<T> pFilter)
            : this(pPersistenceManager, pFilter, null)
        {
        }

        public PersistenceControllerEntityListManager(PersistenceManager pPersistenceManager, Predicate<T> pFilter, EntityColumn[] pFilterColumns)
            : this(pPersistenceManager, pFilter, pFilterColumns, null, false)
        {
        }

        /// <summary>
        /// Order matters here. mPersistenceManager must be set before FilterColumns, whose setter
        /// resolves columns against its DataSet. mDataTables must be filled before
        /// RegisterForEvents subscribes to each table.
        /// </summary>
        public PersistenceControllerEntityListManager(PersistenceManager pPersistenceManager, Predicate<T> pFilter,
                                               EntityColumn[] pFilterColumns, IList pList, bool pRefresh)
        {
            mDataTables = new List<DataTable>();
            mExpiredWeakRefs = new List<WeakReference>();
            mListOfWeakLists = new List<WeakReference>();
            if (pPersistenceManager == null)
            {
                throw new ArgumentNullException("pPersistenceManager");
            }
            if (pFilter == null)
            {
                throw new ArgumentNullException("pFilter");
            }
            mPersistenceManager = pPersistenceManager;

            // Candidates are the types in the probe assemblies that implement or derive from T. T
            // itself is appended when absent, so a concrete T with no subclasses still gets a
            // table.
            IList<Type> lPossibleEntityTypes = ReflectionFns.GetTypesImplementing(typeof(T),
                FensaFenConfig.Instance.ProbeAssemblyNames, Cardinality.ZeroOrMore, true);
            if (!lPossibleEntityTypes.Contains(typeof(T)))
            {
                // The result is copied into a new List before T is added, so the add goes to a
                // list owned here rather than to the one that was returned.
                lPossibleEntityTypes = new List<Type>(lPossibleEntityTypes);
                lPossibleEntityTypes.Add(typeof(T));
            }

            foreach (Type lType in lPossibleEntityTypes)
            {
                // Abstract types and types that are not concrete entity subtypes are skipped. For
                // example, an abstract T with two concrete subclasses leaves mDataTables with two
                // tables.
                if (lType.IsAbstract)
                {
                    continue;
                }
                if (!EntityTable.IsConcreteSubtype(lType))
                {
                    continue;
                }
                DataTable lDataTable = mPersistenceManager.GetTable(lType);
                mDataTables.Add(lDataTable);
            }

            Filter = pFilter;
            FilterColumns = pFilterColumns;
            RegisterForEvents();

            if (pList != null)
            {
                Type lTypeUnderPop = ReflectionFns.GetListItemType(pList);
                if (!typeof(T).IsAssignableFrom(lTypeUnderPop))
                {
                    throw new ArgumentException("List item type must match the generic EntityListManager type");
                }
                ManageList(pList, pRefresh);
            }
        }

        private bool AcceptItem(T pEntity)
        {
            return mFilter(pEntity);
        }

        private void AddItem(IList pList, T pItem)
        {
            pList.Add(pItem);
        }

        /// <summary>
        /// Used for column changes, updates and rollbacks, where the entity may already be in the
        /// list; the Contains check keeps it from appearing twice.
        /// </summary>
        private void AddItemIfNew(IList pList, T pItem)
        {
            if (!pList.Contains(pItem))
            {
                pList.Add(pItem);
            }
        }

        private void RemoveItem(IList pList, T pItem)
        {
            if (pList.Contains(pItem))
            {
                pList.Remove(pItem);
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch. It is cleared, then every row of every table that passes
        /// the filter is added, in table order and then row order. Each row is cast to T, so a row
        /// that is not a T throws.
        /// </summary>
        private void ApplyToList(IList pList)
        {
            DateTime lStart = DateTime.Now;
            TraceFns.WriteLine("Applying to list");

            pList.Clear();
            foreach (DataTable lDataTable in mDataTables)
            {
                foreach (T lEntity in lDataTable.Rows)
                {
                    if (AcceptItem(lEntity))
                    {
                        pList.Add(lEntity);
                    }
                }
            }
            TraceFns.WriteLine("Finished applying: " + (DateTime.Now - lStart));
        }

        /// <summary>
        /// Rows detached from their table are ignored. When FilterColumns is set, only changes to
        /// the resolved DataColumns count; when it is null, any column counts. An accepted entity
        /// is added to lists that lack it, and this handler never removes; removal is done in
        /// RowChangedHandler.
        /// </summary>
        private void ColumnChangedHandler(object pSender, DataColumnChangeEventArgs pArgs)
        {
            if (pArgs.Row.RowState == DataRowState.Detached)
            {
                return;
            }
            if (mDataColumns != null && !mDataColumns.Contains(pArgs.Column))
            {
                return;
            }
            T lEntity = (T)pArgs.Row;

            if (AcceptItem(lEntity))
            {
                ProcessItem(lEntity, AddItemIfNew);
            }
        }

        public bool ContainsList(IList pList)
        {
            foreach (WeakReference lWeakRef in new IterIsolate(mListOfWeakLists))
            {
                IList lList = (IList)lWeakRef.Target;
                if ((lList != null) && (lList == pList))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Detaches both handler instances from every table they were registered on.
        /// </summary>
        ~PersistenceControllerEntityListManager()
        {
            foreach (DataTable lDataTable in mDataTables)
            {
                if (mColumnChangedHandler != null)
                {
                    lDataTable.ColumnChanged -= mColumnChangedHandler;
                }
                if (mRowChangedHandler != null)
                {
                    lDataTable.RowChanged -= mRowChangedHandler;
                }
            }
        }

        /// <summary>
        /// One EntityColumn can map to several DataColumns in the DataSet, so the results are
        /// concatenated. A column that maps to none throws, naming the entity type, the column and
        /// T.
        /// </summary>
        private List<DataColumn> FindDataColumns(IList<EntityColumn> pEntityColumns)
        {
            List<DataColumn> lDataColumns = new List<DataColumn>();
            foreach (EntityColumn lEntityColumn in pEntityColumns)
            {
                List<DataColumn> lInnerColumns = lEntityColumn.ToDataColumns(mPersistenceManager.DataSet);
                if (lInnerColumns.Count == 0)
                {
                    throw new InvalidOperationException(string.Format("FilterColumn {0}.{1} does not appear on any instance of any subclass of type {2}",
                        lEntityColumn.EntityType.FullName, lEntityColumn.ColumnName, typeof(T).FullName));
                }
                else
                {
                    lDataColumns.AddRange(lInnerColumns);
                }
            }
            return lDataColumns;
        }

        /// <summary>
        /// Only a weak reference is kept, so the manager does not keep the list alive. Adding the
        /// same list twice has no effect, and no refresh happens here.
        /// </summary>
        public void ManageList(IList pList)
        {
            if (!ContainsList(pList))
            {
                WeakReference lWeakRef = new WeakReference(pList);
                mListOfWeakLists.Add(lWeakRef);
            }
        }

        /// <summary>
        /// With pRefresh true, the list is cleared and refilled even if it was already managed.
        /// </summary>
        public void ManageList(IList pList, bool pRefresh)
        {
            ManageList(pList);
            if (pRefresh)
            {
                ApplyToList(pList);
            }
        }

        /// <summary>
        /// Applies pDelegate to each live managed list. Expired references are collected and
        /// removed only after the loop, because removing from mListOfWeakLists inside its own
        /// foreach would throw. An exception from any list is wrapped in FensaFenException and ends
        /// the walk.
        /// </summary>
        private void ProcessItem(T pItem, Action<IList, T> pDelegate)
        {
            foreach (WeakReference lWeakRef in mListOfWeakLists)
            {
                IList lList = (IList)lWeakRef.Target;
                if (lList == null)
                {
                    mExpiredWeakRefs.Add(lWeakRef);
                    continue;
                }
                try
                {
                    pDelegate(lList, pItem);
                }
                catch (Exception lEx)
                {
                    throw new FensaFenException("Unable to perform operation on this list", lEx);
                }
            }
            if (mExpiredWeakRefs.Count > 0)
            {
                foreach (WeakReference lWeakRef in mExpiredWeakRefs)
                {
                    mListOfWeakLists.Remove(lWeakRef);
                }
                mExpiredWeakRefs.Clear();
            }
        }

        public void RefreshAllLists()
        {
            foreach (WeakReference lWeakRef in new IterIsolate(mListOfWeakLists))
            {
                IList lList = (IList)lWeakRef.Target;
                if (lList != null)
                {
                    ApplyToList(lList);
                }
            }
        }

        /// <summary>
        /// Only lists already registered through ManageList can be refreshed; any other list
        /// throws.
        /// </summary>
        public void RefreshList(IList pList)
        {
            if (!ContainsList(pList))
            {
                throw new FensaFenException("You can only call RefreshList on lists that are already managed");
            }
            ApplyToList(pList);
        }

        private void RegisterForEvents()
        {
            // Both handlers are kept in fields so that the finalizer can unsubscribe the same
            // instances.
            mRowChangedHandler = new WeakEventHandler<DataRowChangeEventHandler, DataRowChangeEventArgs>
                (RowChangedHandler, "RowChanged");
            mColumnChangedHandler = new WeakEventHandler<DataColumnChangeEventHandler, DataColumnChangeEventArgs>
                (ColumnChangedHandler, "ColumnChanged");

            foreach (DataTable lDataTable in mDataTables)
            {
                lDataTable.RowChanged += mRowChangedHandler;
                lDataTable.ColumnChanged += mColumnChangedHandler;
            }
        }

        /// <summary>
        /// DataRowAction is a flags enum, so each branch tests its own bit. Add puts an accepted
        /// new row into every list without a Contains check. ChangeCurrentAndOriginal runs the
        /// filter again, adding the entity if it passes and removing it if it fails. Rollback
        /// re-adds an accepted entity unless its row is detached. Any other action leaves the lists
        /// alone.
        /// </summary>
        private void RowChangedHandler(object pSender, DataRowChangeEventArgs pArgs)
        {
            DataRowAction lAction = pArgs.Action;
            T lEntity = (T)pArgs.Row;

            if ((lAction & DataRowAction.Add) > 0)
            {
                if (AcceptItem(lEntity))
                {
                    ProcessItem(lEntity, AddItem);
                }
            }
            else if ((lAction & DataRowAction.ChangeCurrentAndOriginal) > 0)
            {
                if (AcceptItem(lEntity))
                {
                    ProcessItem(lEntity, AddItemIfNew);
                }
                else
                {
                    ProcessItem(lEntity, RemoveItem);
                }
            }
            else if ((lAction & DataRowAction.Rollback) > 0)
            {
                if ((lEntity.RowState != DataRowState.Detached) && AcceptItem(lEntity))
                {
                    ProcessItem(lEntity, AddItemIfNew);
                }
            }
        }

        /// <summary>
        /// Removes pList's registration and clears its ListManager back-reference when the list
        /// implements IHasListManager. A list that was never managed is ignored.
        /// </summary>
        public void UnmanageList(IList pList)
        {
            foreach (WeakReference lWeakRef in new IterIsolate(mListOfWeakLists))
            {
                IList lList = (IList)lWeakRef.Target;
                if (lList != null)
                {
                    if (lList == pList)
                    {
                        mListOfWeakLists.Remove(lWeakRef);
                        IHasListManager lHasListManager = pList as IHasListManager;
                        if (lHasListManager != null)
                        {
                            lHasListManager.ListManager = null;
                        }
                    }
                }
            }
        }

        public bool SupressListClear { get; set; }

        private WeakEventHandler<DataColumnChangeEventHandler, DataColumnChangeEventArgs> mColumnChangedHandler;
        private List<DataColumn> mDataColumns;
        private List<DataTable> mDataTables;
        private List<WeakReference> mExpiredWeakRefs;
        private Predicate<T> mFilter;
        private EntityColumn[] mFilterColumns;
        private List<WeakReference> mListOfWeakLists;
        private readonly PersistenceManager mPersistenceManager;
        private WeakEventHandler<DataRowChangeEventHandler, DataRowChangeEventArgs> mRowChangedHandler;

        public Predicate<T> Filter
        {
            get { return mFilter; }
            set { mFilter = value; }
        }

        /// <summary>
        /// The setter compares by reference, so assigning the same array instance does not resolve
        /// the columns again. Null clears mDataColumns, which makes ColumnChangedHandler react to
        /// every column.
        /// </summary>
        public EntityColumn[] FilterColumns
        {
            get { return mFilterColumns; }
            set
            {
                if (mFilterColumns != value)
                {
                    mFilterColumns = value;
                    if (mFilterColumns == null)
                    {
                        mDataColumns = null;
                        return;
                    }
                    mDataColumns = FindDataColumns(mFilterColumns);
                }
            }
        }

        public PersistenceManager PersistenceManager
        {
            get { return mPersistenceManager; }
        }

    }

    /// <summary>
    /// Static helpers for entities implementing ILogicalDeleteEntity, whose deleted flag is stored
    /// in a column the entity names.
    /// </summary>
    internal class PersistenceControllerHelper
    {
        /// <summary>
        /// Restricts the query to those entities that are not logically deleted.
        /// </summary>
        /// <param name="query">The query.</param>
        internal static void AddLogicalDeletionClause(RdbQuery query)
        {
            var del = new EntityQueryClause(GetLogicallyDeletedColumnName(query.EntityType), EntityQueryOp.EQ, false);
            query.AddClause(del);
        }

        /// <summary>
        /// Reads the flag column's name from the type's prototype entity. A missing prototype, or
        /// one that does not implement ILogicalDeleteEntity, throws.
        /// </summary>
        private static string GetLogicallyDeletedColumnName(Type type)
        {
            Entity prototypeEntity = EntityTypeInfo.GetPrototypeTable(type).PrototypeEntity;
            if (prototypeEntity == null || !(prototypeEntity is ILogicalDeleteEntity))
            {
                throw new Exception("Can't find ILogicalDeleteEntity prototype for type, " + type.Name);
            }
            return ((ILogicalDeleteEntity) prototypeEntity).IsDeletedColumnName;
        }

        private static bool IsLogicallyDeleted(Entity pEntity)
        {
            // Only non-null, unchanged entities with the flag set count, so a flagged row with
            // pending local edits is kept.
            return (!pEntity.IsNullEntity && (pEntity.RowState == DataRowState.Unchanged) && ((bool)pEntity[((ILogicalDeleteEntity)pEntity).IsDeletedColumnName]));
        }

        /// <summary>
        /// Each flagged entity is removed through its own persistence manager.
        /// </summary>
        internal static void RemoveLogicallyDeleted(IList<Entity> entities)
        {
            foreach (Entity entity in entities)
            {
                if (entity is ILogicalDeleteEntity && IsLogicallyDeleted(entity))
                {
                    entity.PersistenceManager.RemoveEntity(entity, false);
                }
            }
        }
    }
}

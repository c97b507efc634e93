// Stand-in for the FensaFen framework (FensaFen.Persistence): the PersistenceManager keeps the entity cache (one
// EntityTable per entity type in a DataSet), answers queries from it and saves by accepting the pending changes.
// No data source is connected: database reads and writes through ADO.NET are not part of this stand-in.
using System;
using System.Collections.Generic;
using System.Data;
using FensaFen.Verification;

namespace FensaFen.Persistence
{
  public partial class PersistenceManager
  {
    static PersistenceManager msDefaultManager;

    readonly DataSet mDataSet = new DataSet("PersistenceManager");
    readonly Dictionary<Type, EntityTable> mTables = new Dictionary<Type, EntityTable>();

    public PersistenceManager()
    {
      DataSourceResolver = new DataSourceResolver();
      VerifierEngine = new VerifierEngine();
      DefaultQueryStrategy = QueryStrategy.Normal;
    }

    /// <summary>The manager used where no other is given.</summary>
    public static PersistenceManager DefaultManager
    {
      get { return msDefaultManager ?? (msDefaultManager = new PersistenceManager()); }
      set { msDefaultManager = value; }
    }

    /// <summary>The entity cache.</summary>
    public DataSet DataSet { get { return mDataSet; } }

    public DataSourceResolver DataSourceResolver { get; set; }

    public VerifierEngine VerifierEngine { get; set; }

    public QueryStrategy DefaultQueryStrategy { get; set; }

    /// <summary>Whether a data source is connected (never, in this stand-in).</summary>
    public bool IsConnected { get { return false; } }

    /// <summary>Whether this manager works on the client side of a business object server.</summary>
    public bool IsClient { get; set; }

    /// <summary>The cache table of an entity type, created on first use.</summary>
    public EntityTable GetTable(Type pEntityType)
    {
      EntityTable table;
      if (!mTables.TryGetValue(pEntityType, out table)) {
        table = EntityTypeInfo.CreateTable(pEntityType);
        table.PersistenceManager = this;
        mDataSet.Tables.Add(table);
        mTables[pEntityType] = table;
      }
      return table;
    }

    /// <summary>A new detached entity; AddToManager puts it in the cache.</summary>
    public Entity CreateEntity(Type pEntityType) { return (Entity)GetTable(pEntityType).NewRow(); }

    public T CreateEntity<T>() where T : Entity { return (T)CreateEntity(typeof(T)); }

    /// <summary>Assigns a temporary (negative) id to a key column that the data source would fill.</summary>
    public void GenerateId(Entity pEntity, EntityColumn pColumn)
    {
      long id = ((EntityTable)pEntity.Table).NextTemporaryId();
      pEntity[pColumn.ColumnName] = Convert.ChangeType(id, Nullable.GetUnderlyingType(pColumn.DataType) ?? pColumn.DataType);
    }

    public Entity GetNullEntity(Type pEntityType) { return GetTable(pEntityType).NullEntity; }

    public T GetNullEntity<T>() where T : Entity { return (T)GetNullEntity(typeof(T)); }

    /// <summary>The cached entity with this key, or the type's null entity.</summary>
    public Entity GetEntity(PrimaryKey pKey) { return GetEntity(pKey, DefaultQueryStrategy); }

    public Entity GetEntity(PrimaryKey pKey, QueryStrategy pStrategy)
    {
      FetchFromDataSource(pKey.EntityType, pStrategy);
      EntityTable table = GetTable(pKey.EntityType);
      Entity entity = (Entity)table.Rows.Find(pKey.Values);
      if (entity == null || entity.RowState == DataRowState.Deleted) {
        return table.NullEntity;
      }
      return entity;
    }

    public Entity GetEntity(IEntityKey pKey) { return GetEntity((PrimaryKey)pKey, DefaultQueryStrategy); }

    /// <summary>All cached (not deleted) entities of a type.</summary>
    public EntityList<Entity> GetEntities(Type pEntityType)
    {
      return GetEntities<Entity>(new EntityQuery(pEntityType), DefaultQueryStrategy);
    }

    /// <summary>The cached (not deleted) entities that meet the query.</summary>
    public Entity[] GetEntities(IEntityQuery pQuery) { return GetEntities<Entity>((EntityQuery)pQuery, DefaultQueryStrategy).ToArray(); }

    public T GetEntity<T>(PrimaryKey pKey) where T : Entity { return (T)GetEntity(pKey, DefaultQueryStrategy); }

    public T GetEntity<T>(PrimaryKey pKey, QueryStrategy pStrategy) where T : Entity { return (T)GetEntity(pKey, pStrategy); }

    /// <summary>The first entity that meets the query, or the type's null entity.</summary>
    public Entity GetEntity(IEntityQuery pQuery) { return GetEntity(pQuery, DefaultQueryStrategy); }

    public Entity GetEntity(IEntityQuery pQuery, QueryStrategy pStrategy)
    {
      EntityQuery query = (EntityQuery)pQuery;
      foreach (Entity entity in GetEntities<Entity>(query, pStrategy)) {
        return entity;
      }
      return GetNullEntity(query.EntityType);
    }

    public T GetEntity<T>(IEntityQuery pQuery) where T : Entity { return (T)GetEntity(pQuery, DefaultQueryStrategy); }

    public T GetEntity<T>(IEntityQuery pQuery, QueryStrategy pStrategy) where T : Entity { return (T)GetEntity(pQuery, pStrategy); }

    public EntityList<T> GetEntities<T>(IEntityQuery pQuery) where T : Entity { return GetEntities<T>((EntityQuery)pQuery, DefaultQueryStrategy); }

    public EntityList<T> GetEntities<T>(IEntityQuery pQuery, QueryStrategy pStrategy) where T : Entity
    {
      return GetEntities<T>((EntityQuery)pQuery, pStrategy);
    }

    /// <summary>All cached (not deleted) entities of a type.</summary>
    public EntityList<T> GetEntities<T>() where T : Entity
    {
      return GetEntities<T>(new EntityQuery(typeof(T)), DefaultQueryStrategy);
    }

    /// <summary>All entities of a type, fetched as the strategy says.</summary>
    public EntityList<T> GetEntities<T>(QueryStrategy pStrategy) where T : Entity
    {
      return GetEntities<T>(new EntityQuery(typeof(T)), pStrategy);
    }

    public EntityList<T> GetEntities<T>(EntityQuery pQuery) where T : Entity
    {
      return GetEntities<T>(pQuery, DefaultQueryStrategy);
    }

    /// <summary>The cached (not deleted) entities that meet the query.</summary>
    public EntityList<T> GetEntities<T>(EntityQuery pQuery, QueryStrategy pStrategy) where T : Entity
    {
      FetchFromDataSource(pQuery.EntityType, pStrategy);
      List<T> found = new List<T>();
      foreach (DataRow row in GetTable(pQuery.EntityType).Rows) {
        T entity = row as T;
        if (entity != null && row.RowState != DataRowState.Deleted && pQuery.Matches(entity)) {
          found.Add(entity);
        }
      }
      pQuery.Sort(found);
      Rdb.PagedRdbQuery paged = pQuery as Rdb.PagedRdbQuery;
      if (paged != null) { // a paged query answers its current page: the entities before it are skipped
        int skip = paged.Top.HasValue ? Math.Min(found.Count, paged.PageIndex * paged.PageSize) : 0;
        found.RemoveRange(0, skip);
        paged.IsLastPage = !paged.Top.HasValue || found.Count <= paged.PageSize;
      }
      Rdb.RdbQuery rdbQuery = pQuery as Rdb.RdbQuery;
      if (rdbQuery != null && rdbQuery.Top.HasValue && found.Count > rdbQuery.Top.Value) {
        found.RemoveRange(rdbQuery.Top.Value, found.Count - rdbQuery.Top.Value);
      }
      return new EntityList<T>(found);
    }

    /// <summary>Whether any cached entity has pending changes.</summary>
    public bool HasChanges() { return mDataSet.HasChanges(); }

    /// <summary>Undoes every pending change: added entities leave the cache, modified and deleted ones get their original values.</summary>
    public void RejectChanges() { mDataSet.RejectChanges(); }

    /// <summary>The cached entities of a type in the given row state (deleted ones included when asked for).</summary>
    public EntityList<T> GetEntities<T>(DataRowState pRowState) where T : Entity
    {
      List<T> found = new List<T>();
      foreach (DataRow row in GetTable(typeof(T)).Rows) {
        if (row is T && (row.RowState & pRowState) != 0) {
          found.Add((T)row);
        }
      }
      return new EntityList<T>(found);
    }

    /// <summary>Saves every pending change; the options are for the database save, which the cache does not need.</summary>
    public SaveResult SaveChanges(SaveOptions pOptions) { return SaveChanges(); }

    public SaveResult SaveChanges(IEnumerable<Entity> pEntities, SaveOptions pOptions) { return SaveChanges(pEntities); }

    public SaveResult SaveChanges(System.Collections.IEnumerable pEntities, SaveOptions pOptions) { return SaveChanges(System.Linq.Enumerable.Cast<Entity>(pEntities)); }

    /// <summary>Saves every pending change.</summary>
    public SaveResult SaveChanges()
    {
      List<Entity> changed = new List<Entity>();
      foreach (EntityTable table in mTables.Values) {
        foreach (DataRow row in table.Rows) {
          if (row.RowState != DataRowState.Unchanged) {
            changed.Add((Entity)row);
          }
        }
      }
      return SaveChanges(changed);
    }

    /// <summary>Saves the given entities: added and modified ones become unchanged, deleted ones leave the cache.</summary>
    public SaveResult SaveChanges(IEnumerable<Entity> pEntities)
    {
      List<Entity> saved = new List<Entity>();
      List<Entity> toSave = new List<Entity>(pEntities);
      if (OnSaving(toSave)) {
        return new SaveResult(saved) { Ok = false };
      }
      foreach (Entity entity in toSave) {
        if (entity.RowState == DataRowState.Added || entity.RowState == DataRowState.Modified
            || entity.RowState == DataRowState.Deleted) {
          WriteToDataSource(entity);
          entity.AcceptChanges();
          saved.Add(entity);
        }
      }
      SaveResult result = new SaveResult(saved);
      OnSaved(result);
      return result;
    }
  }

  /// <summary>How a save is made.</summary>
  public class SaveOptions
  {
    public bool IsTransactional { get; set; }

    /// <summary>The transaction a database save runs in (202 sets it).</summary>
    public TransactionSettings TransactionSettings { get; set; }

    /// <summary>The order in which entity types are written (parents first); the cache needs none.</summary>
    public IList<Type> PersistenceOrder { get; set; }

    public void SetPersistenceOrder(Type[] pOrder) { PersistenceOrder = pOrder; }
  }

  /// <summary>The outcome of a save.</summary>
  public class SaveResult
  {
    public SaveResult(IList<Entity> pSavedEntities) { SavedEntities = pSavedEntities; Ok = true; }

    /// <summary>The result of a save that was not made (deferred): nothing saved, nothing failed.</summary>
    public static SaveResult NoOperation { get { return new SaveResult(new List<Entity>()); } }

    /// <summary>False when the save was cancelled.</summary>
    public bool Ok { get; internal set; }

    public IList<Entity> SavedEntities { get; private set; }

    /// <summary>The entities that could not be saved (none when the save went through).</summary>
    public IList<Entity> EntitiesWithErrors { get { return new List<Entity>(); } }
  }
}

// Stand-in for the FensaFen framework (FensaFen.Persistence): an entity is a DataRow of an EntityTable that a
// PersistenceManager holds in memory; its column values and row state (added, modified, deleted, unchanged) are the row's.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using FensaFen.Verification;

namespace FensaFen.Persistence
{
  /// <summary>Base class of every business entity.</summary>
  [Serializable]
  public abstract class Entity : DataRow, INotifyPropertyChanged, IDataErrorInfo
  {
    bool mIsNullEntity;
    [NonSerialized]
    readonly List<DataColumn> mPendingColumns = new List<DataColumn>();

    protected Entity(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>Type of the table holding entities of this type; generated entities hide it with their own table type.</summary>
    public static Type GetTableType() { return typeof(EntityTable); }

    /// <summary>The typed table of this entity.</summary>
    public EntityTable TypedTable { get { return (EntityTable)Table; } }

    /// <summary>The manager whose cache holds this entity (null for the prototype and null entities).</summary>
    public PersistenceManager PersistenceManager { get { return TypedTable.PersistenceManager; } }

    /// <summary>The verifier engine of the manager.</summary>
    public VerifierEngine VerifierEngine
    {
      get { PersistenceManager pm = PersistenceManager; return pm == null ? null : pm.VerifierEngine; }
    }

    /// <summary>True for the entity that stands for "no entity" (what a failed look-up returns).</summary>
    public bool IsNullEntity { get { return mIsNullEntity; } }

    internal void MarkAsNullEntity() { mIsNullEntity = true; }

    public bool IsDetached { get { return RowState == DataRowState.Detached; } }

    /// <summary>The primary key of this entity.</summary>
    public PrimaryKey PrimaryKey
    {
      get
      {
        DataColumn[] cols = Table.PrimaryKey;
        DataRowVersion version = RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
        object[] values = new object[cols.Length];
        for (int i = 0; i < cols.Length; i++) {
          values[i] = this[cols[i], version];
        }
        return new PrimaryKey(GetType(), values);
      }
    }

    /// <summary>Adds a new (detached) entity to its manager's cache; its state becomes Added.</summary>
    public virtual void AddToManager()
    {
      if (RowState == DataRowState.Detached && !mIsNullEntity) {
        Table.Rows.Add(this);
      }
    }

    /// <summary>Marks the entity deleted (an added one leaves the cache); subclasses add their own cascade.</summary>
    public new virtual void Delete() { base.Delete(); }

    /// <summary>Reverts the pending changes; an added entity leaves the cache.</summary>
    public virtual void Undo() { RejectChanges(); }

    /// <summary>Orders entities by their primary keys; generated entities override it with their own order.</summary>
    public virtual int CompareTo(object pObject)
    {
      Entity other = pObject as Entity;
      if (other == null) {
        throw new ArgumentException("Object is not an Entity.", "pObject");
      }
      return ReferenceEquals(this, other) ? 0 : string.CompareOrdinal(PrimaryKey.ToString(), other.PrimaryKey.ToString());
    }

    #region Column access (generated properties)

    /// <summary>The getter a generated property hands to its interceptor.</summary>
    public delegate T PropertyGetterCore<T>();

    /// <summary>The setter a generated property hands to its interceptor.</summary>
    public delegate void PropertySetterCore<T>(T pValue);

    protected bool GetInterceptor<T>(string pPropertyName, PropertyGetterCore<T> pGetter, out T pResult)
    {
      pResult = default(T);
      return false;
    }

    /// <summary>Returns false: no interceptor is registered on the stand-in, the caller then runs its own setter.</summary>
    protected bool SetInterceptor<T>(string pPropertyName, T pValue, PropertySetterCore<T> pSetter)
    {
      return false;
    }

    /// <summary>Returns false: no interceptor is registered on the stand-in, the caller then runs its own setter. Takes a
    /// parameterless setter ("() => SetXImpl(value)"); not generic, so "delegate { … }" stays on the overload above.</summary>
    protected bool SetInterceptor(string pPropertyName, object pValue, Action pSetter)
    {
      return false;
    }

    /// <summary>Runs a property getter through its interceptor (none is registered on the stand-in).</summary>
    protected T InterceptableGet<T>(string pPropertyName, PropertyGetterCore<T> pGetter)
    {
      T result;
      return GetInterceptor(pPropertyName, pGetter, out result) ? result : pGetter();
    }

    /// <summary>Runs a property setter through its interceptor (none is registered on the stand-in).</summary>
    protected void InterceptableSet<T>(string pPropertyName, T pValue, PropertySetterCore<T> pSetter)
    {
      if (!SetInterceptor(pPropertyName, pValue, pSetter)) {
        pSetter(pValue);
      }
    }

    /// <summary>The values of the given columns (null for DBNull), in their order.</summary>
    public object[] GetColumnValues(IList<EntityColumn> pColumns)
    {
      object[] values = new object[pColumns.Count];
      for (int i = 0; i < values.Length; i++) {
        object value = this[pColumns[i].ColumnName];
        values[i] = value == DBNull.Value ? null : value;
      }
      return values;
    }

    /// <summary>Reads a column; DBNull gives null (a value type's default when the type is not nullable).</summary>
    protected object GetColumnValue(DataColumn pColumn, Type pType)
    {
      return GetColumnValue(pColumn, pType, false);
    }

    /// <summary>Reads a column; DBNull gives null, or the type's default for a non-nullable value type.</summary>
    protected object GetColumnValue(DataColumn pColumn, Type pType, bool pIsNullable)
    {
      DataRowVersion version = RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
      object value = this[pColumn, version];
      if (value == DBNull.Value) {
        return NullValue(pType, pIsNullable);
      }
      return value;
    }

    static object NullValue(Type pType, bool pIsNullable)
    {
      if (pIsNullable || !pType.IsValueType || Nullable.GetUnderlyingType(pType) != null) {
        return null;
      }
      return Activator.CreateInstance(pType);
    }

    /// <summary>Reads the column an EntityColumn describes.</summary>
    protected object GetColumnValue(EntityColumn pColumn, Type pType, bool pIsNullable)
    {
      return GetColumnValue(Table.Columns[pColumn.ColumnName], pType, pIsNullable);
    }

    /// <summary>Writes the column an EntityColumn describes.</summary>
    protected void SetColumnValue(EntityColumn pColumn, object pValue)
    {
      SetColumnValue(Table.Columns[pColumn.ColumnName], pValue);
    }

    /// <summary>Writes a column (null is stored as DBNull) and lets subclasses react through AfterSetValue.</summary>
    protected void SetColumnValue(DataColumn pColumn, object pValue)
    {
      if (mIsNullEntity) {
        throw new InvalidOperationException("The null entity of " + GetType().Name + " cannot be changed.");
      }
      this[pColumn] = pValue ?? DBNull.Value;
      AfterSetValue(pColumn.ColumnName);
    }

    protected void SetColumnValue(string pColumnName, object pValue)
    {
      SetColumnValue(Table.Columns[pColumnName], pValue);
    }

    /// <summary>Writes the key of a parent entity (its column pParentColumn) into this entity's column; the null entity clears it.</summary>
    protected void SetColumnValue(DataColumn pColumn, Entity pParent, DataColumn pParentColumn)
    {
      SetColumnValue(pColumn, pParent == null || pParent.IsNullEntity ? null : pParent[pParentColumn.ColumnName]);
    }

    /// <summary>Clears a column.</summary>
    protected void SetNull(DataColumn pColumn)
    {
      SetColumnValue(pColumn, null);
    }

    /// <summary>Called after a property setter has changed a column.</summary>
    protected virtual void AfterSetValue(string pPropertyName) { }

    #endregion

    #region Relations

    /// <summary>The children of this entity along a relation, from the manager's cache.</summary>
    public ReadOnlyEntityList<T> GetManagedChildren<T>(EntityRelation pRelation) where T : Entity
    {
      return GetManagedChildren<T>(pRelation, null);
    }

    /// <summary>The children of this entity along a relation, from the manager's cache.</summary>
    public ReadOnlyEntityList<T> GetManagedChildren<T>(EntityRelation pRelation, QueryStrategy pStrategy) where T : Entity
    {
      EntityList<T> children = new EntityList<T>();
      PersistenceManager pm = PersistenceManager;
      if (pm != null && !mIsNullEntity) {
        foreach (T child in pm.GetEntities<T>(pRelation.ChildQuery(this), pStrategy)) {
          children.Add(child);
        }
        children.InitializeRelationConstraint(this, pRelation, false);
      }
      children.ShouldRemoveDeletedEntities = true;
      return new ReadOnlyEntityList<T>(children);
    }

    /// <summary>The one child of this entity along a (one-to-one) relation, or the child type's null entity.</summary>
    public T GetChild<T>(EntityRelation pRelation) where T : Entity { return GetChild<T>(pRelation, null); }

    public T GetChild<T>(EntityRelation pRelation, QueryStrategy pStrategy) where T : Entity
    {
      PersistenceManager pm = PersistenceManager ?? PersistenceManager.DefaultManager;
      if (!mIsNullEntity) {
        // some generated properties name a look-up (this entity holds the key) as a child: follow the relation to its other end
        bool holdsKey = pRelation.ChildType.IsInstanceOfType(this) && !pRelation.ParentType.IsInstanceOfType(this);
        EntityQuery query = holdsKey ? pRelation.ParentQuery(this) : pRelation.ChildQuery(this);
        if (query != null) {
          foreach (T child in pm.GetEntities<T>(query, pStrategy)) {
            return child;
          }
        }
      }
      return pm.GetNullEntity<T>();
    }

    /// <summary>The parent of this entity along a relation, typed as the relation's parent type.</summary>
    public Entity GetParent(EntityRelation pRelation) { return GetParent<Entity>(pRelation, null); }

    public Entity GetParent(EntityRelation pRelation, QueryStrategy pStrategy)
    {
      PersistenceManager pm = PersistenceManager ?? PersistenceManager.DefaultManager;
      EntityQuery query = mIsNullEntity ? null : pRelation.ParentQuery(this);
      if (query != null) {
        foreach (Entity parent in pm.GetEntities<Entity>(query, pStrategy)) {
          return parent;
        }
      }
      return pm.GetNullEntity(pRelation.ParentType);
    }

    /// <summary>The parent of this entity along a relation, or the parent type's null entity.</summary>
    public T GetParent<T>(EntityRelation pRelation) where T : Entity
    {
      return GetParent<T>(pRelation, null);
    }

    /// <summary>The parent of this entity along a relation, or the parent type's null entity.</summary>
    public T GetParent<T>(EntityRelation pRelation, QueryStrategy pStrategy) where T : Entity
    {
      PersistenceManager pm = PersistenceManager ?? PersistenceManager.DefaultManager;
      if (!mIsNullEntity) {
        EntityQuery query = pRelation.ParentQuery(this);
        if (query != null) {
          foreach (T parent in pm.GetEntities<T>(query, pStrategy)) {
            return parent;
          }
        }
      }
      return typeof(T) == typeof(Entity) ? (T)pm.GetNullEntity(pRelation.ParentType) : pm.GetNullEntity<T>();
    }

    #endregion

    #region Notification and errors

    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>Announces a change of a property that is not a column (e.g. one computed from a related entity).</summary>
    public void ForcePropertyChanged(PropertyChangedEventArgs pArgs) { OnPropertyChanged(pArgs); }

    protected virtual void OnPropertyChanged(PropertyChangedEventArgs pArgs)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null) {
        handler(this, pArgs);
      }
    }

    /// <summary>A column of this entity's row has taken a new value (its table's ColumnChanged, for this row).</summary>
    public event DataColumnChangeEventHandler ColumnChanged;

    // A change is announced once the row has taken it (its state is then Modified); a detached row takes it at once.
    internal void RaiseColumnChanged(DataColumnChangeEventArgs pArgs)
    {
      DataColumn pColumn = pArgs.Column;
      ColumnChanged?.Invoke(this, pArgs);
      if (RowState == DataRowState.Detached) {
        OnPropertyChanged(new PropertyChangedEventArgs(pColumn.ColumnName));
      } else if (!mPendingColumns.Contains(pColumn)) {
        mPendingColumns.Add(pColumn);
      }
    }

    internal void RaisePendingPropertyChanges()
    {
      DataColumn[] columns = mPendingColumns.ToArray();
      mPendingColumns.Clear();
      foreach (DataColumn column in columns) {
        OnPropertyChanged(new PropertyChangedEventArgs(column.ColumnName));
      }
    }

    string IDataErrorInfo.Error { get { return GetDataErrorInfo(); } }

    string IDataErrorInfo.this[string pColumnName] { get { return GetDataErrorInfo(pColumnName); } }

    protected virtual string GetDataErrorInfo() { return RowError; }

    protected virtual string GetDataErrorInfo(string pPropertyName)
    {
      return Table.Columns.Contains(pPropertyName) ? GetColumnError(pPropertyName) : string.Empty;
    }

    #endregion

    #region Validation

    /// <summary>Validates this entity by running its verifiers.</summary>
    public virtual EntityValidationInfo Validate(EntityValidationContext pContext)
    {
      ValidationResult result = Validate();
      return new EntityValidationInfo(this, result.IsOk, result.Message);
    }

    /// <summary>Validates this entity by running its verifiers.</summary>
    public virtual ValidationResult Validate()
    {
      VerifierEngine engine = VerifierEngine;
      if (engine == null) {
        return new ValidationResult(true, string.Empty);
      }
      VerifierResultCollection results = engine.Execute(this);
      return new ValidationResult(results.AreOk, results.ToString());
    }

    #endregion
  }
}

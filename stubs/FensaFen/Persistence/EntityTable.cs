// Stand-in for the FensaFen framework (FensaFen.Persistence): the DataTable that holds the entities of one type.
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;

namespace FensaFen.Persistence
{
  /// <summary>Table of the entities of one type; its columns come from the type's EntityColumns.</summary>
  [Serializable]
  public class EntityTable : DataTable
  {
    /// <summary>Whether instances of <paramref name="pType"/> can stand in a table: a concrete Entity type.</summary>
    public static bool IsConcreteSubtype(Type pType) { return pType != null && !pType.IsAbstract && typeof(Entity).IsAssignableFrom(pType); }

    readonly Type mRowType;
    TableMappingInfo mTableMappingInfo;
    Entity mPrototypeEntity;
    Entity mNullEntity;
    long mLastTemporaryId;

    public EntityTable() { }

    /// <summary>Table for an entity type that names no table type of its own.</summary>
    public EntityTable(Type pRowType) { mRowType = pRowType; }

    protected EntityTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>The entity type of the rows.</summary>
    public Type RowType { get { return GetRowType(); } }

    protected override Type GetRowType() { return mRowType ?? base.GetRowType(); }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      return (DataRow)Activator.CreateInstance(RowType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
        null, new object[] { pRowBuilder }, null);
    }

    /// <summary>The manager whose cache this table belongs to (null for prototype tables).</summary>
    public PersistenceManager PersistenceManager { get; internal set; }

    /// <summary>Name of the data source key the entities are stored under.</summary>
    public virtual string DataSourceKeyName { get { return "default"; } }

    /// <summary>Returns the named column, which must exist.</summary>
    public DataColumn GetColumn(string pColumnName) { return GetColumn(pColumnName, true); }

    /// <summary>Returns the named column; a required column that is missing is an error.</summary>
    public DataColumn GetColumn(string pColumnName, bool pIsRequired)
    {
      DataColumn column = Columns[pColumnName];
      if (column == null && pIsRequired) {
        throw new ArgumentException("Column '" + pColumnName + "' not found in " + TableName + ".");
      }
      return column;
    }

    /// <summary>How the table maps onto its data source.</summary>
    public TableMappingInfo TableMappingInfo
    {
      get
      {
        if (mTableMappingInfo == null) {
          mTableMappingInfo = CreateTableMappingInfo();
          UpdateTableMappingInfo();
        }
        return mTableMappingInfo;
      }
    }

    protected virtual TableMappingInfo CreateTableMappingInfo() { return new TableMappingInfo(this); }

    protected virtual void UpdateTableMappingInfo() { }

    /// <summary>Sets captions and other column properties once the columns exist.</summary>
    public virtual void InitColumnProperties() { }

    /// <summary>A detached entity of this table, for metadata look-ups.</summary>
    public Entity PrototypeEntity
    {
      get { return mPrototypeEntity ?? (mPrototypeEntity = (Entity)NewRow()); }
    }

    /// <summary>The entity standing for "no entity" of this type.</summary>
    public Entity NullEntity
    {
      get
      {
        if (mNullEntity == null) {
          mNullEntity = (Entity)NewRow();
          mNullEntity.MarkAsNullEntity();
        }
        return mNullEntity;
      }
    }

    public bool HasAutoIncrementPrimaryKey
    {
      get
      {
        foreach (EntityColumn column in EntityColumn.GetEntityColumns(RowType)) {
          if (column.IsPrimaryKeyColumn && column.IsAutoIncrement) {
            return true;
          }
        }
        return false;
      }
    }

    /// <summary>Next temporary id (negative) for a new entity whose key the data source would assign.</summary>
    internal long NextTemporaryId() { return --mLastTemporaryId; }

    /// <summary>Creates the columns and primary key from the row type's EntityColumns.</summary>
    internal void BuildColumns()
    {
      TableName = RowType.FullName;
      List<DataColumn> keyColumns = new List<DataColumn>();
      foreach (EntityColumn column in EntityColumn.GetEntityColumns(RowType)) {
        Type dataType = Nullable.GetUnderlyingType(column.DataType) ?? column.DataType;
        DataColumn dataColumn = Columns.Add(column.ColumnName, dataType);
        if (!column.IsNullable && dataType.IsValueType) {
          dataColumn.DefaultValue = Activator.CreateInstance(dataType);
        }
        if (column.IsPrimaryKeyColumn) {
          keyColumns.Add(dataColumn);
        }
      }
      PrimaryKey = keyColumns.ToArray();
      InitColumnProperties();
    }

    protected override void OnColumnChanged(DataColumnChangeEventArgs pArgs)
    {
      base.OnColumnChanged(pArgs);
      Entity entity = pArgs.Row as Entity;
      if (entity != null) {
        entity.RaiseColumnChanged(pArgs);
      }
    }

    protected override void OnRowChanged(DataRowChangeEventArgs pArgs)
    {
      base.OnRowChanged(pArgs);
      Entity entity = pArgs.Row as Entity;
      if (entity != null && pArgs.Action == DataRowAction.Change) {
        entity.RaisePendingPropertyChanges();
      }
    }
  }
}

// Stand-in for the FensaFen framework (FensaFen.Persistence): metadata of one column of an entity type; the generated
// entities declare one static EntityColumn per column, which registers it for its entity type.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace FensaFen.Persistence
{
  /// <summary>How a column is read from and written to its data source.</summary>
  public enum DataSourceAccessType
  {
    None,
    ReadOnly,
    ReadWrite,
    /// <summary>Other names the generated entities of 202 give a column read and written as usual.</summary>
    Normal = ReadWrite, Readwrite = ReadWrite, Default = ReadWrite, Always = ReadWrite, Any = ReadWrite, Sql = ReadWrite, Table = ReadWrite,
    /// <summary>A column only read.</summary>
    Read = ReadOnly
  }

  /// <summary>Describes a column of an entity type.</summary>
  [Serializable]
  public class EntityColumn
  {
    static readonly Dictionary<Type, List<EntityColumn>> msColumns = new Dictionary<Type, List<EntityColumn>>();

    public EntityColumn(Type pEntityType, string pColumnName, Type pDataType, bool pIsNullable)
      : this(pEntityType, pColumnName, pDataType, pIsNullable, false, false)
    {
    }

    public EntityColumn(Type pEntityType, string pColumnName, Type pDataType, bool pIsNullable, bool pIsPrimaryKeyColumn)
      : this(pEntityType, pColumnName, pDataType, pIsNullable, pIsPrimaryKeyColumn, false)
    {
    }

    public EntityColumn(Type pEntityType, string pColumnName, Type pDataType, bool pIsNullable, bool pIsPrimaryKeyColumn,
      bool pIsAutoIncrement)
      : this(pEntityType, pColumnName, pDataType, pIsNullable, pIsPrimaryKeyColumn, pIsAutoIncrement, DataSourceAccessType.ReadWrite)
    {
    }

    /// <summary>The generated form that names its arguments (entityType:, propertyName:, …; isComputed is an auto-increment column).</summary>
    public EntityColumn(Type entityType, string propertyName, Type propertyType, bool isNullable, bool isPrimaryKey, bool isComputed,
      DataSourceAccessType dataSourceAccessType, int pUnused = 0)
      : this(entityType, propertyName, propertyType, isNullable, isPrimaryKey, isComputed, dataSourceAccessType)
    {
    }

    /// <summary>The generated form of 202 that names its last arguments (isNullable:, isPrimaryKey:, concurrencyLocked:, …); a
    /// concurrency-locked column is checked against the database on save, which the cache does not need.</summary>
    public EntityColumn(Type pEntityType, string pColumnName, Type pDataType, bool isNullable, bool isPrimaryKey, bool concurrencyLocked,
      DataSourceAccessType dataSourceAccessType, long pUnused = 0)
      : this(pEntityType, pColumnName, pDataType, isNullable, isPrimaryKey, false, dataSourceAccessType)
    {
    }

    public EntityColumn(Type pEntityType, string pColumnName, Type pDataType, bool pIsNullable, bool pIsPrimaryKeyColumn,
      bool pIsAutoIncrement, DataSourceAccessType pDataSourceAccessType)
    {
      EntityType = pEntityType;
      ColumnName = pColumnName;
      DataType = pDataType;
      IsNullable = pIsNullable;
      IsPrimaryKeyColumn = pIsPrimaryKeyColumn;
      IsAutoIncrement = pIsAutoIncrement;
      DataSourceAccessType = pDataSourceAccessType;
      lock (msColumns) {
        List<EntityColumn> columns;
        if (!msColumns.TryGetValue(pEntityType, out columns)) {
          msColumns[pEntityType] = columns = new List<EntityColumn>();
        }
        columns.RemoveAll(c => c.ColumnName == pColumnName);
        columns.Add(this);
      }
    }

    public Type EntityType { get; private set; }
    public string ColumnName { get; private set; }
    public Type DataType { get; private set; }
    public bool IsNullable { get; private set; }
    public bool IsPrimaryKeyColumn { get; private set; }
    public bool IsAutoIncrement { get; private set; }
    public bool IsAutoIncrementing { get { return IsAutoIncrement; } }

    /// <summary>The data columns of this column in <paramref name="pDataSet"/>: on the tables of its entity type and of its subtypes.</summary>
    public List<System.Data.DataColumn> ToDataColumns(System.Data.DataSet pDataSet) {
      var columns = new List<System.Data.DataColumn>();
      foreach (System.Data.DataTable table in pDataSet.Tables) {
        var entityTable = table as EntityTable;
        if (entityTable != null && EntityType.IsAssignableFrom(entityTable.RowType) && table.Columns.Contains(ColumnName)) columns.Add(table.Columns[ColumnName]);
      }
      return columns;
    }
    public DataSourceAccessType DataSourceAccessType { get; private set; }

    /// <summary>The named column of an entity type (null when it has none).</summary>
    public static EntityColumn GetEntityColumn(Type pEntityType, string pColumnName)
    {
      foreach (EntityColumn column in GetEntityColumns(pEntityType)) {
        if (column.ColumnName == pColumnName) {
          return column;
        }
      }
      return null;
    }

    /// <summary>The columns of an entity type, its base entity types' included.</summary>
    public static ReadOnlyCollection<EntityColumn> GetEntityColumns(Type pEntityType)
    {
      // The static EntityColumn fields live on the generated base classes: run their initializers first.
      for (Type t = pEntityType; t != null && t != typeof(Entity); t = t.BaseType) {
        if (!t.ContainsGenericParameters) {
          RuntimeHelpers.RunClassConstructor(t.TypeHandle);
        }
      }
      List<EntityColumn> result = new List<EntityColumn>();
      lock (msColumns) {
        for (Type t = pEntityType; t != null && t != typeof(Entity); t = t.BaseType) {
          List<EntityColumn> columns;
          if (msColumns.TryGetValue(t, out columns)) {
            foreach (EntityColumn column in columns) {
              if (!result.Exists(c => c.ColumnName == column.ColumnName)) {
                result.Add(column);
              }
            }
          }
        }
      }
      return result.AsReadOnly();
    }

    /// <summary>The DataColumn of this column in the table of a DataSet holding the entity type.</summary>
    public DataColumn ToDataColumn(DataSet pDataSet)
    {
      foreach (DataTable table in pDataSet.Tables) {
        EntityTable entityTable = table as EntityTable;
        if (entityTable != null && EntityType.IsAssignableFrom(entityTable.RowType) && table.Columns.Contains(ColumnName)) {
          return table.Columns[ColumnName];
        }
      }
      throw new ArgumentException("No table for " + EntityType.Name + " in the DataSet.");
    }

    public override string ToString() { return EntityType.Name + "." + ColumnName; }
  }
}

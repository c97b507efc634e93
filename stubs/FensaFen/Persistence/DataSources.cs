// Stand-in for the FensaFen framework (FensaFen.Persistence): data source keys and table mappings. The keys and
// mappings hold what the generated code sets on them; no connection is opened.
using System;
using System.Collections.Generic;
using System.Data.Common;
using FensaFen.Persistence.Rdb;

namespace FensaFen.Persistence
{
  /// <summary>Names a data source.</summary>
  public interface IDataSourceKey
  {
    string Name { get; }
  }

  /// <summary>Finds the data source key of an entity type (by its table's DataSourceKeyName).</summary>
  public class DataSourceResolver
  {
    readonly Dictionary<string, IDataSourceKey> mKeys = new Dictionary<string, IDataSourceKey>(StringComparer.OrdinalIgnoreCase);

    public IDataSourceKey GetDataSourceKey(Type pEntityType)
    {
      return GetDataSourceKey(EntityTypeInfo.GetPrototypeTable(pEntityType).DataSourceKeyName);
    }

    public IDataSourceKey GetDataSourceKey(string pKeyName)
    {
      lock (mKeys) {
        IDataSourceKey key;
        if (!mKeys.TryGetValue(pKeyName, out key)) {
          mKeys[pKeyName] = key = new RdbKey(pKeyName);
        }
        return key;
      }
    }
  }

  /// <summary>How an entity table maps onto its source table.</summary>
  public class TableMappingInfo
  {
    public TableMappingInfo(EntityTable pTable)
    {
      Table = pTable;
      TableMapping = new DataTableMapping(pTable.RowType.Name, pTable.TableName);
      ColumnUpdateMap = new Dictionary<string, string>();
      ColumnInsertMap = new Dictionary<string, string>();
      SourceColumnNames = "*";
    }

    public EntityTable Table { get; private set; }
    public DataTableMapping TableMapping { get; private set; }
    public string ConcurrencyColumnName { get; set; }
    public string SourceColumnNames { get; set; }

    /// <summary>Column name to the expression written on update (e.g. "RowVersion" to "RowVersion+1").</summary>
    public IDictionary<string, string> ColumnUpdateMap { get; private set; }

    /// <summary>Column name to the expression written on insert (e.g. a fixed type id, or "0" for RowVersion).</summary>
    public IDictionary<string, string> ColumnInsertMap { get; private set; }

    /// <summary>The source column of an entity column.</summary>
    public string GetSourceColumnName(string pColumnName)
    {
      int index = TableMapping.ColumnMappings.IndexOfDataSetColumn(pColumnName);
      return index < 0 ? pColumnName : TableMapping.ColumnMappings[index].SourceColumn;
    }
  }
}

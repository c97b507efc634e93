// Stand-in for the FensaFen framework (FensaFen.Persistence): the data source a connected manager (one made with
// pShouldConnect and a data source key) reads from and saves to. Each key names one store in the process's memory, shared by
// every manager connected to it: a save writes the saved rows (or removes the deleted ones), a query that may read the data
// source first adds to the cache the stored rows it does not hold yet (cached rows, changed or not, are kept).
using System;
using System.Collections.Generic;
using System.Data;

namespace FensaFen.Persistence
{
  public partial class PersistenceManager
  {
    // data source key -> entity type -> key text -> column values
    static readonly Dictionary<string, Dictionary<Type, Dictionary<string, object[]>>> msDataSources =
      new Dictionary<string, Dictionary<Type, Dictionary<string, object[]>>>(StringComparer.OrdinalIgnoreCase);

    Dictionary<Type, Dictionary<string, object[]>> mDataSource;

    void ConnectToDataSource(string pDataSourceKeyName)
    {
      lock (msDataSources) {
        if (!msDataSources.TryGetValue(pDataSourceKeyName, out mDataSource)) {
          msDataSources[pDataSourceKeyName] = mDataSource = new Dictionary<Type, Dictionary<string, object[]>>();
        }
      }
    }

    /// <summary>Adds to the cache the stored entities of a type that it does not hold yet.</summary>
    internal void FetchFromDataSource(Type pEntityType, QueryStrategy pStrategy)
    {
      if (mDataSource == null || (pStrategy != null && pStrategy.Name == QueryStrategy.CacheOnly.Name)) {
        return;
      }
      OnFetching();
      EntityTable table = GetTable(pEntityType);
      lock (msDataSources) {
        Dictionary<string, object[]> rows;
        if (!mDataSource.TryGetValue(pEntityType, out rows)) {
          return;
        }
        foreach (object[] values in rows.Values) {
          if (table.Rows.Find(KeyValues(table, values)) == null) {
            table.LoadDataRow(values, true);
          }
        }
      }
    }

    /// <summary>Writes a saved entity to the data source (a deleted one leaves it).</summary>
    void WriteToDataSource(Entity pEntity)
    {
      if (mDataSource == null) {
        return;
      }
      EntityTable table = (EntityTable)pEntity.Table;
      bool deleted = pEntity.RowState == DataRowState.Deleted;
      object[] values = new object[table.Columns.Count];
      for (int i = 0; i < values.Length; i++) {
        values[i] = pEntity[i, deleted ? DataRowVersion.Original : DataRowVersion.Current];
      }
      string key = string.Join("|", KeyValues(table, values));
      lock (msDataSources) {
        Dictionary<string, object[]> rows;
        if (!mDataSource.TryGetValue(table.RowType, out rows)) {
          mDataSource[table.RowType] = rows = new Dictionary<string, object[]>();
        }
        if (deleted) {
          rows.Remove(key);
        } else {
          rows[key] = values;
        }
      }
    }

    static object[] KeyValues(DataTable pTable, object[] pValues)
    {
      DataColumn[] keyColumns = pTable.PrimaryKey;
      object[] key = new object[keyColumns.Length];
      for (int i = 0; i < key.Length; i++) {
        key[i] = pValues[keyColumns[i].Ordinal];
      }
      return key;
    }
  }
}

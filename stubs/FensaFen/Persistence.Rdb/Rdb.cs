// Stand-in for the FensaFen framework (FensaFen.Persistence.Rdb): relational mapping of entities: keys, table mappings,
// queries and the SQL they stand for. No connection is opened here.
using System;
using System.Collections.Generic;
using System.Text;
using FensaFen.Rdb;

namespace FensaFen.Persistence.Rdb
{
  /// <summary>Marks an entity stored in a relational database.</summary>
  public interface IRdbEntity
  {
  }

  /// <summary>Marks the table of an entity stored in a relational database.</summary>
  public interface IRdbTable
  {
  }

  /// <summary>Key of a relational data source.</summary>
  [Serializable]
  public class RdbKey : IDataSourceKey
  {
    public RdbKey(string pName) : this(pName, new AdoHelper()) { }

    public RdbKey(string pName, AdoHelper pAdoHelper)
    {
      Name = pName;
      AdoHelper = pAdoHelper;
    }

    public string Name { get; private set; }
    public AdoHelper AdoHelper { get; private set; }
  }

  /// <summary>Table mapping onto an owner (schema) and table of a relational database.</summary>
  public class RdbTableMappingInfo : TableMappingInfo
  {
    /// <summary>The relational mapping of a table.</summary>
    public static RdbTableMappingInfo GetFromTable(EntityTable pTable) { return (RdbTableMappingInfo)pTable.TableMappingInfo; }

    public RdbTableMappingInfo(EntityTable pTable) : base(pTable)
    {
      SourceTableName = pTable.RowType.Name;
    }

    public string SourceOwnerName { get; set; }
    public string SourceTableName { get; set; }
  }

  /// <summary>A query against a relational data source (answered from the cache by the PersistenceManager).</summary>
  [Serializable]
  public partial class RdbQuery : EntityQuery
  {
    public RdbQuery(Type pEntityType) : base(pEntityType) { }

    /// <summary>The strategy this query runs with (the manager's default when null).</summary>
    public QueryStrategy QueryStrategy { get; set; }

    /// <summary>At most this many entities (all when null).</summary>
    public int? Top { get; set; }

    /// <summary>Lets clauses call the database's user-defined functions.</summary>
    public bool EnableUdfQueries { get; set; }

    /// <summary>A copy of the query that can be changed on its own.</summary>
    public virtual object Clone() { return MemberwiseCloneDeep(); }

    public RdbQuery(Type pEntityType, EntityColumn pColumn, EntityQueryOp pOperator, object pValue)
      : base(pEntityType, pColumn, pOperator, pValue) { }

    public RdbQuery(Type pEntityType, string pColumnName, EntityQueryOp pOperator, object pValue)
      : base(pEntityType, pColumnName, pOperator, pValue) { }
  }

  /// <summary>SQL text with its parameter values.</summary>
  public class ParameterizedSql
  {
    public ParameterizedSql(string pSql, IDictionary<string, object> pParameters)
    {
      Sql = pSql;
      Parameters = pParameters;
    }

    public string Sql { get; private set; }
    public IDictionary<string, object> Parameters { get; private set; }

    public override string ToString() { return Sql; }
  }

  /// <summary>Writes the SQL of queries, tables and columns in the dialect of an AdoHelper.</summary>
  public class RdbQuerySqlFormatter
  {
    readonly AdoHelper mAdoHelper;

    public RdbQuerySqlFormatter(AdoHelper pAdoHelper) { mAdoHelper = pAdoHelper; }

    /// <summary>SELECT of the query's entity table, its clauses as parameters.</summary>
    public ParameterizedSql BuildSqlSelect(RdbQuery pQuery)
    {
      Dictionary<string, object> parameters = new Dictionary<string, object>();
      StringBuilder sql = new StringBuilder("SELECT * FROM ").Append(QualifyTableName(pQuery.EntityType));
      string joiner = " WHERE ";
      foreach (EntityQueryClause clause in pQuery.Clauses) {
        sql.Append(joiner).Append(QualifyColumnName(clause.Column));
        joiner = " AND ";
        if (clause.Value == null || clause.Value == DBNull.Value) {
          sql.Append(clause.Operator == EntityQueryOp.NE ? " IS NOT NULL" : " IS NULL");
          continue;
        }
        string name = mAdoHelper.ParameterName(parameters.Count);
        parameters.Add(name, clause.Value);
        sql.Append(' ').Append(Operator(clause.Operator)).Append(' ').Append(name);
      }
      return new ParameterizedSql(sql.ToString(), parameters);
    }

    static string Operator(EntityQueryOp pOperator)
    {
      switch (pOperator) {
      case EntityQueryOp.EQ: return "=";
      case EntityQueryOp.NE: return "<>";
      case EntityQueryOp.GT: return ">";
      case EntityQueryOp.GE: return ">=";
      case EntityQueryOp.LT: return "<";
      default: return "<=";
      }
    }

    /// <summary>owner.table of an entity type's source table.</summary>
    public string QualifyTableName(Type pEntityType)
    {
      TableMappingInfo mapping = EntityTypeInfo.GetPrototypeTable(pEntityType).TableMappingInfo;
      RdbTableMappingInfo rdbMapping = mapping as RdbTableMappingInfo;
      string table = mAdoHelper.QuoteIdentifier(rdbMapping != null ? rdbMapping.SourceTableName : pEntityType.Name);
      if (rdbMapping != null && !string.IsNullOrEmpty(rdbMapping.SourceOwnerName)) {
        return mAdoHelper.QuoteIdentifier(rdbMapping.SourceOwnerName) + "." + table;
      }
      return table;
    }

    public string QualifyColumnName(EntityColumn pColumn)
    {
      return QualifyColumnName(pColumn.EntityType, pColumn.ColumnName);
    }

    /// <summary>owner.table.column of an entity column's source column.</summary>
    public string QualifyColumnName(Type pEntityType, string pColumnName)
    {
      TableMappingInfo mapping = EntityTypeInfo.GetPrototypeTable(pEntityType).TableMappingInfo;
      return QualifyTableName(pEntityType) + "." + mAdoHelper.QuoteIdentifier(mapping.GetSourceColumnName(pColumnName));
    }
  }
}

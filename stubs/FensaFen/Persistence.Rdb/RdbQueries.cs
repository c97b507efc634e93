// Stand-in for the FensaFen framework (FensaFen.Persistence.Rdb): subqueries, pass-through SQL and stored procedure
// queries, and the mapping of table classes to entity classes. Subqueries are answered from the cache like any query;
// pass-through SQL and stored procedures need the database, which this stand-in does not connect.
using System;
using System.Collections.Generic;
using System.Data;

namespace FensaFen.Persistence.Rdb
{
  /// <summary>A condition on the entities related (along a relation link) to the outer query's entity.</summary>
  [Serializable]
  public class RdbSubquery : EntitySubquery
  {
    public RdbSubquery(EntityRelationLink pLink) : base(pLink) { }
  }

  public partial class RdbQuery
  {
    /// <summary>A subquery along a relation, followed from this query's entity type to the other end.</summary>
    public RdbSubquery AddSubquery(EntityRelation pRelation)
    {
      QueryDirection direction = pRelation.ParentType == EntityType && pRelation.ChildType != EntityType
        ? QueryDirection.ChildQuery : QueryDirection.ParentQuery;
      return AddSubquery(EntityRelationLink.From(pRelation, direction));
    }

    public RdbSubquery AddSubquery(EntityRelationLink pLink) { return AddSubquery(new RdbSubquery(pLink)); }
  }

  /// <summary>A parameter of a stored procedure query.</summary>
  [Serializable]
  public class RdbParameter
  {
    public RdbParameter(string pName, DbType pDbType)
    {
      Name = pName;
      DbType = pDbType;
    }

    public string Name { get; private set; }
    public DbType DbType { get; private set; }
    public object Value { get; set; }
  }

  /// <summary>A query written as SQL and sent to the database as it stands.</summary>
  [Serializable]
  public class PassthruRdbQuery : RdbQuery
  {
    public PassthruRdbQuery(Type pEntityType, string pSql) : base(pEntityType) { Sql = pSql; }

    public string Sql { get; private set; }

    /// <summary>SQL cannot be answered from the cache.</summary>
    public override bool Matches(Entity pEntity)
    {
      throw new NotSupportedException("A pass-through SQL query needs the database; no database is connected.");
    }
  }

  /// <summary>A query that runs a stored procedure whose rows are entities of the given type.</summary>
  [Serializable]
  public class StoredProcRdbQuery : RdbQuery
  {
    public StoredProcRdbQuery(string pSchemaName, string pProcedureName, Type pEntityType) : base(pEntityType)
    {
      SchemaName = pSchemaName;
      ProcedureName = pProcedureName;
      Parameters = new List<RdbParameter>();
    }

    public string SchemaName { get; private set; }
    public string ProcedureName { get; private set; }
    public IList<RdbParameter> Parameters { get; private set; }

    /// <summary>A stored procedure cannot be answered from the cache.</summary>
    public override bool Matches(Entity pEntity)
    {
      throw new NotSupportedException("Stored procedure " + SchemaName + "." + ProcedureName + " needs the database; no database is connected.");
    }
  }

  /// <summary>Maps a table class onto the entity class its rows are (an assembly-level declaration).</summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  public class RdbMapToClassAttribute : Attribute
  {
    public RdbMapToClassAttribute(Type pTableType, Type pEntityType)
    {
      TableType = pTableType;
      EntityType = pEntityType;
    }

    public Type TableType { get; private set; }
    public Type EntityType { get; private set; }
  }
}

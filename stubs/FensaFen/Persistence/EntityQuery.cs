// Stand-in for the FensaFen framework (FensaFen.Persistence): entity queries, answered from the manager's cache.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace FensaFen.Persistence
{
  public enum EntityQueryOp
  {
    EQ,
    NE,
    GT,
    GE,
    LT,
    LE
  }

  /// <summary>A query for entities of one type: clauses joined by AND, and spans of related entities to fetch with them.</summary>
  [Serializable]
  public class EntityQuery : IEntityQuery
  {
    readonly List<EntityQueryClause> mClauses = new List<EntityQueryClause>();
    readonly List<EntitySpan> mSpans = new List<EntitySpan>();

    public EntityQuery(Type pEntityType) { EntityType = pEntityType; }

    public Type EntityType { get; private set; }
    public IList<EntityQueryClause> Clauses { get { return mClauses; } }
    public IList<EntitySpan> Spans { get { return mSpans; } }

    public void AddClause(EntityColumn pColumn, EntityQueryOp pOperator, object pValue)
    {
      mClauses.Add(new EntityQueryClause(pColumn, pOperator, pValue));
    }

    public void AddSpan(EntitySpan pSpan) { mSpans.Add(pSpan); }

    /// <summary>True when the entity meets every clause.</summary>
    public virtual bool Matches(Entity pEntity)
    {
      foreach (EntityQueryClause clause in mClauses) {
        if (!clause.Matches(pEntity)) {
          return false;
        }
      }
      return true;
    }
  }

  /// <summary>column op value.</summary>
  [Serializable]
  public class EntityQueryClause
  {
    public EntityQueryClause(EntityColumn pColumn, EntityQueryOp pOperator, object pValue)
    {
      Column = pColumn;
      Operator = pOperator;
      Value = pValue;
    }

    public EntityColumn Column { get; private set; }
    public EntityQueryOp Operator { get; private set; }
    public object Value { get; private set; }

    public bool Matches(Entity pEntity)
    {
      object actual = pEntity[Column.ColumnName];
      object expected = Value ?? DBNull.Value;
      bool actualNull = actual == DBNull.Value, expectedNull = expected == DBNull.Value;
      if (actualNull || expectedNull) {
        bool same = actualNull == expectedNull;
        return Operator == EntityQueryOp.EQ ? same : Operator == EntityQueryOp.NE && !same;
      }
      if (expected.GetType() != actual.GetType()) {
        expected = actual is Guid ? new Guid(expected.ToString()) : Convert.ChangeType(expected, actual.GetType());
      }
      int cmp = Comparer.Default.Compare(actual, expected);
      switch (Operator) {
      case EntityQueryOp.EQ: return cmp == 0;
      case EntityQueryOp.NE: return cmp != 0;
      case EntityQueryOp.GT: return cmp > 0;
      case EntityQueryOp.GE: return cmp >= 0;
      case EntityQueryOp.LT: return cmp < 0;
      default: return cmp <= 0;
      }
    }
  }

  /// <summary>Related entities (along relations, from a root type) to fetch together with a query's entities.</summary>
  [Serializable]
  public class EntitySpan
  {
    public EntitySpan(Type pRootType, params EntityRelation[] pRelations)
    {
      RootType = pRootType;
      Relations = pRelations;
    }

    public Type RootType { get; private set; }
    public EntityRelation[] Relations { get; private set; }
  }

  /// <summary>Where a query is answered from.</summary>
  [Serializable]
  public sealed class QueryStrategy
  {
    public static readonly QueryStrategy Normal = new QueryStrategy("Normal");
    public static readonly QueryStrategy CacheOnly = new QueryStrategy("CacheOnly");
    public static readonly QueryStrategy DataSourceOnly = new QueryStrategy("DataSourceOnly");
    public static readonly QueryStrategy DataSourceThenCache = new QueryStrategy("DataSourceThenCache");

    QueryStrategy(string pName) { Name = pName; }

    public string Name { get; private set; }

    public override string ToString() { return Name; }
  }
}

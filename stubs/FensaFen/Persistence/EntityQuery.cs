// Stand-in for the FensaFen framework (FensaFen.Persistence): entity queries, answered from the manager's cache.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace FensaFen.Persistence
{
  public enum EntityQueryOp
  {
    EQ,
    NE,
    GT,
    GE,
    LT,
    LE,
    /// <summary>The value is a pair (array of two): low and high, both included.</summary>
    Between,
    /// <summary>The value is a collection of values.</summary>
    In,
    /// <summary>SQL pattern: % any text, _ one character.</summary>
    Like,
    IsNull,
    IsNotNull,
    StartsWith,
    EndsWith,
    Contains
  }

  /// <summary>A query for entities of one type: clauses joined by AND, and spans of related entities to fetch with them.</summary>
  [Serializable]
  public class EntityQuery : IEntityQuery, IEntityQueryExpression
  {
    List<EntityQueryClause> mClauses = new List<EntityQueryClause>();
    List<EntitySpan> mSpans = new List<EntitySpan>();
    // the predicate in postfix order: clauses, subqueries and the AND/OR operators that join the last two items (NOT: the last one)
    List<IEntityQueryExpression> mItems = new List<IEntityQueryExpression>();
    List<KeyValuePair<EntityColumn, ListSortDirection>> mOrderBys = new List<KeyValuePair<EntityColumn, ListSortDirection>>();

    public EntityQuery(Type pEntityType) { EntityType = pEntityType; }

    public EntityQuery(Type pEntityType, EntityColumn pColumn, EntityQueryOp pOperator, object pValue) : this(pEntityType)
    {
      AddClause(pColumn, pOperator, pValue);
    }

    public EntityQuery(Type pEntityType, string pColumnName, EntityQueryOp pOperator, object pValue) : this(pEntityType)
    {
      AddClause(pColumnName, pOperator, pValue);
    }

    public Type EntityType { get; protected set; }
    public IList<EntityQueryClause> Clauses { get { return mClauses; } }
    public IList<EntitySpan> Spans { get { return mSpans; } }
    public IList<EntitySpan> GetSpans() { return mSpans; }

    /// <summary>The predicate in postfix order: clauses, subqueries and boolean operators.</summary>
    public IList<IEntityQueryExpression> QueryExpressions { get { return mItems.AsReadOnly(); } }

    /// <summary>The subqueries directly in this query's predicate.</summary>
    public List<EntitySubquery> GetSubqueries() { return mItems.OfType<EntitySubquery>().ToList(); }

    public void AddClause(EntityQueryClause pClause)
    {
      if (pClause.Column == null) {
        pClause.Column = EntityColumn.GetEntityColumn(EntityType, pClause.ColumnName);
      }
      mClauses.Add(pClause);
      mItems.Add(pClause);
    }

    /// <summary>A clause that takes no value (IsNull, IsNotNull).</summary>
    public void AddClause(EntityColumn pColumn, EntityQueryOp pOperator) { AddClause(pColumn, pOperator, null); }

    public void AddClause(string pColumnName, EntityQueryOp pOperator) { AddClause(pColumnName, pOperator, null); }

    public void AddClause(EntityColumn pColumn, EntityQueryOp pOperator, object pValue)
    {
      EntityQueryClause clause = new EntityQueryClause(pColumn, pOperator, pValue);
      mClauses.Add(clause);
      mItems.Add(clause);
    }

    /// <summary>A clause on a column named by its property name.</summary>
    public void AddClause(string pColumnName, EntityQueryOp pOperator, object pValue)
    {
      foreach (EntityColumn column in EntityColumn.GetEntityColumns(EntityType)) {
        if (string.Equals(column.ColumnName, pColumnName, StringComparison.OrdinalIgnoreCase)) {
          AddClause(column, pOperator, pValue);
          return;
        }
      }
      throw new ArgumentException("No column '" + pColumnName + "' in " + EntityType.Name + ".", "pColumnName");
    }

    /// <summary>A Between clause on an entity column: low and high, both included.</summary>
    public void AddClause(EntityColumn pColumn, EntityQueryOp pOperator, object pValue1, object pValue2)
    {
      AddClause(pColumn, pOperator, new[] { pValue1, pValue2 });
    }

    /// <summary>A Between clause: low and high, both included.</summary>
    public void AddClause(string pColumnName, EntityQueryOp pOperator, object pValue1, object pValue2)
    {
      AddClause(pColumnName, pOperator, new[] { pValue1, pValue2 });
    }

    /// <summary>Joins the last two clauses (or joined groups) with AND or OR; clauses not joined are ANDed.</summary>
    public void AddOperator(EntityBooleanOp pOperator)
    {
      if (mItems.Count < (pOperator == EntityBooleanOp.Not ? 1 : 2)) {
        throw new InvalidOperationException("An operator needs two clauses before it.");
      }
      mItems.Add(pOperator);
    }

    public void AddSpan(EntitySpan pSpan) { mSpans.Add(pSpan); }

    /// <summary>Fetches the entities along these relations with the query's entities.</summary>
    public void AddSpan(params EntityRelation[] pRelations) { mSpans.Add(new EntitySpan(EntityType, pRelations)); }

    public void AddOrderBy(EntityColumn pColumn) { AddOrderBy(pColumn, ListSortDirection.Ascending); }

    public void AddOrderBy(EntityColumn pColumn, ListSortDirection pDirection)
    {
      mOrderBys.Add(new KeyValuePair<EntityColumn, ListSortDirection>(pColumn, pDirection));
    }

    /// <summary>Adds a condition that a related entity along the link exists and meets the subquery.</summary>
    public TSubquery AddSubquery<TSubquery>(TSubquery pSubquery) where TSubquery : EntityQuery
    {
      if (pSubquery.Link == null) {
        throw new ArgumentException("A subquery needs a relation link.", "pSubquery");
      }
      // the link goes from this query's entity type to the subquery's
      EntityRelationLink link = pSubquery.Link;
      if (link.FromType != EntityType && link.ToType == EntityType) {
        pSubquery.Link = link.QueryDirection == QueryDirection.To ? link.EntityRelation.ToParent : link.EntityRelation.ToChild;
        ((EntityQuery)pSubquery).EntityType = pSubquery.Link.ToType;
      }
      mItems.Add(pSubquery);
      return pSubquery;
    }

    /// <summary>The relation link a subquery follows from its outer query's entity (null for a top-level query).</summary>
    public EntityRelationLink Link { get; internal set; }

    /// <summary>True when the entity meets the query's predicate.</summary>
    public virtual bool Matches(Entity pEntity)
    {
      Stack<bool> stack = new Stack<bool>();
      foreach (object item in mItems) {
        if (EntityBooleanOp.Not.Equals(item)) {
          stack.Push(!stack.Pop());
        } else if (item is EntityBooleanOp) {
          bool right = stack.Pop(), left = stack.Pop();
          stack.Push((EntityBooleanOp)item == EntityBooleanOp.And ? left && right : left || right);
        } else if (item is EntityQueryClause) {
          stack.Push(((EntityQueryClause)item).Matches(pEntity));
        } else {
          stack.Push(((EntityQuery)item).MatchesRelatedOf(pEntity));
        }
      }
      foreach (bool value in stack) {
        if (!value) {
          return false;
        }
      }
      return true;
    }

    // a subquery: some entity related to the outer entity along the link meets it
    bool MatchesRelatedOf(Entity pOuter)
    {
      PersistenceManager pm = pOuter.PersistenceManager;
      if (pm == null) {
        return false;
      }
      EntityRelation relation = Link.EntityRelation;
      EntityQuery related = Link.QueryDirection == QueryDirection.To ? relation.ChildQuery(pOuter) : relation.ParentQuery(pOuter);
      if (related == null) {
        return false;
      }
      pm.FetchFromDataSource(related.EntityType, null);
      foreach (DataRow row in pm.GetTable(related.EntityType).Rows) {
        Entity entity = row as Entity;
        if (entity != null && row.RowState != DataRowState.Deleted && related.Matches(entity) && Matches(entity)) {
          return true;
        }
      }
      return false;
    }

    /// <summary>A copy whose clause, span and order-by lists are its own.</summary>
    protected EntityQuery MemberwiseCloneDeep()
    {
      EntityQuery copy = (EntityQuery)MemberwiseClone();
      System.Reflection.FieldInfo[] fields = typeof(EntityQuery).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
      foreach (System.Reflection.FieldInfo field in fields) {
        IList list = field.GetValue(this) as IList;
        if (list != null) {
          IList copied = (IList)Activator.CreateInstance(list.GetType());
          foreach (object item in list) {
            copied.Add(item);
          }
          field.SetValue(copy, copied);
        }
      }
      return copy;
    }

    /// <summary>Puts the entities in the order the query's order-by columns give.</summary>
    internal void Sort<T>(List<T> pEntities) where T : Entity
    {
      if (mOrderBys.Count == 0) {
        return;
      }
      pEntities.Sort((a, b) => {
        foreach (KeyValuePair<EntityColumn, ListSortDirection> orderBy in mOrderBys) {
          object x = a[orderBy.Key.ColumnName], y = b[orderBy.Key.ColumnName];
          int cmp = x == DBNull.Value ? (y == DBNull.Value ? 0 : -1) : y == DBNull.Value ? 1 : Comparer.Default.Compare(x, y);
          if (cmp != 0) {
            return orderBy.Value == ListSortDirection.Descending ? -cmp : cmp;
          }
        }
        return 0;
      });
    }
  }

  /// <summary>How two query clauses are joined (And, Or), or one negated (Not).</summary>
  [Serializable]
  public sealed class EntityBooleanOp : IEntityQueryExpression
  {
    public static readonly EntityBooleanOp And = new EntityBooleanOp("And");
    public static readonly EntityBooleanOp Or = new EntityBooleanOp("Or");
    public static readonly EntityBooleanOp Not = new EntityBooleanOp("Not");

    readonly string mName;

    EntityBooleanOp(string pName) { mName = pName; }

    public override bool Equals(object pOther) { return pOther is EntityBooleanOp && ((EntityBooleanOp)pOther).mName == mName; }
    public override int GetHashCode() { return mName.GetHashCode(); }
    public override string ToString() { return mName; }
    public static bool operator ==(EntityBooleanOp a, EntityBooleanOp b) { return Equals(a, b); }
    public static bool operator !=(EntityBooleanOp a, EntityBooleanOp b) { return !Equals(a, b); }
  }

  /// <summary>column op value.</summary>
  [Serializable]
  public class EntityQueryClause : IEntityQueryExpression
  {
    /// <summary>A clause on a column named by its property name (the column is found when the clause joins a query).</summary>
    public EntityQueryClause(string pColumnName, EntityQueryOp pOperator, object pValue)
    {
      mColumnName = pColumnName;
      Operator = pOperator;
      Value = pValue;
    }

    public EntityQueryClause(EntityColumn pColumn, EntityQueryOp pOperator, object pValue)
    {
      Column = pColumn;
      Operator = pOperator;
      Value = pValue;
    }

    readonly string mColumnName;

    public EntityColumn Column { get; internal set; }
    public string ColumnName { get { return Column != null ? Column.ColumnName : mColumnName; } }
    public object ColumnValue { get { return Value; } }
    public EntityQueryOp Operator { get; private set; }
    public object Value { get; private set; }

    public bool Matches(Entity pEntity)
    {
      object actual = pEntity[ColumnName];
      switch (Operator) {
      case EntityQueryOp.IsNull: return actual == DBNull.Value;
      case EntityQueryOp.IsNotNull: return actual != DBNull.Value;
      case EntityQueryOp.In:
        foreach (object value in (IEnumerable)Value) {
          if (new EntityQueryClause(ColumnName, EntityQueryOp.EQ, value).Matches(pEntity)) {
            return true;
          }
        }
        return false;
      case EntityQueryOp.Between:
        IList bounds = (IList)Value;
        return new EntityQueryClause(ColumnName, EntityQueryOp.GE, bounds[0]).Matches(pEntity)
          && new EntityQueryClause(ColumnName, EntityQueryOp.LE, bounds[1]).Matches(pEntity);
      case EntityQueryOp.StartsWith:
      case EntityQueryOp.EndsWith:
      case EntityQueryOp.Contains:
      case EntityQueryOp.Like:
        return actual != DBNull.Value && Value != null && MatchesText(actual.ToString(), Value.ToString());
      }
      object expected = Value is EntityColumn ? pEntity[((EntityColumn)Value).ColumnName] : Value ?? DBNull.Value;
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

    // text operators compare without regard to case, as SQL Server's default collation does
    bool MatchesText(string pActual, string pValue)
    {
      switch (Operator) {
      case EntityQueryOp.StartsWith: return pActual.StartsWith(pValue, StringComparison.OrdinalIgnoreCase);
      case EntityQueryOp.EndsWith: return pActual.EndsWith(pValue, StringComparison.OrdinalIgnoreCase);
      case EntityQueryOp.Contains: return pActual.IndexOf(pValue, StringComparison.OrdinalIgnoreCase) >= 0;
      default:
        string pattern = "^" + System.Text.RegularExpressions.Regex.Escape(pValue).Replace("%", ".*").Replace("_", ".") + "$";
        return System.Text.RegularExpressions.Regex.IsMatch(pActual, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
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
  /// <summary>Where a query looks for its entities: named as the QueryStrategy instances below.</summary>
  public enum FetchStrategy { Normal, CacheOnly, DataSourceOnly, DataSourceThenCache }

  public sealed class QueryStrategy
  {
    public static readonly QueryStrategy Normal = new QueryStrategy("Normal");
    public static readonly QueryStrategy CacheOnly = new QueryStrategy("CacheOnly");
    public static readonly QueryStrategy DataSourceOnly = new QueryStrategy("DataSourceOnly");
    public static readonly QueryStrategy DataSourceThenCache = new QueryStrategy("DataSourceThenCache");

    QueryStrategy(string pName) { Name = pName; }

    /// <summary>The strategy <paramref name="pStrategy"/> run in the transaction <paramref name="pTransactionSettings"/> (244).</summary>
    public QueryStrategy(QueryStrategy pStrategy, TransactionSettings pTransactionSettings)
    {
      Name = pStrategy.Name;
      TransactionSettings = pTransactionSettings;
    }

    /// <summary>Fetches from where <paramref name="pFetch"/> says, merging into the cache as <paramref name="pMerge"/> says.</summary>
    public QueryStrategy(FetchStrategy pFetch, MergeStrategy pMerge)
    {
      Name = pFetch.ToString();
      MergeStrategy = pMerge;
    }

    public string Name { get; private set; }

    public MergeStrategy MergeStrategy { get; private set; }

    /// <summary>The transaction the query runs in (the manager's when null).</summary>
    public TransactionSettings TransactionSettings { get; private set; }

    public override string ToString() { return Name; }
  }
}

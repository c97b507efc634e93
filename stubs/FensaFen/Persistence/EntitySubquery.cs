// Stand-in for the FensaFen framework (FensaFen.Persistence): the items of a query's predicate, and subqueries.
using System;
using FensaFen.Persistence.Rdb;

namespace FensaFen.Persistence
{
  /// <summary>An item of a query's predicate: a clause, a subquery or a boolean operator.</summary>
  public interface IEntityQueryExpression
  {
  }

  /// <summary>A condition on the entities related (along a relation link) to the outer query's entity.</summary>
  [Serializable]
  public class EntitySubquery : RdbQuery
  {
    public EntitySubquery(EntityRelationLink pLink) : base(pLink.ToType) { Link = pLink; }

    public EntityRelation EntityRelation { get { return Link.EntityRelation; } }
  }
}

// Stand-in for the FensaFen framework (FensaFen.Persistence): a parent/child relation between two entity types by key
// columns; entities navigate it against their manager's cache.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace FensaFen.Persistence
{
  /// <summary>Which end of a relation a query or property goes to.</summary>
  public enum QueryDirection
  {
    To,
    From,
    ChildQuery,
    ParentQuery
  }

  /// <summary>A relation between parent key columns and child columns.</summary>
  [Serializable]
  public class EntityRelation
  {
    static readonly List<EntityRelation> msRelations = new List<EntityRelation>();

    public EntityRelation(EntityColumn pParentColumn, EntityColumn pChildColumn)
      : this(pParentColumn.EntityType.Name + "_" + pChildColumn.EntityType.Name, new[] { pParentColumn }, new[] { pChildColumn })
    {
    }

    public EntityRelation(string pName, EntityColumn[] pParentColumns, EntityColumn[] pChildColumns)
    {
      if (pParentColumns.Length == 0 || pParentColumns.Length != pChildColumns.Length) {
        throw new ArgumentException("A relation needs as many child columns as parent columns.");
      }
      Name = pName;
      ParentColumns = pParentColumns;
      ChildColumns = pChildColumns;
      ToChild = new EntityRelationLink(this, QueryDirection.To);
      ToParent = new EntityRelationLink(this, QueryDirection.From);
      lock (msRelations) {
        msRelations.Add(this);
      }
    }

    public string Name { get; private set; }
    public Type ParentType { get { return ParentColumns[0].EntityType; } }
    public Type ChildType { get { return ChildColumns[0].EntityType; } }
    public EntityColumn[] ParentColumns { get; private set; }
    public EntityColumn[] ChildColumns { get; private set; }
    public EntityRelationLink ToChild { get; private set; }
    public EntityRelationLink ToParent { get; private set; }

    /// <summary>Every relation created so far.</summary>
    public static ICollection<EntityRelation> GetEntityRelations()
    {
      lock (msRelations) {
        return msRelations.ToArray();
      }
    }

    /// <summary>Creates the relations that an assembly's EntityRelations classes declare.</summary>
    public static void InitializeEntityRelations(Assembly pAssembly)
    {
      foreach (Type type in pAssembly.GetTypes()) {
        if (type.Name == "EntityRelations" && !type.ContainsGenericParameters) {
          RuntimeHelpers.RunClassConstructor(type.TypeHandle);
        }
      }
    }

    /// <summary>Query for the children of a parent entity.</summary>
    internal EntityQuery ChildQuery(Entity pParent)
    {
      EntityQuery query = new EntityQuery(ChildType);
      for (int i = 0; i < ParentColumns.Length; i++) {
        query.AddClause(ChildColumns[i], EntityQueryOp.EQ, pParent[ParentColumns[i].ColumnName]);
      }
      return query;
    }

    /// <summary>Query for the parent of a child entity; null when a key column of the child is empty.</summary>
    internal EntityQuery ParentQuery(Entity pChild)
    {
      EntityQuery query = new EntityQuery(ParentType);
      for (int i = 0; i < ChildColumns.Length; i++) {
        object value = pChild[ChildColumns[i].ColumnName];
        if (value == DBNull.Value) {
          return null;
        }
        query.AddClause(ParentColumns[i], EntityQueryOp.EQ, value);
      }
      return query;
    }

    public override string ToString() { return Name; }
  }

  /// <summary>One direction of a relation.</summary>
  [Serializable]
  public class EntityRelationLink
  {
    public EntityRelationLink(EntityRelation pRelation, QueryDirection pDirection)
    {
      EntityRelation = pRelation;
      QueryDirection = pDirection;
    }

    public EntityRelation EntityRelation { get; private set; }
    public QueryDirection QueryDirection { get; private set; }
    public Type FromType { get { return QueryDirection == QueryDirection.To ? EntityRelation.ParentType : EntityRelation.ChildType; } }
    public Type ToType { get { return QueryDirection == QueryDirection.To ? EntityRelation.ChildType : EntityRelation.ParentType; } }
  }

  /// <summary>Marks a generated property that navigates a relation.</summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class RelationPropertyAttribute : Attribute
  {
    public RelationPropertyAttribute(string pRelationName) : this(pRelationName, QueryDirection.ParentQuery) { }

    public RelationPropertyAttribute(string pRelationName, QueryDirection pQueryDirection)
    {
      RelationName = pRelationName;
      QueryDirection = pQueryDirection;
    }

    public string RelationName { get; private set; }
    public QueryDirection QueryDirection { get; private set; }
  }
}

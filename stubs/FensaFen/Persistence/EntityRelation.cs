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
    ParentQuery,
    /// <summary>Along the relation from parent to children (as To).</summary>
    Forward,
    /// <summary>Other names the generated entities of 202 give the two directions: to the children (lists) …</summary>
    PreferChildResolution, ForwardReference, ToChildren, Inverse, ChildInFilter,
    /// <summary>… and to the parent (or the other end of a look-up).</summary>
    ToParent, Parent, Backward, Reverse, RelatedEntityFirst, ParentToChild, ParentEntityFirst, MasterInFilter, ChildToParent,
    /// <summary>… and 118's names for the way to the parent.</summary>
    ToParents, RelatedToCurrent,
    Target, Source, Default, Lookup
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

    /// <summary>A relation as generated EntityRelations classes declare it; the flag they pass (false throughout) is not used here.</summary>
    public EntityRelation(EntityColumn[] pParentColumns, EntityColumn[] pChildColumns, bool pFlag, string pName)
      : this(pName, pParentColumns, pChildColumns)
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
    public string RelationName { get { return Name; } }

    /// <summary>The child's property that navigates to the parent (the parent type's name when none is marked).</summary>
    public string ParentRelationPropertyName { get { return RelationPropertyName(ChildType, QueryDirection.ParentQuery) ?? ParentType.Name; } }

    /// <summary>The parent's property that navigates to the children (the child type's name when none is marked).</summary>
    public string ChildRelationPropertyName { get { return RelationPropertyName(ParentType, QueryDirection.ChildQuery) ?? ChildType.Name; } }

    string RelationPropertyName(Type pType, QueryDirection pDirection)
    {
      foreach (PropertyInfo property in pType.GetProperties()) {
        foreach (RelationPropertyAttribute attribute in property.GetCustomAttributes(typeof(RelationPropertyAttribute), true)) {
          if (attribute.RelationName == Name && EntityRelationLink.From(this, attribute.QueryDirection) == EntityRelationLink.From(this, pDirection)) {
            return property.Name;
          }
        }
      }
      return null;
    }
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

    /// <summary>The link from the relation's parent to its children (what 202's subqueries follow).</summary>
    public EntityRelationLink From() { return ToChild; }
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

    /// <summary>The link along a relation: ChildQuery (or To) goes from parent to children, ParentQuery (or From) from child to parent.</summary>
    public static EntityRelationLink From(EntityRelation pRelation, QueryDirection pDirection)
    {
      return pDirection == QueryDirection.To || pDirection == QueryDirection.ChildQuery || pDirection == QueryDirection.Forward
        || pDirection == QueryDirection.PreferChildResolution || pDirection == QueryDirection.ForwardReference
        || pDirection == QueryDirection.ToChildren || pDirection == QueryDirection.Inverse || pDirection == QueryDirection.ChildInFilter
        ? pRelation.ToChild : pRelation.ToParent;
    }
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

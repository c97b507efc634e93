// Stand-in for the FensaFen framework (FensaFen.Persistence): the key of an entity (type and key column values).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FensaFen.Persistence
{
  /// <summary>Identifies one entity.</summary>
  public interface IEntityKey
  {
    Type EntityType { get; }
  }

  /// <summary>A query for the entities with the given keys.</summary>
  [Serializable]
  public class PrimaryKeyList : EntityQuery, IEnumerable<PrimaryKey>
  {
    public PrimaryKeyList(IEnumerable<PrimaryKey> pKeys) : base(FirstType(pKeys))
    {
      Keys = new List<PrimaryKey>(pKeys);
    }

    /// <summary>An empty list, filled by Add (collection initializers); its entity type is the given one, else the first key's.</summary>
    public PrimaryKeyList() : this((Type)null) { }

    public PrimaryKeyList(Type pEntityType) : base(pEntityType) { Keys = new List<PrimaryKey>(); }

    public void Add(PrimaryKey pKey)
    {
      if (EntityType == null) EntityType = pKey.EntityType;
      Keys.Add(pKey);
    }

    public IEnumerator<PrimaryKey> GetEnumerator() { return Keys.GetEnumerator(); }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

    public PrimaryKeyList(params PrimaryKey[] pKeys) : this((IEnumerable<PrimaryKey>)pKeys) { }

    static Type FirstType(IEnumerable<PrimaryKey> pKeys)
    {
      foreach (PrimaryKey key in pKeys) {
        return key.EntityType;
      }
      throw new ArgumentException("A key list needs at least one key.", "pKeys");
    }

    public IList<PrimaryKey> Keys { get; private set; }

    public override bool Matches(Entity pEntity) { return Keys.Contains(pEntity.PrimaryKey); }
  }

  [Serializable]
  public class PrimaryKey : IEntityKey
  {
    public PrimaryKey(Type pEntityType, params object[] pValues)
    {
      EntityType = pEntityType;
      Values = pValues;
    }

    /// <summary>A one-column key; with pConvert the value (e.g. a Guid as text) is converted to the key column's type.</summary>
    public PrimaryKey(Type pEntityType, object pValue, bool pConvert)
      : this(pEntityType, pValue)
    {
      if (pConvert) {
        foreach (EntityColumn column in EntityColumn.GetEntityColumns(pEntityType)) {
          if (column.IsPrimaryKeyColumn) {
            Type type = Nullable.GetUnderlyingType(column.DataType) ?? column.DataType;
            Values[0] = type == typeof(Guid) ? new Guid(pValue.ToString()) : Convert.ChangeType(pValue, type);
            break;
          }
        }
      }
    }

    public Type EntityType { get; private set; }
    public object[] Values { get; private set; }

    public override bool Equals(object pOther)
    {
      PrimaryKey other = pOther as PrimaryKey;
      if (other == null || other.EntityType != EntityType || other.Values.Length != Values.Length) {
        return false;
      }
      for (int i = 0; i < Values.Length; i++) {
        if (!Equals(Values[i], other.Values[i])) {
          return false;
        }
      }
      return true;
    }

    public override int GetHashCode()
    {
      int hash = EntityType.GetHashCode();
      foreach (object value in Values) {
        hash = hash * 31 + (value == null ? 0 : value.GetHashCode());
      }
      return hash;
    }

    public override string ToString() { return EntityType.Name + ": " + string.Join(", ", Values); }
  }
}

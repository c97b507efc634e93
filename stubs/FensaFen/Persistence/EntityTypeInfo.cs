// Stand-in for the FensaFen framework (FensaFen.Persistence): builds the tables of entity types.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace FensaFen.Persistence
{
  public static class EntityTypeInfo
  {
    static readonly Dictionary<Type, EntityTable> msPrototypeTables = new Dictionary<Type, EntityTable>();

    /// <summary>A table of the entity type that belongs to no manager, for metadata look-ups.</summary>
    public static EntityTable GetPrototypeTable(Type pEntityType)
    {
      lock (msPrototypeTables) {
        EntityTable table;
        if (!msPrototypeTables.TryGetValue(pEntityType, out table)) {
          msPrototypeTables[pEntityType] = table = CreateTable(pEntityType);
        }
        return table;
      }
    }

    /// <summary>A new table for the entity type: the type's own table type (its static GetTableType) with its columns.</summary>
    internal static EntityTable CreateTable(Type pEntityType)
    {
      if (!typeof(Entity).IsAssignableFrom(pEntityType)) {
        throw new ArgumentException(pEntityType.FullName + " is not an Entity.");
      }
      Type tableType = typeof(EntityTable);
      for (Type t = pEntityType; t != typeof(Entity); t = t.BaseType) {
        MethodInfo method = t.GetMethod("GetTableType", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly,
          null, Type.EmptyTypes, null);
        if (method != null) {
          tableType = (Type)method.Invoke(null, null);
          break;
        }
      }
      EntityTable table = tableType == typeof(EntityTable)
        ? new EntityTable(pEntityType)
        : (EntityTable)Activator.CreateInstance(tableType);
      table.BuildColumns();
      return table;
    }
  }
}

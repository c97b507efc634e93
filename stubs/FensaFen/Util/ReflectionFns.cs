// Stand-in for FensaFen.Util (DevForce-style utilities): finding the types that implement a type in the probed (or loaded)
// assemblies, and the item type of a list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace FensaFen.Util {
  public enum Cardinality { ZeroOrOne, ExactlyOne, ZeroOrMore, OneOrMore }

  public static class ReflectionFns {
    /// <summary>The types assignable to <paramref name="pType"/> in the named assemblies (every loaded one when none is named);
    /// the count must fit <paramref name="pCardinality"/>.</summary>
    public static IList<Type> GetTypesImplementing(Type pType, IEnumerable<string> pAssemblyNames, Cardinality pCardinality, bool pIncludeAbstract) {
      var names = pAssemblyNames == null ? new List<string>() : pAssemblyNames.ToList();
      var types = new List<Type>();
      foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()) {
        if (assembly.IsDynamic || (names.Count > 0 && !names.Contains(assembly.GetName().Name))) continue;
        Type[] assemblyTypes;
        try { assemblyTypes = assembly.GetTypes(); } catch (ReflectionTypeLoadException ex) { assemblyTypes = ex.Types.Where(t => t != null).ToArray(); }
        types.AddRange(assemblyTypes.Where(t => pType.IsAssignableFrom(t) && (pIncludeAbstract || !t.IsAbstract)));
      }
      if ((pCardinality == Cardinality.ExactlyOne || pCardinality == Cardinality.OneOrMore) && types.Count == 0
          || (pCardinality == Cardinality.ExactlyOne || pCardinality == Cardinality.ZeroOrOne) && types.Count > 1) {
        throw new InvalidOperationException(string.Format("{0} types implement {1}; expected {2}.", types.Count, pType.FullName, pCardinality));
      }
      return types;
    }

    /// <summary>The item type of a list: its generic argument, else its indexer's type, else the first item's type.</summary>
    public static Type GetListItemType(IList pList) {
      var listType = pList.GetType();
      var generic = listType.GetInterfaces().Concat(new[] { listType })
        .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>));
      if (generic != null) return generic.GetGenericArguments()[0];
      var indexer = listType.GetProperty("Item", new[] { typeof(int) });
      if (indexer != null && indexer.PropertyType != typeof(object)) return indexer.PropertyType;
      return pList.Count > 0 && pList[0] != null ? pList[0].GetType() : typeof(object);
    }
  }
}

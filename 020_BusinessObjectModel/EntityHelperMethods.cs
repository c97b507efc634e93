/*
 * Looks up a type's public Create(EntityCreateArgs) method by reflection; the result is null when
 * none exists.
 */
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  public static class EntityHelperMethods
  {

    public static MethodInfo GetCreateMethodInfo(Type entity)
    {
      return entity.GetMethod("Create", new[] {typeof (EntityCreateArgs)});
    }
  }
}

/*
 * Walks an entity's properties by reflection and sets empty string properties to null. It descends
 * into properties whose type implements ISequoiaEntity and into lists of such entities. Nested
 * objects are re-read through their own runtime public instance properties, while the top level
 * uses the caller's array.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.StringHandling
{
    public static class SequoiaEntityEmptyStringToNullConverter
    {
        public static void ConvertEmptyStringsToNull(PropertyInfo[] properties, ISequoiaEntity sequoiaEntity)
        {
            foreach (var propertyInfo in properties)
            {
                if (propertyInfo.PropertyType == typeof(string))
                {
                    if (propertyInfo.GetValue(sequoiaEntity, null) == string.Empty) propertyInfo.SetValue(sequoiaEntity, null, null);
                    continue;
                }
                if (propertyInfo.PropertyType.GetInterfaces().Any(x => x == typeof(ISequoiaEntity)))
                {
                    var entity = (ISequoiaEntity)propertyInfo.GetValue(sequoiaEntity, null);
                    // Null nested entities are left alone.
                    if (entity == null) continue;
                    ConvertEmptyStringsToNull(entity.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public), entity);
                    continue;
                }
                // Matches generic property types that have any entity type argument. The value
                // must also be an IList, otherwise it is skipped.
                if (propertyInfo.PropertyType.GetGenericArguments().Any(x => x.GetInterfaces().Any(y => y == typeof(ISequoiaEntity))))
                {
                    var values = propertyInfo.GetValue(sequoiaEntity, null) as IList;
                    if (values == null) continue;
                    foreach (ISequoiaEntity value in values)
                        ConvertEmptyStringsToNull(value.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public), value);
                }
            }
        }
    }
}

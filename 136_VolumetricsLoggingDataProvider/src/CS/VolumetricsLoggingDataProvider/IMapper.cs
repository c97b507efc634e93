/*
 * Lets PetaPoco resolve table and column details for POCO types and properties, and convert values
 * to and from the database.
 */
using System;
using System.Reflection;

namespace PetaPoco
{
    public interface IMapper
    {
        TableInfo GetTableInfo(Type pocoType);
        ColumnInfo GetColumnInfo(PropertyInfo pocoProperty);
        Func<object, object> GetFromDbConverter(PropertyInfo TargetProperty, System.Type SourceType);
        Func<object, object> GetToDbConverter(PropertyInfo SourceProperty);
    }
}

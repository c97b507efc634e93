/*
 * Contract for supplying table and column metadata for POCO types, and converters for values
 * moving between database and properties.
 */
namespace PetaPoco
{
    using System;
    using System.Reflection;

    public interface IMapper
    {
        TableInfo GetTableInfo(Type pocoType);

        ColumnInfo GetColumnInfo(PropertyInfo pocoProperty);

        Func<object, object> GetFromDbConverter(PropertyInfo TargetProperty, Type SourceType);

        Func<object, object> GetToDbConverter(PropertyInfo SourceProperty);
    }
}

/*
 * Contracts for mapping types to tables and properties to columns, and for converters between
 * database and object values; IMapper2 adds a from-database converter chosen by destination type
 * rather than by property.
 */
namespace CYRETIX.Sequoia.Common.PetaPoco {
    using System;
    using System.Reflection;

    public interface IMapper {
        void GetTableInfo(Type t, TableInfo ti);
        bool MapPropertyToColumn(PropertyInfo pi, ref string columnName, ref bool resultColumn);
        Func<object, object> GetFromDbConverter(PropertyInfo pi, Type SourceType);
        Func<object, object> GetToDbConverter(Type SourceType);
    }

    public interface IMapper2 : IMapper {
        Func<object, object> GetFromDbConverter(Type DestType, Type SourceType);
    }
}

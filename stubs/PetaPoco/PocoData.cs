// Stand-in for PetaPoco: the mapping of a POCO type to its table, primary key and columns (from the attributes),
// and the conversion of values read from a data reader.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace PetaPoco
{
    public class PocoColumn
    {
        public string ColumnName { get; set; }

        public PropertyInfo PropertyInfo { get; set; }

        public bool ResultColumn { get; set; }

        public object GetValue(object target)
        {
            return PropertyInfo.GetValue(target, null);
        }

        /// <summary>
        /// This stub passes the value through PocoData.ConvertValue before assigning it, so DBNull
        /// becomes null or the type's default, and strings can become enums, Guids or dates.
        /// PetaPoco's own PocoColumn.SetValue assigns the value as given.
        /// </summary>
        public void SetValue(object target, object value)
        {
            PropertyInfo.SetValue(target, PocoData.ConvertValue(value, PropertyInfo.PropertyType), null);
        }
    }

    public class PocoData
    {
        private static readonly ConcurrentDictionary<Type, PocoData> Cache = new ConcurrentDictionary<Type, PocoData>();

        private PocoData(Type type)
        {
            Type = type;

            var tableName = type.GetCustomAttributes(typeof(TableNameAttribute), true).OfType<TableNameAttribute>().FirstOrDefault();
            TableName = tableName?.Value ?? type.Name;

            var primaryKey = type.GetCustomAttributes(typeof(PrimaryKeyAttribute), true).OfType<PrimaryKeyAttribute>().FirstOrDefault();
            PrimaryKey = primaryKey?.Value ?? "ID";
            AutoIncrement = primaryKey?.AutoIncrement ?? true;

            var explicitColumns = type.GetCustomAttributes(typeof(ExplicitColumnsAttribute), true).Any();
            Columns = new Dictionary<string, PocoColumn>(StringComparer.OrdinalIgnoreCase);

            foreach (var pi in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (pi.GetIndexParameters().Length > 0 || pi.GetCustomAttributes(typeof(IgnoreAttribute), true).Any())
                {
                    continue;
                }

                var column = pi.GetCustomAttributes(typeof(ColumnAttribute), true).OfType<ColumnAttribute>().FirstOrDefault();
                if (explicitColumns && column == null)
                {
                    continue;
                }

                var name = column?.Name ?? pi.Name;
                if (!Columns.ContainsKey(name))
                {
                    Columns.Add(name, new PocoColumn { ColumnName = name, PropertyInfo = pi, ResultColumn = column is ResultColumnAttribute });
                }
            }
        }

        public Type Type { get; private set; }

        public string TableName { get; private set; }

        public string PrimaryKey { get; private set; }

        public bool AutoIncrement { get; private set; }

        public Dictionary<string, PocoColumn> Columns { get; private set; }

        public static PocoData ForType(Type type)
        {
            return Cache.GetOrAdd(type, t => new PocoData(t));
        }

        public PocoColumn GetColumn(string name)
        {
            PocoColumn column;
            if (Columns.TryGetValue(name, out column) || Columns.TryGetValue(name.Replace("_", string.Empty), out column))
            {
                return column;
            }

            return null;
        }

        /// <summary>Types read from the first column of a row rather than mapped as a POCO.</summary>
        public static bool IsScalar(Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(Guid) || t == typeof(DateTime)
                   || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(byte[]);
        }

        public static object ConvertValue(object value, Type targetType)
        {
            if (value == null || value is DBNull)
            {
                return targetType.IsValueType && Nullable.GetUnderlyingType(targetType) == null ? Activator.CreateInstance(targetType) : null;
            }

            var t = Nullable.GetUnderlyingType(targetType) ?? targetType;
            if (t.IsInstanceOfType(value))
            {
                return value;
            }

            if (t.IsEnum)
            {
                return value is string s ? Enum.Parse(t, s, true) : Enum.ToObject(t, Convert.ChangeType(value, Enum.GetUnderlyingType(t), CultureInfo.InvariantCulture));
            }

            if (t == typeof(Guid))
            {
                return value is byte[] bytes ? new Guid(bytes) : new Guid(value.ToString());
            }

            if (t == typeof(DateTimeOffset))
            {
                return value is DateTime dt ? new DateTimeOffset(dt) : DateTimeOffset.Parse(value.ToString(), CultureInfo.InvariantCulture);
            }

            if (t == typeof(TimeSpan))
            {
                return value is string ts ? TimeSpan.Parse(ts, CultureInfo.InvariantCulture) : TimeSpan.FromTicks(Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }

            if (t == typeof(DateTime) && value is string ds)
            {
                return DateTime.Parse(ds, CultureInfo.InvariantCulture);
            }

            if (t == typeof(string))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }
    }
}

/*
 * Turns a connection string name into a cache. It looks the name up in configuration, builds a SQL
 * Server OrmLite connection factory from it, and wraps an OrmLite-backed cache client in a
 * ServiceStackCacheWrapper.
 */
using System.ComponentModel;
using System.Globalization;
using ServiceStack.Configuration;
using ServiceStack.Data;
using ServiceStack.OrmLite;
using ServiceStack.Caching;

namespace CYRETIX.Common.ServiceStack
{
    public class CacheConverter: TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object connectionStringName)
        {
            var connString = ConfigUtils.GetConnectionString((string)connectionStringName);
            var sqlServerDialect = SqlServerDialect.Provider;
            var dbFactory = new OrmLiteConnectionFactory(connString, sqlServerDialect);

            return new ServiceStackCacheWrapper(new OrmLiteCacheClient { DbFactory = dbFactory });
        }
    }
}

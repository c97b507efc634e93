// Stand-in for ServiceStack.OrmLite (with ServiceStack.Data): the connection factory over a dialect (SQL Server) and the
// cache client that keeps its entries in the CacheEntry table (Id, Data as JSON, ExpiryDate, CreatedDate, ModifiedDate).
// The connection factory the parts create (ServiceStack.OrmLite's OrmLiteConnectionFactory).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using ServiceStack.Caching;

namespace ServiceStack.Data
{
    public interface IDbConnectionFactory
    {
        IDbConnection OpenDbConnection();
        IDbConnection CreateDbConnection();
    }
}

namespace ServiceStack.OrmLite
{
    using ServiceStack.Data;

    public interface IOrmLiteDialectProvider
    {
        DbConnection CreateConnection(string connectionString);
    }

    public class SqlServerOrmLiteDialectProvider : IOrmLiteDialectProvider
    {
        public static readonly SqlServerOrmLiteDialectProvider Instance = new SqlServerOrmLiteDialectProvider();

        public DbConnection CreateConnection(string connectionString)
        {
            return new SqlConnection(connectionString);
        }
    }

    public static class SqlServerDialect
    {
        public static IOrmLiteDialectProvider Provider
        {
            get { return SqlServerOrmLiteDialectProvider.Instance; }
        }
    }

    /// <summary>
    /// ServiceStack's OrmLiteConnectionFactory wraps each connection in its own OrmLiteConnection
    /// type. This one hands back the dialect's raw connection from CreateDbConnection, and
    /// OpenDbConnection only opens that connection.
    /// </summary>
    public class OrmLiteConnectionFactory : IDbConnectionFactory
    {
        public OrmLiteConnectionFactory(string connectionString, IOrmLiteDialectProvider dialectProvider)
        {
            ConnectionString = connectionString;
            DialectProvider = dialectProvider;
        }

        public string ConnectionString { get; private set; }

        public IOrmLiteDialectProvider DialectProvider { get; private set; }

        public IDbConnection CreateDbConnection()
        {
            return DialectProvider.CreateConnection(ConnectionString);
        }

        public IDbConnection OpenDbConnection()
        {
            IDbConnection connection = CreateDbConnection();
            connection.Open();
            return connection;
        }
    }

    /// <summary>
    /// Unlike ServiceStack's OrmLiteCacheClient, this client has no InitSchema, so it never creates
    /// the CacheEntry table. The table must already exist before any call, or every query fails.
    /// </summary>
    public class OrmLiteCacheClient : ICacheClient
    {
        private class CacheEntry
        {
            public string Data;
            public DateTime? ExpiryDate;
        }

        public IDbConnectionFactory DbFactory { get; set; }

        public void Dispose()
        {
        }

        public bool Remove(string key)
        {
            return Execute("DELETE FROM CacheEntry WHERE Id = @Id", key) > 0;
        }

        public void RemoveAll(IEnumerable<string> keys)
        {
            foreach (string key in keys)
            {
                Remove(key);
            }
        }

        public T Get<T>(string key)
        {
            using (IDbConnection connection = DbFactory.OpenDbConnection())
            {
                CacheEntry entry = Read(connection, key);
                return entry == null ? default(T) : entry.Data.FromJson<T>();
            }
        }

        public long Increment(string key, uint amount)
        {
            return Add(key, (long)amount);
        }

        public long Decrement(string key, uint amount)
        {
            return Add(key, -(long)amount);
        }

        public bool Add<T>(string key, T value)
        {
            return Write(key, value, null, true, false);
        }

        public bool Set<T>(string key, T value)
        {
            return Write(key, value, null, true, true);
        }

        public bool Replace<T>(string key, T value)
        {
            return Write(key, value, null, false, true);
        }

        public bool Add<T>(string key, T value, DateTime expiresAt)
        {
            return Write(key, value, expiresAt.ToUniversalTime(), true, false);
        }

        public bool Set<T>(string key, T value, DateTime expiresAt)
        {
            return Write(key, value, expiresAt.ToUniversalTime(), true, true);
        }

        public bool Replace<T>(string key, T value, DateTime expiresAt)
        {
            return Write(key, value, expiresAt.ToUniversalTime(), false, true);
        }

        public bool Add<T>(string key, T value, TimeSpan expiresIn)
        {
            return Write(key, value, DateTime.UtcNow.Add(expiresIn), true, false);
        }

        public bool Set<T>(string key, T value, TimeSpan expiresIn)
        {
            return Write(key, value, DateTime.UtcNow.Add(expiresIn), true, true);
        }

        public bool Replace<T>(string key, T value, TimeSpan expiresIn)
        {
            return Write(key, value, DateTime.UtcNow.Add(expiresIn), false, true);
        }

        public void FlushAll()
        {
            Execute("DELETE FROM CacheEntry", null);
        }

        public IDictionary<string, T> GetAll<T>(IEnumerable<string> keys)
        {
            return keys.Distinct().ToDictionary(key => key, Get<T>);
        }

        public void SetAll<T>(IDictionary<string, T> values)
        {
            foreach (KeyValuePair<string, T> pair in values)
            {
                Set(pair.Key, pair.Value);
            }
        }

        private long Add(string key, long amount)
        {
            using (IDbConnection connection = DbFactory.OpenDbConnection())
            using (IDbTransaction transaction = connection.BeginTransaction())
            {
                CacheEntry entry = Read(connection, key, transaction);
                long value = (entry == null ? 0 : entry.Data.FromJson<long>()) + amount;
                Store(connection, transaction, key, value.ToJson(), entry == null ? null : entry.ExpiryDate, entry == null);
                transaction.Commit();
                return value;
            }
        }

        /// <summary>Writes the entry when (not) present as asked; an expired entry counts as absent.</summary>
        private bool Write<T>(string key, T value, DateTime? expiresAt, bool whenAbsent, bool whenPresent)
        {
            using (IDbConnection connection = DbFactory.OpenDbConnection())
            using (IDbTransaction transaction = connection.BeginTransaction())
            {
                bool present = Read(connection, key, transaction) != null;
                if (present ? !whenPresent : !whenAbsent)
                {
                    return false;
                }

                Store(connection, transaction, key, value.ToJson(), expiresAt, !present);
                transaction.Commit();
                return true;
            }
        }

        private static void Store(IDbConnection connection, IDbTransaction transaction, string key, string data, DateTime? expiresAt, bool insert)
        {
            using (IDbCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = insert
                    ? "DELETE FROM CacheEntry WHERE Id = @Id; INSERT INTO CacheEntry (Id, Data, ExpiryDate, CreatedDate, ModifiedDate) VALUES (@Id, @Data, @ExpiryDate, @Now, @Now)"
                    : "UPDATE CacheEntry SET Data = @Data, ExpiryDate = @ExpiryDate, ModifiedDate = @Now WHERE Id = @Id";
                AddParameter(command, "@Id", key);
                AddParameter(command, "@Data", data);
                AddParameter(command, "@ExpiryDate", expiresAt);
                AddParameter(command, "@Now", DateTime.UtcNow);
                command.ExecuteNonQuery();
            }
        }

        private static CacheEntry Read(IDbConnection connection, string key, IDbTransaction transaction = null)
        {
            using (IDbCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = "SELECT Data, ExpiryDate FROM CacheEntry WHERE Id = @Id";
                AddParameter(command, "@Id", key);
                using (IDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                    {
                        return null;
                    }

                    var entry = new CacheEntry { Data = reader.GetString(0), ExpiryDate = reader.IsDBNull(1) ? (DateTime?)null : reader.GetDateTime(1) };
                    // An expired row reads as absent but stays in the table until a later write or
                    // Remove replaces or deletes it. ServiceStack's client deletes such a row when
                    // it reads it.
                    return entry.ExpiryDate.HasValue && entry.ExpiryDate.Value < DateTime.UtcNow ? null : entry;
                }
            }
        }

        private int Execute(string sql, string key)
        {
            using (IDbConnection connection = DbFactory.OpenDbConnection())
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                if (key != null)
                {
                    AddParameter(command, "@Id", key);
                }

                return command.ExecuteNonQuery();
            }
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }
    }
}

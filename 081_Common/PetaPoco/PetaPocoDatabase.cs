/*
 * Wraps a PetaPoco database connection and turns schema, table and key names into bracketed
 * "[schema].[table]" names and SQL text for insert, fetch, update and delete calls. Inserts give
 * an empty Guid key a new comb Guid first. Fetches build "Select *" queries, and single-row
 * fetches yield default(T) unless exactly one row matches. Soft deletes reuse those fetches, set a
 * named flag on the row and save it through Update.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.PetaPoco
{
    public class PetaPocoDatabase : IPetaPocoDatabase, IDisposable
    {
        private Database m_Database;

        public PetaPocoDatabase(string databaseName)
        {
            m_Database = DatabaseProvider.MakeConnection(databaseName);
        }

        public PetaPocoDatabase(string connectionString, string providerName)
        {
            m_Database = DatabaseProvider.MakeConnection(connectionString, providerName);
        }

        /// <summary>
        /// Nulling the field after disposing makes later calls to Dispose skip the inner Dispose.
        /// </summary>
        public void Dispose()
        {
            if (m_Database != null)
            {
                m_Database.Dispose();
            }
            m_Database = null;
        }

        /// <summary>
        /// The property named by primaryKeyName must hold a Guid, since its value is cast to Guid;
        /// a key still equal to Guid.Empty is replaced on the poco itself before the insert, so the
        /// caller sees the new key afterwards.
        /// </summary>
        public object Insert(string schemaName, string tableName, string primaryKeyName, object poco)
        {
            var primaryKeyInfo = poco.GetType().GetProperty(primaryKeyName);
            if ((Guid)primaryKeyInfo.GetValue(poco, null) == Guid.Empty)
            {
                primaryKeyInfo.SetValue(poco, CYRETIX.Common.GuidComb.NewComb(), null);
            }

            // The false argument tells PetaPoco the key is not generated by the database, so the
            // Guid on the poco is written as given.
            return m_Database.Insert(String.Format("[{0}].[{1}]", schemaName, tableName), primaryKeyName, false, poco);
        }

        public ITransaction GetTransaction()
        {
            return m_Database.GetTransaction();
        }

        /// <summary>
        /// Builds a clause such as [Id]='&lt;guid&gt;' and passes it to Fetch, which prefixes
        /// "where"; no match and two or more matches both give default(T), e.g. null for a class.
        /// </summary>
        public T FetchSingle<T>(string schemaName, string tableName, string primaryKeyName, Guid primaryKeyValue)
        {
            var results = Fetch<T>(schemaName, tableName, String.Format("[{0}]='{1}'", primaryKeyName, primaryKeyValue));
            if (results.Count != 1)
            {
                return default(T);
            }

            return results[0];
        }

        public T FetchSingle<T>(string schemaName, string tableName, string whereClause)
        {
            var results = Fetch<T>(schemaName, tableName, whereClause);
            if (results.Count != 1)
            {
                return default(T);
            }

            return results[0];
        }

        public void Update(string schemaName, string tableName, string primaryKeyName, object poco)
        {
            var fullTableName = String.Format("[{0}].[{1}]", schemaName, tableName);
            m_Database.Update(fullTableName, primaryKeyName, poco);
        }

        /// <summary>
        /// The clause is used as given when it already begins with where, join, inner or outer,
        /// compared without regard to case; otherwise "where " is added, so "Active=1" becomes
        /// "Select * from [dbo].[Item] where Active=1".
        /// </summary>
        public IList<T> Fetch<T>(string schemaName, string tableName, string whereClause)
        {
            if (whereClause.StartsWith("where", StringComparison.InvariantCultureIgnoreCase) ||
                whereClause.StartsWith("join", StringComparison.InvariantCultureIgnoreCase) ||
                whereClause.StartsWith("inner", StringComparison.InvariantCultureIgnoreCase) ||
                whereClause.StartsWith("outer", StringComparison.InvariantCultureIgnoreCase)) {

                return m_Database.Fetch<T>(String.Format("Select * from [{0}].[{1}] {2}", schemaName, tableName, whereClause));
                
            } else {
                
                return m_Database.Fetch<T>(String.Format("Select * from [{0}].[{1}] where {2}", schemaName, tableName, whereClause));            
            
            }
        }

        public IList<T> FetchAll<T>(string schemaName, string tableName)
        {
            return m_Database.Fetch<T>(String.Format("Select * from [{0}].[{1}]", schemaName, tableName));
        }

        public IList<T> FetchAll<T>(string query)
        {
            return m_Database.Fetch<T>(query);
        }

        public bool HardDeleteSingle(string schemaName, string tableName, string primaryKeyName, Guid primaryKeyValue)
        {
            var fullTableName = String.Format("[{0}].[{1}]", schemaName, tableName);
            // Returns true only when exactly one row was deleted; zero or several rows give false.
            return m_Database.Delete(fullTableName, primaryKeyName, null, primaryKeyValue) == 1;
        }

        public bool SoftDeleteSingle<T>(string schemaName, string tableName, string softDeleteName, string primaryKeyName, Guid primaryKeyValue) where T : class
        {
            var poco = FetchSingle<T>(schemaName, tableName, primaryKeyName, primaryKeyValue);
            return DoSoftDeleteSingle<T>(schemaName, tableName, softDeleteName, primaryKeyName, poco);
        }

        public bool SoftDeleteSingle<T>(string schemaName, string tableName, string softDeleteName, string primaryKeyName, string whereClause) where T : class
        {
            var poco = FetchSingle<T>(schemaName, tableName, whereClause);
            return DoSoftDeleteSingle<T>(schemaName, tableName, softDeleteName, primaryKeyName, poco);
        }

        public int Execute(string sql)
        {
            return m_Database.Execute(sql);
        }

        /// <summary>
        /// A null poco, which is what FetchSingle returns when zero or several rows match, counts
        /// as success and returns true without any update.
        /// </summary>
        private bool DoSoftDeleteSingle<T>(string schemaName, string tableName, string softDeleteName, string primaryKeyName, T poco) where T : class
        {
            if (poco == null)
            {
                return true;
            }

            // Returns false when T has no property with that exact name; the property found is
            // then set to true, so it must accept a bool.
            if (!typeof (T).GetProperties().Any(x => x.Name == softDeleteName)) {
                return false;
            }

            typeof (T).GetProperty(softDeleteName).SetValue(poco, true, null);
            Update(schemaName, tableName, primaryKeyName, poco);
            return true;
        }
    }

}

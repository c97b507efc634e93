/*
 * Resolves foreign-key Guids for a source row by natural key. For each mapped column it builds a
 * SELECT on the referenced table from the row's natural-key values, runs the query over a new
 * connection, and remembers the result. The cache key is the SHA-1 hex of the query text, and both
 * found and not-found outcomes are stored, so GetIds runs an identical query at most once per
 * cache instance. A lookup that finds no row yields Guid.Empty rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using System.Data.Common;
using System.Security.Cryptography;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    public class LookupCache
    {

        /// <summary>
        /// Keyed by query hash; an entry whose IdFound is false records a query that matched no
        /// row.
        /// </summary>
        private readonly Dictionary<string, LookupValue> m_LookupValues = new Dictionary<string, LookupValue>();

        /// <summary>
        /// Returns one entry per mapped column, keyed by column name, and an empty dictionary for a
        /// table with no mapping. The mapping is looked up by the qualified name exactly as given,
        /// not lowercased. A MapsTo value with no natural key throws KeyNotFoundException, and two
        /// mapping columns with the same Name make ids.Add throw.
        /// </summary>
        public Dictionary<string, Guid> GetIds(ImportInfo importInfo, DataRow dataRow)
        {
            if (! importInfo.TableMappings.ContainsKey(importInfo.Table.QualifiedTableName))
            {
                return new Dictionary<string, Guid>();
            }

            var tableMapping = importInfo.TableMappings[importInfo.Table.QualifiedTableName];

            var ids = new Dictionary<string, Guid>();

            foreach (var column in tableMapping.Columns)
            {
                var naturalKey = importInfo.NaturalKeys[column.MapsTo];

                string queryString = GetQueryString(dataRow, naturalKey, column);

                var queryStringHashCode = GetSha1HashCode(queryString);

                // Empty is a shared sentinel compared by reference, and means there is no cached
                // entry for this query.
                var lookupValue = LookupValue.Empty;

                if (m_LookupValues.ContainsKey(queryStringHashCode))
                {
                    lookupValue = m_LookupValues[queryStringHashCode];
                }

                // We have already performed a query for this result set, 
                //  but we found that there were no rows in the table to match on, 
                //  so we just use an empty guid
                if (lookupValue != LookupValue.Empty && m_LookupValues[queryStringHashCode].IdFound)
                {
                    ids.Add(column.Name, lookupValue.Id);
                }
                else if (lookupValue != LookupValue.Empty && ! m_LookupValues[queryStringHashCode].IdFound)
                {
                  ids.Add(column.Name, Guid.Empty);  
                }
                else
                {
                    // On a cache miss the database is queried, and the result is recorded whether
                    // or not a row was found.
                    var id = GetRecordId(importInfo, queryString);

                    if (id != null)
                    {
                        // The nullable Guid is rebuilt from its string form, which gives the same
                        // value.
                        ids.Add(column.Name, new Guid(id.ToString()));
                    }
                    else
                    {
                        ids.Add(column.Name, Guid.Empty);
                    }
                    m_LookupValues.Add(queryStringHashCode, new LookupCache.LookupValue(id));
                }
            }
           
            return ids;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the query; SHA-1's 20 bytes become 40 upper-case hex digits
        /// once the dashes from BitConverter are removed. Equal query strings always give the same
        /// key.
        /// </summary>
        private string GetSha1HashCode(string queryText)
        {

            byte[] data = Encoding.UTF8.GetBytes(queryText);
            var sha1 = new SHA1CryptoServiceProvider();
            var result = sha1.ComputeHash(data);

            return BitConverter.ToString(result).Replace("-", "");
        }
  
        private string GetQueryString(DataRow dataRow, NaturalKey naturalKey, TableMappingColumn tableMappingColumn)
        {
            // Example: KeyColumnName Id, TableName dbo.Country, one natural-key column Code,
            // mapping column CountryId and GB in the row's CountryId_dbo_Country_Code column
            // produce SELECT Id FROM dbo.Country WHERE  [Code] = 'GB'. The double space comes from
            // the clause's leading space.
            return string.Format("SELECT {0} FROM {1} WHERE {2}",
                naturalKey.KeyColumnName,
                naturalKey.TableName,
                 GetWhereClause(naturalKey, tableMappingColumn, dataRow));
        }

        /// <summary>
        /// For each natural-key column it reads the row column named mapping column, table and key
        /// column joined by underscores, with dots in the table name turned into underscores. The
        /// conditions are joined with AND.
        /// </summary>
        private object GetWhereClause(NaturalKey naturalKey, TableMappingColumn tableMappingColumn, DataRow dataRow)
        {
            var stringBuilder = new StringBuilder();
            
            naturalKey.NaturalKeyColumns.ForEach(column =>
                                                     {
                                                         var dataRowColumnName = string.Format("{0}_{1}_{2}",
                                                                                               tableMappingColumn.Name,
                                                                                               naturalKey.TableName.Replace('.', '_'),
                                                                                               column);
                                                         if (stringBuilder.Length > 0)
                                                         {
                                                             stringBuilder.Append(" AND ");
                                                         }
                                                         stringBuilder.AppendFormat(" [{0}] ", column);

                                                         // A missing source column throws
                                                         // ArgumentNullException, and the row cannot be
                                                         // processed.
                                                         if (!dataRow.Table.Columns.Contains(dataRowColumnName))
                                                         {
                                                             throw new ArgumentNullException(string.Format("A mandatory natural key column:[{0}] does not exist on the source. This row cannot be processed", dataRowColumnName));
                                                         }

                                                         // DBNull becomes IS NULL, because = NULL matches
                                                         // nothing in SQL.
                                                         if (dataRow.IsNull(dataRowColumnName))
                                                         {
                                                             stringBuilder.Append("IS NULL");
                                                         }
                                                         else if (IsNumerical(dataRow.Table.Columns[dataRowColumnName].
                                                                                                      DataType))
                                                         {
                                                             // Numeric values are written unquoted, formatted
                                                             // with the current culture.
                                                             stringBuilder.AppendFormat("= {0}", dataRow[dataRowColumnName]);
                                                         }
                                                         else
                                                         {
                                                             // Other values are quoted, with each embedded single
                                                             // quote doubled, so O'Neil becomes 'O''Neil'.
                                                             stringBuilder.AppendFormat("= '{0}'", dataRow[dataRowColumnName].ToString().Replace("'", "''"));
                                                         }
                                                     });

            return stringBuilder.ToString();
        }

        /// <summary>
        /// IsNumerical matches the exact type only; types not listed here, such as byte, DateTime
        /// or Guid, take the quoted branch.
        /// </summary>
        private readonly List<Type> m_NumericalDataTypes = new List<Type>
                                                      {
                                                          typeof (int),
                                                          typeof (short),
                                                          typeof (int),
                                                          typeof (long),
                                                          typeof (decimal),
                                                          typeof (double),
                                                          typeof (float)
                                                      };


        private bool IsNumerical(Type dataType)
        {
            return m_NumericalDataTypes.Contains(dataType);
        }

        /// <summary>
        /// Opens a fresh connection on each call, which the using block closes, and returns null
        /// when the query yields no id. Errors are logged and rethrown. Because it is public,
        /// calling it directly bypasses the cache.
        /// </summary>
        public Guid? GetRecordId(ImportInfo importInfo, string queryString)
        {
            try
            {
                using (DbConnection connection = importInfo.DbProviderFactory.CreateConnection())
                {
                    connection.ConnectionString = importInfo.ConnectionString;
                    connection.Open();

                    var provider = new DataAccessProvider(connection);

                    m_Logger.DebugFormat("Loading data table for [{0}] with Query:[{1}]", importInfo.Table.QualifiedTableName, queryString);

                    Guid? recordId =  provider.GetRecordId(queryString);

                    if(recordId != null)
                    {
                        m_Logger.DebugFormat("Found Id:[{0}] from the query:[{1}]", recordId, queryString);
                    }
                    else
                    {
                        m_Logger.DebugFormat("Could not find an Id from the query:[{0}]", queryString);
                    }

                    return recordId;
                }
            }
            catch (Exception ex)
            {
                m_Logger.ErrorFormat("Error while building datatable for table:[{0}]", ex, importInfo.Table.QualifiedTableName);
                throw;
            }
        }

        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType); // For Production Code

        /// <summary>
        /// Immutable cache entry: Id holds the found Guid, and IdFound separates a real id from
        /// Guid.Empty. The private parameterless constructor only builds the Empty sentinel.
        /// </summary>
        private class LookupValue
        {
            private static readonly LookupValue m_Empty = new LookupValue();

            internal LookupValue(Guid? id)
            {
                if (id != null)
                {
                    Id = new Guid(id.ToString());
                }

                IdFound = id != null;
            }

            private LookupValue()
            {
            }
            public Guid Id { get; private set; }

            public bool IdFound { get; private set; }

            public static LookupValue Empty
            {
            get {
                    return m_Empty;
                }
            }
        }
    }
}

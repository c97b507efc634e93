/*
 * Runs a named SQL query, whose text comes from QueryCache, against a database obtained from the
 * injected provider, and returns the rows mapped to T. The second overload appends a where clause
 * supplied by the caller. Both overloads open a database for each call inside a using block, trace
 * before and after the fetch, and on any exception log an error and then rethrow.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using JetBrains.Annotations;

namespace CYRETIX.Sequoia.DataProviders.Lookups.PetaPoco
{
    [UsedImplicitly]
    public class QueryExecutor<T> where T : class
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// Each instance builds its own logger, named for the declaring type of the code that runs
        /// this initializer.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public QueryExecutor(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        [UsedImplicitly]
        public List<T> GetEntities(string queryName)
        {
            try
            {
                // Resolving the text before opening the database means a name that cannot be
                // resolved fails without a connection being opened, yet the exception still
                // reaches the catch below.
                var queryText = QueryCache.Instance.GetQueryText(queryName);

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Trace(_ => _.Message("Fetching [{0}] entities", typeof(T).Name));

                    // When the query returns no rows, Fetch gives an empty list, so the caller
                    // gets Count 0 rather than null.
                    var entities = database.Fetch<T>(queryText);

                    m_Logger.Trace(_ => _.Message("Fetched [{0}] [{1}] entities", entities.Count, typeof(T).Name));

                    return entities;
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while retrieving entities:[{0}] with queryName:[{1}]", typeof(T).Name, queryName).Exception(exception));
                // A bare throw keeps the original stack trace, so callers still see the failure
                // after it has been logged.
                throw;
            }
        }

        [UsedImplicitly]
        public List<T> GetEntities(string queryName, string whereClause)
        {
            try
            {
                // Example: the text "SELECT Code FROM X" with the clause "Active = 1" gives
                // "SELECT Code FROM X where Active = 1"; a stored query that already ends in a
                // where or order by clause cannot take this suffix.
                var query = string.Format("{0} where {1}", QueryCache.Instance.GetQueryText(queryName), whereClause);

                m_Logger.Trace(_ => _.Message("Fetching from database using query: [{0}]", query));
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Trace(_ => _.Message("Fetching [{0}] entities", typeof(T).Name));

                    var entities = database.Fetch<T>(query);

                    m_Logger.Trace(_ => _.Message("Fetched [{0}] [{1}] entities", entities.Count, typeof(T).Name));

                    return entities;
                }
            }
            catch (Exception exception)
            {
                // Only the query name is logged here; the composed query appears in the trace
                // above.
                m_Logger.Error(_ => _.Message("Error while retrieving entities:[{0}] with queryName:[{1}]", typeof(T).Name, queryName).Exception(exception));
                throw;
            }
        }
    }
}

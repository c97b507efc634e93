/*
 * Runs a named SQL query and maps its rows to objects of type T. The query text comes from
 * QueryCache and has its {0} placeholder rewritten to the positional parameter @0. It is then
 * fetched with the first argument, through a database taken from the provider and disposed
 * afterwards. Failures are logged with the type and query name, then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using PetaPoco;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco
{
    public class QueryExecutor<T> where T : class
    {
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDatabaseProvider m_DatabaseProvider;

        public QueryExecutor(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        public List<T> GetEntities(string queryName, params object[] param)
        {
            try
            {
                var query = ToParameterizedSql(QueryCache.Instance.GetQueryText(queryName));
                using (var ctx = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Trace(_ => _.Message("Fetching [{0}] entities", typeof(T).Name));
                    // Only param[0] is bound to @0. An empty array throws here, and the catch logs
                    // and rethrows it.
                    var entities = ctx.Fetch<T>(query, param[0]);
                    m_Logger.Trace(_ => _.Message("Fetched [{0}] [{1}] entities", entities.Count, typeof(T).Name));
                    return entities;
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while retrieving entities:[{0}] with queryName:[{1}]", typeof(T).Name, queryName).Exception(exception));
                throw;
            }
        }

        private static string ToParameterizedSql(string queryText)
        {
            // Order matters: N'{0}' and '{0}' are replaced first, so the quotes and N prefix
            // disappear with the placeholder. For example, "Name = N'{0}'" becomes "Name = @0".
            return queryText
                .Replace("N'{0}'", "@0")
                .Replace("'{0}'", "@0")
                .Replace("{0}", "@0")
                .Replace("{{", "{")
                .Replace("}}", "}");
        }
    }
}

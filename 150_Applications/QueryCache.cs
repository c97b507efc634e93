/*
 * Keeps one process-wide cache of lookup query texts. The first request for a query name reads the
 * text through QueryReader and stores it, and later requests return the stored text. The single
 * instance is created lazily under SyncRoot, and GetQueryText takes the same lock around the
 * dictionary, so a read never overlaps the first load of any name.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using JetBrains.Annotations;

namespace CYRETIX.Sequoia.DataProviders.Lookups.PetaPoco
{
    internal class QueryCache
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Volatile so a thread that skips the lock still sees a fully built instance once another
        /// thread has set it.
        /// </summary>
        private static volatile QueryCache m_Instance;
        private readonly Dictionary<string, string> m_Queries;
        private static readonly object SyncRoot = new object();

        public static QueryCache Instance
        {
            [UsedImplicitly]
            get
            {
                if (m_Instance == null)
                {
                    lock (SyncRoot)
                    {
                        if (m_Instance == null)
                        {
                            m_Instance = new QueryCache();
                        }
                    }
                }

                return m_Instance;
            }
        }

        private QueryCache()
        {
            m_Queries = new Dictionary<string, string>();
        }

        internal string GetQueryText(string queryName)
        {
            lock (SyncRoot)
            {
                return m_Queries.ContainsKey(queryName) ? m_Queries[queryName] : ReadQuery(queryName);
            }
        }

        private string ReadQuery(string queryName)
        {
            var queryText = new QueryReader().GetQuery(queryName);
            // Reached only under the lock taken in GetQueryText. If QueryReader throws first, the
            // name is not cached, and the next call reads it again.
            m_Queries.Add(queryName, queryText);
            Logger.Debug(_ => _.Message("Added query:[{0}] with text:[{1}] to the cache", queryName, queryText));

            return queryText;
        }
    }
}

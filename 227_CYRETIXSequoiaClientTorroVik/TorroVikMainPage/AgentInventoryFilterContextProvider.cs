/*
 * Restricts the agent inventory list to the logged-in user's badges by building query text that
 * ORs together one [AgentCode] test per badge role. The roles are fetched once per instance
 * through a short-lived persistence controller and then cached in the list for later calls. The
 * filter applies only when the context object is an AgentInventoryListProviderArgs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage
{
    public class AgentInventoryFilterContextProvider : IQueryFilterContext
    {
        private readonly List<string> m_BadgeCodes;
        private readonly IPersistenceControllerService m_PersistenceControllerService;
        /// <summary>
        /// Set only after a fetch completes, so a fetch that throws is tried again on the next
        /// call. Once set, the cached roles are kept for the lifetime of the instance.
        /// </summary>
        private bool m_Queried;
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public AgentInventoryFilterContextProvider(IPersistenceControllerService persistenceControllerService)
        {
            m_BadgeCodes = new List<string>();
            m_PersistenceControllerService = persistenceControllerService;
        }

        #region IQueryFilterContext

        public ISequoiaQuery GetQuery(object context)
        {
            var sql = new StringBuilder("(");
            foreach (var badgeCode in GetAgentBadgeCodes())
            {
                // The builder starts as "(", so a length above 1 means a clause is already present
                // and needs an " or " separator before the next one.
                if (sql.Length > 1)
                {
                    sql.Append(" or ");
                }
                // Single quotes are doubled so each code stays inside its SQL literal, and a null
                // code formats as an empty string. Example: roles A and O'B give ([AgentCode] =
                // 'A' or [AgentCode] = 'O''B').
                sql.AppendFormat(@"[AgentCode] = '{0}'", badgeCode == null ? null : badgeCode.Replace("'", "''"));
            }
            if (sql.Length == 1)
            {
                // With no badges the query becomes (1 = 0), which matches no rows instead of
                // leaving the list unfiltered.
                sql.Append("1 = 0");
            }
            sql.Append(")");
            return new SequoiaQuery(sql.ToString());
        }

        private IEnumerable<string> GetAgentBadgeCodes()
        {
            if (m_Queried)
            {
                return m_BadgeCodes;
            }

            // The controller is created just for this lookup and disposed at the end of the block.
            using (var persistenceController = m_PersistenceControllerService.CreatePersistenceController())
            {
                Logger.Debug("Getting badge codes for user's Agent Inventory filter");
                var query = BadgeQueries.GetAllImportAirCodesQuery(persistenceController.LoggedInUser);
                var badgeList = persistenceController.FetchEntities<Badge>(query);
                m_BadgeCodes.AddRange(badgeList.Select(x => x.Role));
                m_Queried = true;
                Logger.Debug("Got badge codes for user's Agent Inventory filter");
            }

            return m_BadgeCodes;
        }

        public bool AppliesToContext(object testObject)
        {
            return testObject is AgentInventoryListProviderArgs;
        }

        #endregion
    }
}

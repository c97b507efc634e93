/*
 * Builds a filter query that limits results to the badge IDs linked to the logged-in user, and
 * applies only when the context object is an ErtsListProviderArgs. GetQuery asks GetErtsBadgeCodes
 * for the codes. GetErtsBadgeCodes loads them through a persistence controller on the first call
 * and keeps them in m_BadgeCodes for later calls. Each code is quoted and the codes are OR-joined
 * into one bracketed condition.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Erts.FilterContextProvider
{
    public class ErtsFilterContextProvider : IQueryFilterContext
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IPersistenceControllerService m_PersistenceControllerService;
        /// <summary>
        /// Filled on the first successful fetch and never cleared, so every later GetQuery on this
        /// instance reuses the same codes.
        /// </summary>
        private readonly List<string> m_BadgeCodes;
        private bool m_Queried;

        public ErtsFilterContextProvider(IPersistenceControllerService persistenceControllerService)
        {
            m_BadgeCodes = new List<string>();
            m_PersistenceControllerService = persistenceControllerService;
        }

        public ISequoiaQuery GetQuery(object context)
        {
            var builder = new StringBuilder("(");

            foreach (var badgeCode in GetErtsBadgeCodes())
            {
                // The builder starts as "(", so a length of 1 means no clause has been written
                // yet. For example, codes A and B give ([BadgeID] = 'A' or [BadgeID] = 'B'), and
                // no codes give ().
                if (builder.Length > 1)
                {
                    builder.Append(" or ");
                }

                // Single quotes are doubled, so a code O'K becomes 'O''K'. A null code formats as
                // an empty string, giving [BadgeID] = ''.
                builder.AppendFormat("[BadgeID] = '{0}'", badgeCode == null ? null : badgeCode.Replace("'", "''"));
            }

            builder.Append(")");

            return new SequoiaQuery(builder.ToString());
        }

        public bool AppliesToContext(object testObject)
        {
            return testObject is ErtsListProviderArgs;
        }

        private IEnumerable<string> GetErtsBadgeCodes()
        {
            if (!m_Queried)
            {
                using (var pc = m_PersistenceControllerService.CreatePersistenceController())
                {
                    Logger.Debug("Getting badge codes for user's erts badge filter");
                    var query = BadgeQueries.GetAllErtsBadgeCodesForUserQuery(pc.LoggedInUser);

                    var results = pc.FetchEntities<ErtsBadgeView>(query);

                    m_BadgeCodes.AddRange(results.Select(x => x.BadgeID.ToString()));
                    // Set only after the codes have been added, so if the fetch throws, the next
                    // call queries again.
                    m_Queried = true;

                    Logger.Debug("Got badge codes for user's erts badge filter");
                }
            }

            return m_BadgeCodes;
        }
    }
}

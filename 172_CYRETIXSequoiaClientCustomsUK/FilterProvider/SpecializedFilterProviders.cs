/*
 * Two query filter providers turn the logged-in user's badge roles into a filter expression of the
 * form ([BadgeCode] = 'X' or [BadgeCode] = 'Y'). Each provider is picked by AppliesToContext when
 * the context object is its matching empty args marker class. Each fetches the roles once through
 * a short-lived persistence controller, caches them in its own list and reuses them for every
 * later GetQuery call. The declaration provider merges import and export badges without
 * duplicates, while the offline entry provider uses export badges only. When no roles are found,
 * GetQuery returns null.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Customs.UK.FilterProvider
{
	public class OfflineImportEntryListProviderArgs
    {       
    }

    public class DeclarationFilterContextProvider : IQueryFilterContext
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IPersistenceControllerService m_PersistenceControllerService;
        /// <summary>
        /// Cache of badge roles, filled on the first GetQuery and never cleared, so later calls on
        /// the same instance reuse it.
        /// </summary>
        private readonly List<string> m_BadgeCodes;
        private bool m_Queried;

        public DeclarationFilterContextProvider(IPersistenceControllerService persistenceControllerService)
        {
            m_BadgeCodes = new List<string>();
            m_PersistenceControllerService = persistenceControllerService;
        }

        public ISequoiaQuery GetQuery(object context)
        {
            var badgeCodes = GetDeclarationBadgeCodes();

            // No roles means no filter, so null is returned rather than an empty "()" expression.
            if (!badgeCodes.Any())
            {
                return null;
            }

            var declarationFilterSb = new StringBuilder("(");

            foreach (var badgeCode in badgeCodes)
            {                
                // A length above 1 means a term already follows the opening parenthesis, so " or "
                // only goes between terms. With codes A and O'B the result is ([BadgeCode] = 'A'
                // or [BadgeCode] = 'O''B').
                if (declarationFilterSb.Length > 1)
                {
                    declarationFilterSb.Append(" or ");
                }
                // Null codes become empty strings, and single quotes are doubled so the value
                // stays inside its quoted literal.
                declarationFilterSb.AppendFormat("[BadgeCode] = '{0}'", (badgeCode ?? string.Empty).Replace("'", "''"));
            }
            declarationFilterSb.Append(")");
            return new SequoiaQuery(declarationFilterSb.ToString());

        }

        public bool AppliesToContext(object testObject)
        {
            return (testObject is DeclarationListProviderArgs);
        }

        private IList<string> GetDeclarationBadgeCodes()
        {
            if (!m_Queried)
            {
                using (var persistenceController = m_PersistenceControllerService.CreatePersistenceController())
                {
                    Logger.Debug("Getting badge codes for user's declaration filter");
                    //Role is synonymous with BadgeCode
                    var user = persistenceController.LoggedInUser;
                    var userBadgeCodes = new List<string>();
                    // Import roles are added first, then export roles. PopulateBadgeCodes skips
                    // any role already in the list, so a role held under both appears once.
                    PopulateBadgeCodes(persistenceController, userBadgeCodes, BadgeQueries.GetAllImportBadgeCodesForUserQuery(user));
                    PopulateBadgeCodes(persistenceController, userBadgeCodes, BadgeQueries.GetAllExportBadgeCodesForUserQuery(user));

                    m_BadgeCodes.AddRange(userBadgeCodes);
                    // Set even when no roles were found, so an empty result is cached too and the
                    // store is not queried again.
                    m_Queried = true;
                    Logger.Debug("Got badge codes for user's declaration filter");
                }
            }
            return m_BadgeCodes;
        }

        private void PopulateBadgeCodes(IPersistenceController persistenceController, List<string> userBadgeCodes, IEntityQuery badgeQuery)
        {
            // The Where filter runs lazily as the loop adds roles, so duplicates within one
            // query's results are skipped as well as those from the earlier query.
            foreach (var badge in persistenceController.FetchEntities<Badge>(badgeQuery).Where(badge => !userBadgeCodes.Contains(badge.Role)))
            {
                userBadgeCodes.Add(badge.Role);
            }
        }
    }

	public class DeclarationListProviderArgs
    {
    }

	public class OfflineEntryFilterProvider : IQueryFilterContext
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		private readonly IPersistenceControllerService m_PersistenceControllerService;
		private readonly List<string> m_BadgeCodes;
		private bool m_Queried;

		public OfflineEntryFilterProvider(IPersistenceControllerService persistenceControllerService)
		{
			m_BadgeCodes = new List<string>();
			m_PersistenceControllerService = persistenceControllerService;
		}

		public ISequoiaQuery GetQuery(object context)
		{

			var offlineAEFilterSb = new StringBuilder("(");
			// Roles are not deduplicated here, and the empty case is detected after building by
			// comparing the text with "()".
			var badgeCodes = GetOfflineEntryBadgeCodes();
			foreach (var badgeCode in badgeCodes)
			{
				if (offlineAEFilterSb.Length > 1)
				{
					offlineAEFilterSb.Append(" or ");
				}
				offlineAEFilterSb.AppendFormat("[{0}] = '{1}'",
																			 "BadgeCode",
																			 (badgeCode ?? string.Empty).Replace("'", "''"));
			}
			offlineAEFilterSb.Append(")");
			if (offlineAEFilterSb.ToString() == "()")
			{
				return null;
			}
			return new SequoiaQuery(offlineAEFilterSb.ToString());

		}

		public bool AppliesToContext(object testObject)
		{
			return (testObject is OfflineEntryListProviderArgs);
		}

		private IEnumerable<string> GetOfflineEntryBadgeCodes()
		{
			if (!m_Queried)
			{
				using (var persistenceController = m_PersistenceControllerService.CreatePersistenceController())
				{
					Logger.Debug("Getting badge codes for user's Offline Entry filter");
					var badgeQuery = BadgeQueries.GetAllExportBadgeCodesForUserQuery(persistenceController.LoggedInUser); //Role is synonymous with BadgeCode
					var badges = persistenceController.FetchEntities<Badge>(badgeQuery);
					m_BadgeCodes.AddRange(badges.Select(x => x.Role));
					m_Queried = true;
					Logger.Debug("Got badge codes for user's offline entry filter");
				}				
			}

			return m_BadgeCodes;
		}
	}

	public class OfflineEntryListProviderArgs
	{ }
}

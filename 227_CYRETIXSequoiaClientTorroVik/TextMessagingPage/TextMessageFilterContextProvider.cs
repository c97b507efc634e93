/*
 * Builds the filter text that limits a text message list to the logged-in user's badge roles. For
 * list args that carry a parent id, it joins equality tests with "or". Folder position 100 tests
 * RecipientCode and any other position tests SenderCode. The badge roles are fetched on the first
 * call and cached in the instance for every later call. When there are no roles, the filter
 * becomes "(1 = 0)" so that no row matches.
 */
namespace CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Query;
    using IEntityQuery = FensaFen.Persistence.IEntityQuery;

    public class TextMessageFilterContextProvider : IQueryFilterContext
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IPersistenceControllerService m_PersistenceControllerService;
        /// <summary>
        /// Holds the Role of each badge returned by the first successful fetch. It is filled once
        /// and then reused.
        /// </summary>
        private readonly List<string> m_BadgeCodes;
        /// <summary>
        /// Set only after the roles have been added, so a fetch that throws is tried again on the
        /// next call.
        /// </summary>
        private bool m_Queried;

        public TextMessageFilterContextProvider(IPersistenceControllerService persistenceControllerService)
        {
            m_BadgeCodes = new List<string>();
            m_PersistenceControllerService = persistenceControllerService;
        }

        public ISequoiaQuery GetQuery(object context)
        {
            // The explicit cast throws for any context that is not TextMessageListProviderArgs.
            // AppliesToContext tests for that same type.
            var args = (TextMessageListProviderArgs)context;

            // Args with no parent id produce no query at all.
            if (!args.ParentId.HasValue)
            {
                return null;
            }

            string fieldName = args.FolderPosition == 100 ? "RecipientCode" : "SenderCode";

            var stringBuilder = new StringBuilder("(");

            foreach (string badgeCode in GetTextMessageBadgeCodes())
            {
                // A length above 1 means at least one clause already follows the opening
                // parenthesis, so a separator is needed.
                if (stringBuilder.Length > 1)
                {
                    stringBuilder.Append(" or ");
                }

                // Single quotes are doubled so that a code stays inside its literal: AB'C becomes
                // 'AB''C'. A null code is formatted as an empty literal.
                string escapedBadgeCode = badgeCode == null ? null : badgeCode.Replace("'", "''");
                // For roles A and B at position 100, the result is "([RecipientCode] = 'A' or
                // [RecipientCode] = 'B')".
                stringBuilder.AppendFormat("[{0}] = '{1}'", fieldName, escapedBadgeCode);
            }

            // Nothing was appended, so a clause that is always false keeps the parentheses valid
            // and matches no rows.
            if (stringBuilder.Length == 1)
            {
                stringBuilder.Append("1 = 0");
            }

            stringBuilder.Append(")");

            return new SequoiaQuery(stringBuilder.ToString());
        }

        public bool AppliesToContext(object testObject)
        {
            return testObject is TextMessageListProviderArgs;
        }

        private IEnumerable<string> GetTextMessageBadgeCodes()
        {
            if (!m_Queried)
            {
                // A short-lived controller is used only for this fetch and is disposed afterwards.
                using (IPersistenceController persistenceController = m_PersistenceControllerService.CreatePersistenceController())
                {
                    Logger.Debug("Getting badge codes for user's text message filter");
                    IEntityQuery getImportAirBadgeCodes = BadgeQueries.GetAllImportAirCodesQuery(persistenceController.LoggedInUser);
                    var importAirCodes = persistenceController.FetchEntities<Badge>(getImportAirBadgeCodes);

                    m_BadgeCodes.AddRange(importAirCodes.Select(x => x.Role));

                    m_Queried = true;

                    Logger.Debug("Got badge codes for user's text message filter");
                }
            }

            return m_BadgeCodes;
        }
    }
}

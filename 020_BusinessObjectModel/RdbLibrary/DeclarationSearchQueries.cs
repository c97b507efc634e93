using System;
using System.Collections.Generic;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    /// Queries to help pull back a collection of Declaration Search entities.
    /// </summary>
    public static class DeclarationSearchQueries
    {
        /// <summary>
        /// Stores the Declaration Search base query so it can be copied rather than
        /// rebuilt every time a new list query is executed.
        /// </summary>
        private static RdbQuery DeclarationSearchListBaseQuery;

        /// <summary>
        /// Stores the User Id the Declaration Search list base query was built for so 
        /// cached query cannot be used for a different user.
        /// </summary>
        private static Guid LoggedInUserId;

        /// <summary>
        /// Gets the DeclarationSearch that has the specified Declaration ID.
        /// </summary>
        /// <param name="declarationId">The declaration ID.</param>
        /// <returns></returns>
        public static RdbQuery GetDeclarationSearchByDeclarationID(Guid declarationId)
        {
            return new RdbQuery(typeof(DeclarationSearch), DeclarationSearchDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, declarationId);
        }

        /// <summary>
        /// Gets the DeclarationSearch base query for all Declaration Search entities.
        /// </summary>
        /// <param name="loggedInUser">The logged in user.</param>
        /// <returns></returns>
        public static RdbQuery GetAllDeclarationSearchListBaseQuery(User loggedInUser)
        {
            if (DeclarationSearchListBaseQuery != null && LoggedInUserId == loggedInUser.UserID)
                return (RdbQuery)DeclarationSearchListBaseQuery.Clone();
            else
            {
                //Figure out all the import badge and role codes for the logged in user.
                List<string> userBadgeCodes = new List<string>();
                PersistenceManager pm = loggedInUser.PersistenceManager;
                var userImportBadges = pm.GetEntities<Badge>(BadgeQueries.GetAllImportBadgeCodesForUserQuery(loggedInUser));
                var userImportCdsDirectBadges = pm.GetEntities<Badge>(BadgeQueries.GetAllImportCdsDirectBadgeCodesForUserQuery(loggedInUser));

                bool showImports = userImportBadges.Count > 0 || userImportCdsDirectBadges.Count > 0;

                foreach (var badge in userImportBadges.Where(badge => !userBadgeCodes.Contains(badge.Role)))
                    userBadgeCodes.Add(badge.Role);
                foreach (var badge in userImportCdsDirectBadges.Where(badge => !userBadgeCodes.Contains(badge.Role)))
                    userBadgeCodes.Add(badge.Role);

                //Figure out all the export badge and role codes for the logged in user.
                var userExportBadges = pm.GetEntities<Badge>(BadgeQueries.GetAllExportBadgeCodesForUserQuery(loggedInUser));
                var userExportCdsDirectBadges = pm.GetEntities<Badge>(BadgeQueries.GetAllExportCdsDirectBadgeCodesForUserQuery(loggedInUser));

                bool showExports = userExportBadges.Count > 0 || userExportCdsDirectBadges.Count > 0;

                foreach (var badge in userExportBadges.Where(badge => !userBadgeCodes.Contains(badge.Role)))
                    userBadgeCodes.Add(badge.Role);
                foreach (var badge in userExportCdsDirectBadges.Where(badge => !userBadgeCodes.Contains(badge.Role)))
                    userBadgeCodes.Add(badge.Role);

                RdbQuery query = new RdbQuery(typeof(DeclarationSearch));
                query.AddClause(DeclarationSearchDataRow.IsImportEntityColumn, EntityQueryOp.EQ, showImports);
                query.AddClause(DeclarationSearchDataRow.IsExportEntityColumn, EntityQueryOp.EQ, showExports);
                query.AddOperator(EntityBooleanOp.Or);
                query.AddClause(DeclarationSearchDataRow.BadgeEntityColumn, EntityQueryOp.In, userBadgeCodes.Cast<object>().ToArray());
                query.AddClause(DeclarationSearchDataRow.IsOfflineEntityColumn, EntityQueryOp.EQ, true);
                query.AddOperator(EntityBooleanOp.Or);
                query.AddOperator(EntityBooleanOp.And);

                DeclarationSearchListBaseQuery = query;
                LoggedInUserId = loggedInUser.UserID;
                //Clone the base query before we return it so we don't edit the cached query.
                return (RdbQuery)DeclarationSearchListBaseQuery.Clone();
            }
        }

        /// <summary>
        /// Gets the DeclarationSearch that has the specified CDS declaration's ID.
        /// </summary>
        /// <param name="declarationId">The CDS declaration's ID.</param>
        /// <returns></returns>
        public static RdbQuery GetDeclarationSearchByCdsDeclarationId(Guid declarationId)
        {
            return new RdbQuery(typeof(DeclarationSearch), DeclarationSearchDataRow.CdsDeclarationIDEntityColumn, EntityQueryOp.EQ, declarationId);
        }
    }
}

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;
    using System.Linq;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Encapsulates comonly used queries against the domain model
    /// </summary>
    [CLSCompliant(false)]
    public static class ListErtsInventoryViewObjectQueries
    {
        /// <summary>
        /// Returns an RdbQuery that will retrieve all <see cref="ListErtsInventoryViewObject"/> entities.
        /// </summary>
        public static RdbQuery GetAllListErtsInventoryViewObjects()
        {
            return new RdbQuery(typeof(ListErtsInventoryViewObject));
        }

        /// <summary>
        /// Returns an RdbQuery that will retrieve all <see cref="ListErtsInventoryViewObject"/> entities
        /// for the specified user.       
        /// </summary>
        /// <param name="user">The user</param>
        public static RdbQuery GetAllListErtsInventoryViewObjectsForUser(User user) {

            var query = new RdbQuery(typeof(ListErtsInventoryViewObject));

            // Add clauses for each badge associated with the user.
            var badges = from ertsRole in user.RolesOfType<ErtsRole>()
                         from ertsRoleSetting in ertsRole.Settings
                         from ertsRoleBadge in ertsRoleSetting.ErtsRoleBadges
                         select ertsRoleBadge.Badge;

            var badgeClauseCount = 0;
            foreach (var badge in badges.Distinct()) {
                query.AddClause(ListErtsInventoryViewObjectDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, badge.BadgeID);
                if (badgeClauseCount++ > 0) {
                    query.AddOperator(EntityBooleanOp.Or);
                }
            }

            // Without any badge no entry may match.
            if (badgeClauseCount == 0) {
                query.AddClause(ListErtsInventoryViewObjectDataRow.IsRecordDeletedEntityColumn, EntityQueryOp.EQ, true);
            }

            // Add final clause to omit deleted entries.
            query.AddClause(ListErtsInventoryViewObjectDataRow.IsRecordDeletedEntityColumn, EntityQueryOp.EQ, false);
            query.AddOperator(EntityBooleanOp.And);

            return query;
        }
    }
}

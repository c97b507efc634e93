namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    
    /// <summary>
    /// Encapsulates comonly used queries against the domain model
    /// </summary>
    [CLSCompliant(false)]
    public static class ListOfflineEntryQueries {
        /// <summary>
        /// Returns an RdbQuery that will retrieve all <see cref="ListOfflineEntry"/> entities.
        /// </summary>
        public static RdbQuery GetAllListOfflineEntryObjects() {
            return new RdbQuery(typeof(ListOfflineEntry));
        }

        /// <summary>
        /// Returns an RdbQuery that will retrieve all <see cref="ListOfflineEntry"/> entities
        /// for the given badge code as a list of badge codes.       
        /// </summary>
        /// <param name="badges">The given badge code as a list of badge codes.</param>
        public static RdbQuery GetAllListOfflineEntryObjectsForBadgeCodeList(string[] badges) {
            var query = GetAllListOfflineEntryObjects();
            foreach (var badge in badges) {
                query.AddClause(ListOfflineEntryDataRow.BadgeCodeEntityColumn, EntityQueryOp.EQ, badge);
                query.AddOperator(EntityBooleanOp.Or);
            }
            return query;
        }
    }
}

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class ErtsWarehouseLocationQueries
    {

        /// <summary>
        /// Gets the RdbQuery of all the ERTS warehouse locations release queries.
        /// </summary>
        /// <param name="badge"></param>
        /// <returns></returns>
        public static RdbQuery GetAllErtsWarehouseLocationForSpecificBadge(Badge badge)
        {
            var query = new RdbQuery(typeof(ErtsWarehouseLocation), ErtsWarehouseLocationDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, badge.BadgeID);
            query.AddClause(ErtsWarehouseLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            return query;
        }

        /// <summary>
        /// Gets the warehouse locations details for a specific Badge and location name.
        /// </summary>
        /// <param name="badge"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public static RdbQuery GetErtsWarehouseLocationForSpecificBadgeAndLocationName(Badge badge, string location)
        {
            var query = new RdbQuery(typeof(ErtsWarehouseLocation), ErtsWarehouseLocationDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, badge.BadgeID);
            query.AddClause(ErtsWarehouseLocationDataRow.LocationEntityColumn, EntityQueryOp.EQ, location);
            query.AddClause(ErtsWarehouseLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            return query;
        }

    }
}

/*
 * Builds RdbQuery objects over GoodsLocation rows, split by the IsLocalClearanceOffice flag. The
 * queries find rows by code on either side of that flag, find all local clearance offices, or find
 * non-local locations as port lookups. The air and ocean lookups start from
 * GetLocationOfGoodsPortsLookupQuery and add a subquery on the related UnLocation's port flags.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class GoodsLocationQueries
    {
        /// <summary>
        /// Two clauses sit on the same query with no Or between them: the code must equal the given
        /// value and IsLocalClearanceOffice must be false.
        /// </summary>
        public static RdbQuery GetNonLocalClearanceOfficeGoodsLocationsFromCode(string code)
        {
            var goodsLocationQuery = new RdbQuery(
                typeof (GoodsLocation),
                 EntityPropertyDescriptors.GoodsLocation.Code.Name,
                EntityQueryOp.EQ,
                    code);

            goodsLocationQuery.AddClause(
                EntityPropertyDescriptors.GoodsLocation.IsLocalClearanceOffice.Name,
                EntityQueryOp.EQ,
                    false);

            return goodsLocationQuery;
        }

        /// <summary>
        /// Same code clause as the method above, but it requires IsLocalClearanceOffice to be true.
        /// </summary>
        public static RdbQuery GetLocalClearanceOfficeFromCode(string code)
        {
            var goodsLocationQuery = new RdbQuery(
                typeof(GoodsLocation),
                EntityPropertyDescriptors.GoodsLocation.Code.Name,
                EntityQueryOp.EQ,
                code);

            goodsLocationQuery.AddClause(
                EntityPropertyDescriptors.GoodsLocation.IsLocalClearanceOffice.Name,
                EntityQueryOp.EQ,
                    true);

            return goodsLocationQuery;
        }

        public static RdbQuery GetAllLocalClearanceOffices()
        {
            var goodsLocationQuery = 
                new RdbQuery(
                    typeof(GoodsLocation),
                    EntityPropertyDescriptors.GoodsLocation.IsLocalClearanceOffice.Name, 
                    EntityQueryOp.EQ, 
                    true);

            return goodsLocationQuery;
        }

        public static RdbQuery GetLocationOfGoodsPortsLookupQuery()
        {
            var locationQuery = new RdbQuery(
                typeof(GoodsLocation),
                EntityPropertyDescriptors.GoodsLocation.IsLocalClearanceOffice.Name,
                EntityQueryOp.EQ,
                false);

            return locationQuery;
        }

        public static RdbQuery GetAirLocationOfGoodsPortsLookupQuery()
        {
            // Each call gets a new base query, so adding the subquery does not change queries held
            // by other callers.
            var locationQuery = GetLocationOfGoodsPortsLookupQuery();

            locationQuery
                .AddSubquery(EntityRelations.UnLocation_GoodsLocation)
                .AddClause(UnLocationDataRow.IsAirPortEntityColumn, EntityQueryOp.EQ, true);

            return locationQuery;
        }

        public static RdbQuery GetOceanLocationOfGoodsPortsLookupQuery()
        {
            var locationQuery = GetLocationOfGoodsPortsLookupQuery();

            // The fixed code clause and the ocean-port subquery below are the two terms placed
            // just before the Or.
            locationQuery.AddClause(
                GoodsLocationDataRow.CodeEntityColumn,
                EntityQueryOp.EQ,
                "SOU");

            locationQuery
                .AddSubquery(EntityRelations.UnLocation_GoodsLocation)
                .AddClause(UnLocationDataRow.IsOceanPortEntityColumn, EntityQueryOp.EQ, true);

            // This Or is added to the outer query after both terms. The non-local-clearance clause
            // from the base query comes before them.
            locationQuery.AddOperator(EntityBooleanOp.Or);

            return locationQuery;
        }
    }
}

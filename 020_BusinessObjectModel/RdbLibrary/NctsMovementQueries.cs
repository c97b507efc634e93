/*
 * Builds NctsMovement queries: an unfiltered list, two exact-reference searches that skip
 * movements flagged as deleted, and a lookup of one movement by ID that spans its declaration,
 * arrival, guarantees and shipment consignments.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
   public static class NctsMovementQueries
    {
        public static RdbQuery GetNctsMovementList()
        {
            // This query has no clause, so deleted movements are included, unlike in the two
            // search queries.
            var query = new RdbQuery(typeof(NctsMovement));
            return query;
        }
        public static RdbQuery GetGlobalSearchNctsMovementListByMrn(string mrnToSearchOn)
        {
            var query = new RdbQuery(typeof(NctsMovement),
                                      NctsMovementDataRow.MovementReferenceEntityColumn,
                                      EntityQueryOp.EQ, mrnToSearchOn);
            // Drops movements that have IsDeleted set; the reference must match exactly, not as a
            // prefix or a substring.
            query.AddClause(NctsMovementDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
            return query;
        }

        public static RdbQuery GetGlobalSearchNctsMovementListByLrn(string lrnToSearchOn)
        {
            var query = new RdbQuery(typeof(NctsMovement),
                                      NctsMovementDataRow.LocalReferenceEntityColumn,
                                      EntityQueryOp.EQ, lrnToSearchOn);
            // Uses the same deleted-row exclusion as the movement reference search.
            query.AddClause(NctsMovementDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
            return query;
        }
        public static RdbQuery GetNctsMovementEntities(NctsMovement movement)
        {
            // Reads movement.NctsMovementID, so movement must be non-null; only the ID is used,
            // not the rest of the passed entity.
            var query = new RdbQuery(typeof(NctsMovement),
                                     NctsMovementDataRow.NctsMovementIDEntityColumn,
                                     EntityQueryOp.EQ, movement.NctsMovementID);
            query.AddSpan(EntityRelations.NctsMovement_NctsDeclaration);
            query.AddSpan(EntityRelations.NctsMovement_NctsArrival);
            query.AddSpan(EntityRelations.NctsMovement_MovementGuarantee);
            // A span with several relations is a path that starts at NctsMovement, so this one
            // reaches guarantee items through the guarantees.
            query.AddSpan(EntityRelations.NctsMovement_MovementGuarantee, EntityRelations.MovementGuarantee_MovementGuaranteeItem);
            query.AddSpan(EntityRelations.NctsMovement_NctsShipmentConsignment);
            // The shipment path grows by one relation per call, reaching shipments and then their
            // job headers through the consignments.
            query.AddSpan(EntityRelations.NctsMovement_NctsShipmentConsignment, EntityRelations.Shipment_NctsShipmentConsignment);
            query.AddSpan(EntityRelations.NctsMovement_NctsShipmentConsignment, EntityRelations.Shipment_NctsShipmentConsignment, EntityRelations.Shipment_JobHeader);
            query.AddSpan(EntityRelations.NctsMovement_NctsShipmentConsignment, EntityRelations.AgentInventory_NctsShipmentConsignment);
            return query;
        }
    }
}

/*
 * Builds ShipmentCategory queries that compare the name of the category's TransportModeType with
 * fixed category strings. Every method returns a new query with one equality clause, except the
 * ocean export one, which joins two.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public class ShipmentCategoryQueries
    {
        public static RdbQuery GetAllConsignmentCategories()
        {
            return new RdbQuery(typeof(ShipmentCategory), EntityPropertyDescriptors.ShipmentCategory.TransportModeType.Name, EntityQueryOp.EQ, "category://air");
        }

        public static RdbQuery GetOceanImportShipmentCategories()
        {
            return new RdbQuery(typeof(ShipmentCategory), EntityPropertyDescriptors.ShipmentCategory.TransportModeType.Name, EntityQueryOp.EQ, "category://ocean");
        }

        public static RdbQuery GetOceanExportShipmentCategories()
        {
            var query = new RdbQuery(typeof (ShipmentCategory), 
                EntityPropertyDescriptors.ShipmentCategory.TransportModeType.Name,
                                     EntityQueryOp.EQ, "category://ocean");
            query.AddClause(EntityPropertyDescriptors.ShipmentCategory.TransportModeType.Name, EntityQueryOp.EQ, "category://oceanExport");
            query.AddOperator(EntityBooleanOp.Or);

            return query;
        }

        public static RdbQuery GetRoadImportShipmentCategories()
        {
            return new RdbQuery(typeof(ShipmentCategory), EntityPropertyDescriptors.ShipmentCategory.TransportModeType.Name, EntityQueryOp.EQ, "category://road");
        }

        public static RdbQuery GetRoadExportShipmentCategories()
        {
            // The filter is identical to GetRoadImportShipmentCategories, so both return the same
            // categories.
            return new RdbQuery(typeof(ShipmentCategory), EntityPropertyDescriptors.ShipmentCategory.TransportModeType.Name, EntityQueryOp.EQ, "category://road");
        }
    }
}

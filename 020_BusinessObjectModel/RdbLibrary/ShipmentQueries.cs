/*
 * Builds RdbQuery objects over Shipment for lookups by ID, reference, type, or master and house
 * numbers, for lists of available shipments, and for spans that load related entities along with a
 * shipment. Multi-value conditions are written as clauses with Or or And operators appended after
 * them. GetAvailableShipmentsByConsolidationCategoryAndType first maps the consolidation category
 * and type onto a shipment category and type with the private helpers GetShipmentCategory and
 * GetShipmentType, then filters on the results. The availability queries and
 * GetShipmentByMasterAndHouse exclude rows with IsDeleted set; the other lookups do not. Two
 * filters depend on the local date through DateTime.Now, so their results change from day to day.
 */
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class ShipmentQueries
    {
        /// <summary>
        /// Get all shipments by type 
        /// </summary>
        /// <param name="shipmentTypes">List of shipment types</param>
        /// <returns>List of shipments in required type</returns>
        public static RdbQuery GetShipmentList(IEnumerable<ShipmentType> shipmentTypes)
        {
            //open rdbquery
            RdbQuery query = new RdbQuery(typeof(Shipment));
            //find shipments by type.
            foreach (ShipmentType type in shipmentTypes)
            {

                // One equality clause per type, each followed by an Or; an empty shipmentTypes
                // sequence leaves the query with no clauses.
                query.AddClause(ShipmentDataRow.ShipmentTypeIDEntityColumn, EntityQueryOp.EQ, type.ShipmentTypeID);
                query.AddOperator(EntityBooleanOp.Or);
            }
            return query;
        }

        public static RdbQuery GetAvailableShipmentsByType(ShipmentType shipmentType)
        {
            // The first clause requires IsDeleted to be false, so deleted shipments are left out.
            var query = new RdbQuery(typeof(Shipment),
                                     ShipmentDataRow.IsDeletedEntityColumn,
                                     EntityQueryOp.EQ,
                                     false);

            // Select only shipments that can be used by excluding shipments
            // in states that are not available.
            query.AddClause(ShipmentDataRow.ShipmentStateIDEntityColumn, EntityQueryOp.NE, new Guid("5220a0b5-1b0d-444b-a99e-9e79011f5fcc"));
            // The state exclusions use NE clauses, so a shipment passes only when its state
            // differs from both listed IDs.
            query.AddClause(ShipmentDataRow.ShipmentStateIDEntityColumn, EntityQueryOp.NE, new Guid("ba389d19-f453-4d10-adaa-9e79011f884c"));

            query.AddClause(ShipmentDataRow.ShipmentTypeIDEntityColumn, EntityQueryOp.EQ,
                            shipmentType.ShipmentTypeID);

            // Select only shipments that have not arrived (yesterday or earlier)
            query.AddClause(ShipmentDataRow.ShipmentDateEntityColumn,EntityQueryOp.IsNull);
            // DateTime.Now.Date is local midnight today, so AddDays(-1) gives midnight at the
            // start of yesterday. With GT, a ShipmentDate of yesterday at noon passes, while one
            // exactly at yesterday's midnight does not.
            DateTime hackArrivalDate = DateTime.Now.Date.AddDays(-1);
            query.AddClause(ShipmentDataRow.ShipmentDateEntityColumn,EntityQueryOp.GT,hackArrivalDate);
            // The Or joins the IsNull clause with the GT clause, so a shipment with either no date
            // or a date after the cutoff passes.
            query.AddOperator(EntityBooleanOp.Or);

            return query;
        }

        public static RdbQuery GetAvailableShipmentsByConsolidationCategoryAndType(ConsolidationCategory consolidationCategory, ConsolidationType consolidationType)
        {
            // The mapping runs first because both the type clause and the category clauses below
            // use the mapped values.
            ShipmentCategory shipmentCategory = ShipmentQueries.GetShipmentCategory(consolidationCategory);
            ShipmentType shipmentType = ShipmentQueries.GetShipmentType(consolidationType);

            RdbQuery query = new RdbQuery(typeof(Shipment),
                                         ShipmentDataRow.IsDeletedEntityColumn,
                                         EntityQueryOp.EQ,
                                         false);

            query.AddClause(ShipmentDataRow.ShipmentTypeIDEntityColumn, EntityQueryOp.EQ,
                            shipmentType.ShipmentTypeID);



            // Road export shipments are matched on either the Master shipment category or the
            // mapped one, with no state filter. Every other type excludes the two finalisation
            // states and requires the mapped category exactly.
            if (consolidationType == ConsolidationTypeDataRow.RoadExport(consolidationType.PersistenceManager))
            {
                // Both IDs go into one In clause, so a shipment in either category passes.
                Guid[] shipmentCategoryIds = new[]
                {
                    ShipmentCategoryDataRow.Master(consolidationCategory.PersistenceManager).ShipmentCategoryID,
                    shipmentCategory.ShipmentCategoryID
                };

                query.AddClause(ShipmentDataRow.ShipmentCategoryIDEntityColumn, EntityQueryOp.In, shipmentCategoryIds);
            }
            else
            {
                //only get available shipments 
                query.AddClause(ShipmentDataRow.ShipmentStateIDEntityColumn, 
                EntityQueryOp.NE, 
                ShipmentStateDataRow.FinalisationInProgress(consolidationCategory.PersistenceManager).ShipmentStateID);

                query.AddClause(ShipmentDataRow.ShipmentStateIDEntityColumn,
                EntityQueryOp.NE,
                ShipmentStateDataRow.ShipmentFinalised(consolidationCategory.PersistenceManager).ShipmentStateID);

                // Filter based on the consolidation category if it is not a road consolidation
                query.AddClause(ShipmentDataRow.ShipmentCategoryIDEntityColumn, EntityQueryOp.EQ, shipmentCategory.ShipmentCategoryID);
            }

            //only get bookings that are not allocated to any consolidation 
            query.AddClause(ShipmentDataRow.ConsolidationIDEntityColumn, EntityQueryOp.IsNull);

            // Only shipments created after local midnight 60 days ago are returned: one created 59
            // days ago passes, and one created 61 days ago does not.
            DateTime filterByCreatedOn = DateTime.Now.Date.AddDays(-60);

            query.AddClause(ShipmentDataRow.CreatedOnEntityColumn, EntityQueryOp.GT, filterByCreatedOn);

            return query;
        }

        private static ShipmentCategory GetShipmentCategory(ConsolidationCategory consolidationCategory)
        {
            // Each check compares against a reference category fetched from the same
            // PersistenceManager. A category not matched by any of the four checks falls back to
            // HouseBillOfLading, the same result as MasterBillOfLading.
            if (consolidationCategory == ConsolidationCategoryDataRow.MasterAirWaybill(consolidationCategory.PersistenceManager))
            {
                return ShipmentCategoryDataRow.HouseAirwayBill(consolidationCategory.PersistenceManager);
            }
            
            if (consolidationCategory == ConsolidationCategoryDataRow.ColoadMasterHouseAirWaybill(consolidationCategory.PersistenceManager))
            {
                return ShipmentCategoryDataRow.CoLoadHouseAirwayBill(consolidationCategory.PersistenceManager);
            }

            if (consolidationCategory == ConsolidationCategoryDataRow.MasterBillOfLading(consolidationCategory.PersistenceManager))
            {
                return ShipmentCategoryDataRow.HouseBillOfLading(consolidationCategory.PersistenceManager);
            }

            if (consolidationCategory == ConsolidationCategoryDataRow.Master(consolidationCategory.PersistenceManager))
            {
                return ShipmentCategoryDataRow.House(consolidationCategory.PersistenceManager);
            }

            return ShipmentCategoryDataRow.HouseBillOfLading(consolidationCategory.PersistenceManager);

        }

        private static ShipmentType GetShipmentType(ConsolidationType consolidationType)
        {
            // Four consolidation types map to the shipment types of the same name; any other
            // consolidation type gets OceanImport.
            if (consolidationType == ConsolidationTypeDataRow.RoadExport(consolidationType.PersistenceManager))
            {
                return ShipmentTypeDataRow.RoadExport(consolidationType.PersistenceManager);
            }
            
            if (consolidationType == ConsolidationTypeDataRow.RoadImport(consolidationType.PersistenceManager))
            {
                return ShipmentTypeDataRow.RoadImport(consolidationType.PersistenceManager);
            }
            
            if (consolidationType == ConsolidationTypeDataRow.AirExport(consolidationType.PersistenceManager))
            {
                return ShipmentTypeDataRow.AirExport(consolidationType.PersistenceManager);
            }
            
            if (consolidationType == ConsolidationTypeDataRow.OceanExport(consolidationType.PersistenceManager))
            {
                return ShipmentTypeDataRow.OceanExport(consolidationType.PersistenceManager);
            }

            return ShipmentTypeDataRow.OceanImport(consolidationType.PersistenceManager);
        }

        public static RdbQuery GetShipmentEntities(Shipment shipment)
        {
            // Each deeper span repeats its whole chain from Shipment, with the shorter paths
            // listed first. This loads the state, containers, job header, job declarations with
            // their declaration status, DEP header and DEP state, and job task statuses with their
            // CDS declarations together with the shipment.
            RdbQuery query = new RdbQuery(typeof(Shipment), ShipmentDataRow.ShipmentIDEntityColumn, EntityQueryOp.EQ, shipment.ShipmentID);
            query.AddSpan(EntityRelations.ShipmentState_Shipment);
            query.AddSpan(EntityRelations.Shipment_JobHeader);
            query.AddSpan(EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobDeclaration);
            query.AddSpan(EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Declaration_JobDeclaration);
            query.AddSpan(EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Declaration_JobDeclaration, EntityRelations.DeclarationStatus_Declaration);
            query.AddSpan(EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Declaration_JobDeclaration, EntityRelations.Declaration_DepHeader);
            query.AddSpan(EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Declaration_JobDeclaration, EntityRelations.Declaration_DepHeader, EntityRelations.DepState_DepHeader);

            query.AddSpan(EntityRelations.Shipment_ShipmentContainer);
            query.AddSpan(EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobTaskStatus);
            query.AddSpan(EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobTaskStatus, EntityRelations.JobTaskStatus_JobTaskStatusCdsDeclaration);
            query.AddSpan(EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobTaskStatus, EntityRelations.JobTaskStatus_JobTaskStatusCdsDeclaration, EntityRelations.CdsDeclaration_JobTaskStatusCdsDeclaration);
            return query;
        }

        public static RdbQuery GetShipmentByReference(string reference)
        {
            // The reference must match exactly; there is no IsDeleted filter here.
            return new RdbQuery(typeof (Shipment), ShipmentDataRow.ShipmentReferenceEntityColumn, EntityQueryOp.EQ, reference);
        }

        public static RdbQuery GetShipments(IEnumerable<Shipment> shipments)
        {
            RdbQuery query = new RdbQuery(typeof(Shipment));

            foreach (Shipment shipment in shipments)
            {
         
                // One ID clause per shipment, each followed by an Or; an empty sequence yields no
                // clauses.
                query.AddClause(ShipmentDataRow.ShipmentIDEntityColumn, EntityQueryOp.EQ, shipment.ShipmentID);
                query.AddOperator(EntityBooleanOp.Or);
            }

            return query;
        }

        public static RdbQuery GetShipmentByMasterAndHouse(string master, string house)
        {
            RdbQuery query = new RdbQuery(typeof(Shipment), ShipmentDataRow.IsDeletedEntityColumn,
                                          EntityQueryOp.EQ,
                                          false);

            query.AddClause(ShipmentDataRow.MasterEntityColumn, EntityQueryOp.EQ, master);
            query.AddClause(ShipmentDataRow.HouseEntityColumn, EntityQueryOp.EQ, house);

            // For a null or empty house, an extra empty-string clause and an Or let either the
            // given house or an empty house match. With house null, the sequence is Master=m,
            // House=null, House="", Or, And, so the house alternatives are joined before the final
            // And.
            if (string.IsNullOrEmpty(house))
            {
                query.AddClause(ShipmentDataRow.HouseEntityColumn, EntityQueryOp.EQ, string.Empty);
                query.AddOperator(EntityBooleanOp.Or);
            }

            // The And is appended after every house clause, whichever branch ran above.
            query.AddOperator(EntityBooleanOp.And);

            return query;
        }

        public static RdbQuery GetOtherShipmentWithSameMasterAndHouse(Shipment shipment)
        {
            RdbQuery query = new RdbQuery(typeof(Shipment));

            // Excluding the shipment's own ID means only other shipments are found. The master and
            // house handling below follows GetShipmentByMasterAndHouse, but without an IsDeleted
            // filter.
            query.AddClause(ShipmentDataRow.ShipmentIDEntityColumn, EntityQueryOp.NE, shipment.ShipmentID);

            query.AddClause(ShipmentDataRow.MasterEntityColumn, EntityQueryOp.EQ, shipment.Master);
            query.AddClause(ShipmentDataRow.HouseEntityColumn, EntityQueryOp.EQ, shipment.House);

            if (string.IsNullOrEmpty(shipment.House))
            {
                query.AddClause(ShipmentDataRow.HouseEntityColumn, EntityQueryOp.EQ, string.Empty);
                query.AddOperator(EntityBooleanOp.Or);
            }

            query.AddOperator(EntityBooleanOp.And);

            return query;
        }

        public static RdbQuery GetBaseShipmentViewObjectQuery()
        {
            // Returns a query on ListShipmentViewObject with no clause or span.
            return new RdbQuery(typeof (ListShipmentViewObject));
        }

        public static RdbQuery GetShipmentFinalisationEntities(Guid shipmentId)
        {
            RdbQuery query = new RdbQuery(typeof(Shipment), ShipmentDataRow.ShipmentIDEntityColumn, EntityQueryOp.EQ, shipmentId);


            // Only the job header, its job declarations and their declarations are spanned, a
            // smaller set than GetShipmentEntities loads.
            query.AddSpan(EntityRelations.Shipment_JobHeader);
            query.AddSpan(EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobDeclaration);
            query.AddSpan(EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Declaration_JobDeclaration);


            return query;
        }

        public static RdbQuery GetShipmentById(Guid shipmentId)
        {
            RdbQuery query = new RdbQuery(typeof(Shipment), ShipmentDataRow.ShipmentIDEntityColumn, EntityQueryOp.EQ, shipmentId);
            query.AddSpan(EntityRelations.Consignee_Shipment);
            query.AddSpan(EntityRelations.Consignor_Shipment);
            // Consignee and consignor each span their account addresses and those addresses'
            // countries; origin, destination, containers and consolidation are loaded one level
            // deep.
            query.AddSpan(EntityRelations.Consignee_Shipment, EntityRelations.Account_AccountAddress);
            query.AddSpan(EntityRelations.Consignor_Shipment, EntityRelations.Account_AccountAddress);
            query.AddSpan(EntityRelations.Consignee_Shipment, EntityRelations.Account_AccountAddress, EntityRelations.Country_AccountAddress);
            query.AddSpan(EntityRelations.Consignor_Shipment, EntityRelations.Account_AccountAddress, EntityRelations.Country_AccountAddress);
            query.AddSpan(EntityRelations.Origin_Shipment);
            query.AddSpan(EntityRelations.Destination_Shipment);
            query.AddSpan(EntityRelations.Shipment_ShipmentContainer);
            query.AddSpan(EntityRelations.Consolidation_Shipment);
            return query;
        }
    }
}

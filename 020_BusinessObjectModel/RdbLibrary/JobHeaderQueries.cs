/*
 * Builds queries for job headers and for the unassigned-jobs view but never runs them: each method
 * returns a new RdbQuery for the caller to execute. Criteria are added with AddClause and related
 * entities with AddSpan. In the two unassigned-job methods, clauses are joined by explicit
 * AddOperator calls placed in the order the clauses are appended. GetUnassignedJobsByShipment
 * starts from GetJoblistQuery, so any span added there reaches it too. GetJobByReference lists the
 * same six spans separately, so a change to one list does not carry over to the other.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
      
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    // ****** Static class used to store all named queries for the JobHeader Entity. ******
    public static class JobHeaderQueries {

        /// <summary>
        /// Creates an RdbQuery that can be used to return JobHeader entities.
        /// </summary>
        /// <returns>The RdbQuery instance to use when executing the Join list query.</returns>
        public static RdbQuery GetJoblistQuery() {
            // Create the RdbQuery instance using the type of the JobHeader entity.
            var query = new RdbQuery(typeof(JobHeader));

            // Eager load all the joined entities that are required.
            // 'Span' is used rather than 'Expand'.  This is because the relations are all 'Optional:Many' and
            // therefore can match to more than one row.  Span will join the rows together into a single
            // record.  Expand is not recommended in this case as it will return each base record multiple times.
            // See the help for clarification.
            query.AddSpan(EntityRelations.JobType_JobHeader);
            query.AddSpan(EntityRelations.CustomerAccount_JobHeader);
            query.AddSpan(EntityRelations.ConsigneeAccount_JobHeader);
            query.AddSpan(EntityRelations.ConsignorAccount_JobHeader);
            query.AddSpan(EntityRelations.OriginUnLocation_JobHeader);
            query.AddSpan(EntityRelations.DestinationUnLocation_JobHeader);
            return query;
        }


        /// <summary>
        /// Queries the unassigned-jobs view rather than JobHeader and spans back to the job header,
        /// so each row brings its job with it. The code reads declaration, DeclarationType,
        /// SadHeader and BorderTransportMode without null checks, so a null in any of them throws
        /// NullReferenceException before a query is returned.
        /// </summary>
        public static RdbQuery GetUnassignedJobListByDeclaration(Declaration declaration) {
            var query = new RdbQuery(typeof(UnassignedJobsByDeclaration));

            query.AddSpan(EntityRelations.UnassignedJobsByDeclaration_JobHeader);

            query.AddClause(EntityPropertyDescriptors.UnassignedJobsByDeclaration.IsImport.Name,
                            EntityQueryOp.EQ, declaration.DeclarationType.IsImport);

            // When the transport mode code is null or empty, the IsAir clause and its operator are
            // both left out. The query then holds only the import and export clauses, with no
            // operator added between them.
            if (!string.IsNullOrEmpty(declaration.SadHeader.BorderTransportMode.Code)) {
                // Only the exact code "4" gives true. Any other non-empty code adds IsAir = false,
                // so a code of "1", for example, limits the results to rows not flagged as air.
                var tempBoolean = (declaration.SadHeader.BorderTransportMode.Code == "4");
                query.AddClause(EntityPropertyDescriptors.UnassignedJobsByDeclaration.IsAir.Name,
                                EntityQueryOp.EQ, tempBoolean);

                // This operator is appended only when the IsAir clause was, and it lands after
                // that clause and ahead of the IsExport clause below.
                query.AddOperator(EntityBooleanOp.And);
            }

            
            // The export flag comes from the same DeclarationType as the import flag above. This
            // clause is added whether or not the transport mode branch ran.
            query.AddClause(EntityPropertyDescriptors.UnassignedJobsByDeclaration.IsExport.Name,
                                EntityQueryOp.EQ, declaration.DeclarationType.IsExport);

            
            return query;
        }

        /// <summary>
        /// Builds the same unassigned-jobs query from plain flags instead of a declaration. Import
        /// and export are always matched exactly and joined by And, and at most one transport-mode
        /// clause follows.
        /// </summary>
        public static RdbQuery GetUnassignedJobListByCdsDeclaration(bool isImport, bool isExport, bool isAir, bool isOcean, bool isRoad) {

            var query = new RdbQuery(typeof(UnassignedJobsByDeclaration));

            query.AddSpan(EntityRelations.UnassignedJobsByDeclaration_JobHeader);

            query.AddClause(EntityPropertyDescriptors.UnassignedJobsByDeclaration.IsImport.Name,
                            EntityQueryOp.EQ, isImport);

            query.AddOperator(EntityBooleanOp.And);

            query.AddClause(EntityPropertyDescriptors.UnassignedJobsByDeclaration.IsExport.Name,
                            EntityQueryOp.EQ, isExport);

            // When all three mode flags are true, no mode clause is added and jobs of every mode
            // match. The single & evaluates all three operands but gives the same result as &&.
            if (isAir & isRoad & isOcean) {
                return query;
            }

            // Only the first true flag in the order air, road, ocean is used. For example, isAir
            // false, isRoad true and isOcean true adds just IsRoad = true, so ocean jobs are not
            // returned. If all three flags are false, no mode clause is added and every mode
            // matches.
            if (isAir) {
                ConstructQuery(query, EntityPropertyDescriptors.UnassignedJobsByDeclaration.IsAir.Name);
            }
            else if (isRoad) {
                ConstructQuery(query, EntityPropertyDescriptors.UnassignedJobsByDeclaration.IsRoad.Name);
            }
            else if (isOcean) {
                ConstructQuery(query, EntityPropertyDescriptors.UnassignedJobsByDeclaration.IsOcean.Name);
            }

            return query;
        }

        /// <summary>
        /// Appends a clause testing that the named column equals true, then an And operator after
        /// it. jobType is a property name, such as the IsAir descriptor's Name, not a job type ID.
        /// </summary>
        private static void ConstructQuery(RdbQuery query, string jobType) {
            query.AddClause(jobType, EntityQueryOp.EQ, true);
            query.AddOperator(EntityBooleanOp.And);
        }


        /// <summary>
        /// Eager loads the same six related entities as GetJoblistQuery and then matches the
        /// reference with EQ. No IsDeleted clause is added here, so deleted jobs with a matching
        /// reference are returned as well.
        /// </summary>
        public static RdbQuery GetJobByReference(string jobReference) {
            var query = new RdbQuery(typeof(JobHeader));

            query.AddSpan(EntityRelations.JobType_JobHeader);
            query.AddSpan(EntityRelations.CustomerAccount_JobHeader);
            query.AddSpan(EntityRelations.ConsigneeAccount_JobHeader);
            query.AddSpan(EntityRelations.ConsignorAccount_JobHeader);
            query.AddSpan(EntityRelations.OriginUnLocation_JobHeader);
            query.AddSpan(EntityRelations.DestinationUnLocation_JobHeader);

            query.AddClause(EntityPropertyDescriptors.JobHeader.JobReference.Name, EntityQueryOp.EQ, jobReference);

            return query;
        }

        /// <summary>
        /// The constructor takes the base criterion, the header's JobHeaderID, so jobHeader must be
        /// non-null. Each multi-argument AddSpan lists a chain of relations starting at JobHeader,
        /// one step further per argument. Later calls repeat an earlier chain's prefix and extend
        /// it, for example job declaration, declaration, SAD header, then acceptance summary.
        /// </summary>
        public static RdbQuery GetJobEntities(JobHeader jobHeader) {
            var query = new RdbQuery(typeof(JobHeader),
                                     EntityPropertyDescriptors.JobHeader.JobHeaderID.Name,
                                     EntityQueryOp.EQ, jobHeader.JobHeaderID);

            query.AddSpan(EntityRelations.JobHeader_JobDeclaration);

            // Reaches agent inventory through the JobAgentInventory link. The next two calls
            // repeat this two-step chain and extend it to the inventory's declarations and CDS
            // declarations.
            query.AddSpan(EntityRelations.JobHeader_JobAgentInventory,
                          EntityRelations.AgentInventory_JobAgentInventory);

            query.AddSpan(EntityRelations.JobHeader_JobAgentInventory,
                          EntityRelations.AgentInventory_JobAgentInventory,
                          EntityRelations.AgentInventory_AgentInventoryDeclaration);

            query.AddSpan(EntityRelations.JobHeader_JobAgentInventory,
                          EntityRelations.AgentInventory_JobAgentInventory,
                          EntityRelations.AgentInventory_AgentInventoryCdsDeclaration);

            //JobDeclarations

            query.AddSpan(EntityRelations.JobHeader_JobDeclaration,
                          EntityRelations.Declaration_JobDeclaration);

            // Extends the job-to-declaration chain one step to the SAD header. The next two calls
            // build on this three-step prefix.
            query.AddSpan(EntityRelations.JobHeader_JobDeclaration,
                          EntityRelations.Declaration_JobDeclaration,
                          EntityRelations.Declaration_SadHeader);

            query.AddSpan(EntityRelations.JobHeader_JobDeclaration,
                          EntityRelations.Declaration_JobDeclaration,
                          EntityRelations.Declaration_SadHeader,
                          EntityRelations.SadHeader_AcceptanceSummary);

            // Goes five relations deep: from the SAD header through its responses to the
            // acceptance response.
            query.AddSpan(EntityRelations.JobHeader_JobDeclaration,
                          EntityRelations.Declaration_JobDeclaration,
                          EntityRelations.Declaration_SadHeader,
                          EntityRelations.SadHeader_SadResponse,
                          EntityRelations.SadResponse_SadAcceptanceResponse);

            query.AddSpan(EntityRelations.JobHeader_JobDeclaration,
                          EntityRelations.Declaration_JobDeclaration,
                          EntityRelations.Declaration_Removal);

            query.AddSpan(EntityRelations.JobHeader_JobDeclaration,
                          EntityRelations.Declaration_JobDeclaration,
                          EntityRelations.Declaration_Removal,
                          EntityRelations.Removal_RemovalResponse);

            query.AddSpan(EntityRelations.JobHeader_JobDeclaration,
                          EntityRelations.Declaration_JobDeclaration,
                          EntityRelations.Declaration_OfflineEntry);

            // This chain and the next share their first four relations and differ only in the
            // last. This one ends at acceptance responses and the next at error responses for the
            // same offline entry responses.
            query.AddSpan(EntityRelations.JobHeader_JobDeclaration,
                          EntityRelations.Declaration_JobDeclaration,
                          EntityRelations.Declaration_OfflineEntry,
                          EntityRelations.OfflineEntry_OfflineEntryResponse,
                          EntityRelations.OfflineEntryResponse_OfflineEntryAcceptanceResponse);

            query.AddSpan(EntityRelations.JobHeader_JobDeclaration,
                           EntityRelations.Declaration_JobDeclaration,
                           EntityRelations.Declaration_OfflineEntry,
                           EntityRelations.OfflineEntry_OfflineEntryResponse,
                           EntityRelations.OfflineEntryResponse_OfflineEntryErrorResponse);


            
            //TaskStatus

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus);

            // Each task status link is spanned here as a two-step chain. The three-step calls
            // further down repeat it and extend it to the entity the link points at.
            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusAgentInventory);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusDeclaration);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusDepHeader);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusShipment);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusCollectionNote);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusDeliveryNote);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusJobCosting);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusCdsDeclaration);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusCdsOfflineImport);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusCdsOfflineExport);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                           EntityRelations.JobTaskStatus_JobTaskStatusSafetyAndSecurityDeclaration);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusIcsDeclaration);

            // Extends the collection note link by a third relation,
            // CollectionNote_JobTaskStatusCollectionNote. The following calls follow the same
            // pattern for the other link types.
            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusCollectionNote,
                          EntityRelations.CollectionNote_JobTaskStatusCollectionNote);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusDeliveryNote,
                          EntityRelations.DeliveryNote_JobTaskStatusDeliveryNote);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusJobCosting,
                          EntityRelations.JobCostingHeader_JobTaskStatusJobCosting);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusCdsDeclaration,
                          EntityRelations.CdsDeclaration_JobTaskStatusCdsDeclaration);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusCdsOfflineImport,
                          EntityRelations.CdsOfflineImportDeclaration_JobTaskStatusCdsOfflineImport);
            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusCdsOfflineExport,
                          EntityRelations.CdsOfflineExportDeclaration_JobTaskStatusCdsOfflineExport);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusSafetyAndSecurityDeclaration,
                          EntityRelations.SafetyAndSecurityDeclaration_JobTaskStatusSafetyAndSecurityDeclaration);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusIcsDeclaration,
                          EntityRelations.IcsDeclaration_JobTaskStatusIcsDeclaration);

            /////////////////
            // DEP & Exit
            /////////////////
            query.AddSpan(EntityRelations.JobHeader_JobDeclaration,
                          EntityRelations.Declaration_JobDeclaration,
                          EntityRelations.Declaration_DepHeader);

            // Reaches DepState through the job's declarations. Further down, the task status path
            // reaches DepState and DepResponse again through a second route to the same DEP header
            // type.
            query.AddSpan(EntityRelations.JobHeader_JobDeclaration,
                          EntityRelations.Declaration_JobDeclaration,
                          EntityRelations.Declaration_DepHeader,
                          EntityRelations.DepState_DepHeader);

            query.AddSpan(EntityRelations.JobHeader_JobDeclaration,
                          EntityRelations.Declaration_JobDeclaration,
                          EntityRelations.Declaration_DepHeader,
                          EntityRelations.DepHeader_DepResponse);

            // This second route to DepState starts at the task status link instead of the
            // declaration, so the DEP state is loaded from both sides.
            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusDepHeader,
                          EntityRelations.DepHeader_JobTaskStatusDepHeader,
                          EntityRelations.DepState_DepHeader);

            query.AddSpan(EntityRelations.JobHeader_JobTaskStatus,
                          EntityRelations.JobTaskStatus_JobTaskStatusDepHeader,
                          EntityRelations.DepHeader_JobTaskStatusDepHeader,
                          EntityRelations.DepHeader_DepResponse);

            //Shipment

            query.AddSpan(EntityRelations.Shipment_JobHeader);
            
            // The shipment is spanned on its own first, and this call and the next two extend it
            // to shipment state, consolidation and shipment containers.
            query.AddSpan(EntityRelations.Shipment_JobHeader,
                          EntityRelations.ShipmentState_Shipment);

            query.AddSpan(EntityRelations.Shipment_JobHeader,
                          EntityRelations.Consolidation_Shipment);

            query.AddSpan(EntityRelations.Shipment_JobHeader,
                          EntityRelations.Shipment_ShipmentContainer);
     
            return query;
        }

        /// <summary>
        /// Starts from the six-span job list query, adds the shipment span, and keeps only
        /// non-deleted jobs whose ShipmentID is null. A job-type clause is then added only when the
        /// shipment type matches one of the five tested.
        /// </summary>
        public static RdbQuery GetUnassignedJobsByShipment(ShipmentType shipmentType) {

            // Each call to GetJoblistQuery returns a new query, so adding spans and clauses here
            // does not affect other callers of that method.
            var query = JobHeaderQueries.GetJoblistQuery();
            query.AddSpan(EntityRelations.Shipment_JobHeader);
            query.AddClause(EntityPropertyDescriptors.JobHeader.IsDeleted.Name, EntityQueryOp.EQ, false);
            // IsNull takes no value operand, which is why this clause has one fewer argument than
            // the others.
            query.AddClause(EntityPropertyDescriptors.JobHeader.ShipmentID.Name, EntityQueryOp.IsNull);

            // Both sides of each comparison are looked up through the shipment type's own
            // PersistenceManager. Only the first matching branch adds a JobTypeID clause. Any
            // shipment type not among these five adds no job-type clause, and all unassigned
            // non-deleted jobs match.
            if (shipmentType == ShipmentTypeDataRow.AirExport(shipmentType.PersistenceManager)) {
                query.AddClause(EntityPropertyDescriptors.JobHeader.JobTypeID.Name,
                    EntityQueryOp.EQ, JobTypeDataRow.AirExport(shipmentType.PersistenceManager).JobTypeID);
            }
            else if (shipmentType == ShipmentTypeDataRow.OceanExport(shipmentType.PersistenceManager)) {
                query.AddClause(EntityPropertyDescriptors.JobHeader.JobTypeID.Name,
                    EntityQueryOp.EQ, JobTypeDataRow.OceanExport(shipmentType.PersistenceManager).JobTypeID);
            }
            else if (shipmentType == ShipmentTypeDataRow.OceanImport(shipmentType.PersistenceManager)) {
                query.AddClause(EntityPropertyDescriptors.JobHeader.JobTypeID.Name,
                    EntityQueryOp.EQ, JobTypeDataRow.OceanImport(shipmentType.PersistenceManager).JobTypeID);
            }
            else if (shipmentType == ShipmentTypeDataRow.RoadExport(shipmentType.PersistenceManager)) {
                query.AddClause(EntityPropertyDescriptors.JobHeader.JobTypeID.Name,
                    EntityQueryOp.EQ, JobTypeDataRow.RoadExport(shipmentType.PersistenceManager).JobTypeID);
            }
            else if (shipmentType == ShipmentTypeDataRow.RoadImport(shipmentType.PersistenceManager)) {
                query.AddClause(EntityPropertyDescriptors.JobHeader.JobTypeID.Name,
                    EntityQueryOp.EQ, JobTypeDataRow.RoadImport(shipmentType.PersistenceManager).JobTypeID);
            }
            // The query returned holds the base clauses plus at most one JobTypeID clause.
            return query;
        }

        /// <summary>
        /// Matches on the ID alone, with no spans and no IsDeleted filter, so related entities are
        /// not eager loaded and a deleted header is still returned.
        /// </summary>
        public static RdbQuery GetJobHeaderById(Guid jobHeaderId) {
            
            // Uses the JobHeaderDataRow column constant as the criterion name, not the
            // EntityPropertyDescriptors name used elsewhere in this class.
            return new RdbQuery(typeof(JobHeader), JobHeaderDataRow.JobHeaderIDEntityColumn,EntityQueryOp.EQ, jobHeaderId);
     
        }

        public static RdbQuery GetJobHeaderByUcn(string ucn) {

            // The UCN goes to the constructor as the base criterion, and the deleted flag is
            // appended afterwards.
            var query =  new RdbQuery(typeof(JobHeader), JobHeaderDataRow.UniqueConsignmentReferenceEntityColumn,EntityQueryOp.EQ, ucn);

            // Excludes soft-deleted headers, so a UCN that belongs only to deleted jobs returns
            // nothing.
            query.AddClause(JobHeaderDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);

            return query;
        }
    }
}

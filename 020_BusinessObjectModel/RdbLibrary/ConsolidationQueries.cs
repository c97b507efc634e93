namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using CYRETIX.Common.Threading;
    using CYRETIX.Sequoia.Common;

    // 
    // Static class with convenient methods for building EntityQuery objects
    //
    /// <summary>
    /// Encapsulates comonly used queries against the domain model
    /// </summary>
    [CLSCompliant(false)]
    public static class ConsolidationQueries
    {
        #region Consolidation query methods

        /// <summary>
        /// Returns an RdbQuery that will retrieve all <see cref="Consolidation"/> entities.
        /// </summary>
        public static RdbQuery GetConsolidationList()
        {
            return new RdbQuery(typeof(Consolidation));
        }

        /// <summary>
        /// Returns an RdbQuery that will retrieve a single Consolidation with the given Guid as its consolidation ID.
        /// </summary>
        /// <param name="consolidationId">The consolidation ID of the desired Consolidation.</param>
        public static RdbQuery GetConsolidationById(Guid consolidationId)
        {
            return new RdbQuery(typeof(Consolidation), ConsolidationDataRow.ConsolidationIDEntityColumn, EntityQueryOp.EQ, consolidationId);
        }

        /// <summary>
        /// Returns an RdbQuery that retrieves all ListConsolidationViewObjects for the given list of ConsolidationTypes.
        /// </summary>
        /// <param name="consolidationTypes">The given list of ConsolidationTypes.</param>
        public static RdbQuery GetListOfConsolidationviewObjects(IEnumerable<ConsolidationType> consolidationTypes)
        {
            var query = new RdbQuery(typeof(ListConsolidationViewObject));
            var isFirstClause = true;
            foreach (var consolidationType in consolidationTypes)
            {
                query.AddClause(ListConsolidationViewObjectDataRow.ConsolidationTypeIDEntityColumn, EntityQueryOp.EQ, consolidationType.ConsolidationTypeID);
                if (!isFirstClause)
                    query.AddOperator(EntityBooleanOp.Or);
                isFirstClause = false;
            }
            return query;
        }

        /// <summary>
        /// Returns an RdbQuery that will retrieve all Consolidation objects that match the given consolidation over the last six months.
        /// </summary>
        /// <param name="consolidation">The given consolidation.</param>
        public static RdbQuery GetMatchingConsolidationsForLastSixMonths(Consolidation consolidation)
        {
            var query = new RdbQuery(typeof(Consolidation));
            query.AddClause(ConsolidationDataRow.ConsolidationIDEntityColumn, EntityQueryOp.NE, consolidation.ConsolidationID);  // exclude this one
            query.AddClause(ConsolidationDataRow.DepartureDateEntityColumn, EntityQueryOp.GT, DateTime.Now.AddMonths(-6));
            query.AddClause(ConsolidationDataRow.MasterDocumentEntityColumn, EntityQueryOp.EQ, consolidation.MasterDocument);
            query.AddClause(ConsolidationDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
            if (!String.IsNullOrEmpty(consolidation.TransportIdentity))
                query.AddClause(ConsolidationDataRow.TransportIdentityEntityColumn, EntityQueryOp.EQ, consolidation.TransportIdentity);
            if (!consolidation.AirCarrier.IsBusinessObjectNull())
                query.AddClause(ConsolidationDataRow.AirCarrierIDEntityColumn, EntityQueryOp.EQ, consolidation.AirCarrierID);
            return query;
        }

        /// <summary>
        /// Returns an RdbQuery that filters Consolidation objects by ShipmentType.
        /// </summary>
        /// <param name="shipmentType">The given ShipmentType.</param>
        public static RdbQuery GetAvailableConsolidationByShipmentType(ShipmentType shipmentType)
        {
            ConsolidationType consolidationType = GetConsolidationType(shipmentType);
            var query = new RdbQuery(typeof(Consolidation), ConsolidationDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
            query.AddClause(ConsolidationDataRow.ConsolidationTypeIDEntityColumn, EntityQueryOp.EQ, consolidationType.ConsolidationTypeID);
            query.AddClause(ConsolidationDataRow.ConsolidationStateIDEntityColumn, EntityQueryOp.NE, ConsolidationStateDataRow.ConsolidationFinalised(shipmentType.PersistenceManager).ConsolidationStateID);
            query.AddClause(ConsolidationDataRow.ConsolidationStateIDEntityColumn, EntityQueryOp.NE, ConsolidationStateDataRow.FinalisationInProgress(shipmentType.PersistenceManager).ConsolidationStateID);
            return query;
        }

        static ConsolidationType GetConsolidationType(ShipmentType shipmentType)
        {
            if (ReferenceEquals(shipmentType, ShipmentTypeDataRow.AirExport(shipmentType.PersistenceManager)))
                return ConsolidationTypeDataRow.AirExport(shipmentType.PersistenceManager);
            if (ReferenceEquals(shipmentType, ShipmentTypeDataRow.RoadImport(shipmentType.PersistenceManager)))
                return ConsolidationTypeDataRow.RoadImport(shipmentType.PersistenceManager);
            if (ReferenceEquals(shipmentType, ShipmentTypeDataRow.RoadExport(shipmentType.PersistenceManager)))
                return ConsolidationTypeDataRow.RoadExport(shipmentType.PersistenceManager);
            return ConsolidationTypeDataRow.OceanExport(shipmentType.PersistenceManager);
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Returns an RdbQuery that retrieves all of the entities related to the given consolidation.
        /// </summary>
        /// <param name="consolidation">The given consolidation.</param>
        public static RdbQuery GetConsolidationEntities(Consolidation consolidation)
        {
            var query = new RdbQuery(typeof(Consolidation), ConsolidationDataRow.ConsolidationIDEntityColumn, EntityQueryOp.EQ, consolidation.ConsolidationID);
            query.AddSpan(EntityRelations.Consolidation_Shipment);
            query.AddSpan(EntityRelations.ConsolidationState_Consolidation);
            query.AddSpan(EntityRelations.ConsolidationType_Consolidation);
            query.AddSpan(EntityRelations.ConsolidationCategory_Consolidation);
            query.AddSpan(EntityRelations.Consolidation_Shipment, EntityRelations.ShipmentState_Shipment);

            query.AddSpan(EntityRelations.Consolidation_Shipment, EntityRelations.Shipment_JobHeader);
            query.AddSpan(EntityRelations.Consolidation_Shipment, EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobDeclaration);
            query.AddSpan(EntityRelations.Consolidation_Shipment, EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Declaration_JobDeclaration);
            query.AddSpan(EntityRelations.Consolidation_Shipment, EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Declaration_JobDeclaration, EntityRelations.DeclarationStatus_Declaration);
            query.AddSpan(EntityRelations.Consolidation_Shipment, EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Declaration_JobDeclaration, EntityRelations.Declaration_DepHeader);
            query.AddSpan(EntityRelations.Consolidation_Shipment, EntityRelations.Shipment_JobHeader, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Declaration_JobDeclaration, EntityRelations.Declaration_DepHeader, EntityRelations.DepState_DepHeader); 
            return query;
        }

        /// <summary>
        /// Returns an RdbQuery that retrieves all consolidations where the Master Document property is equal to the given master document code.
        /// </summary>
        /// <param name="master">The given master document code.</param>
        public static RdbQuery GetConsolidationByMaster(string master)
        {
            var query = new RdbQuery(typeof(Consolidation), ConsolidationDataRow.MasterDocumentEntityColumn, EntityQueryOp.EQ, master);
            query.AddClause(ConsolidationDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
            return query;
        }

        /// <summary>
        /// Returns an RdbQuery that retrieves base consolidation view objects.
        /// </summary>
        public static RdbQuery GetBaseConsolidationViewObjectQuery()
        {
            return new RdbQuery(typeof(ListConsolidationViewObject));
        }
        #endregion
    }
}

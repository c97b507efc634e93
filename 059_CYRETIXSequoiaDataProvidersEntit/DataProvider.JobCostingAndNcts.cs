using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    /// <summary>
    /// Concrete implementations of the data provider contracts
    /// for Entity Linking data operations
    /// </summary>
    public partial class DataProvider : IEntityLinkingDataProvider
    {
        /// <summary>
        /// Method to get the ID of the shipment associated to a job costing header
        /// </summary>
        /// <param name="jobCostingHeaderId">The target job costing header reference</param>
        /// <returns>
        /// The shipment-id-reference 
        /// or null if the supplied job costing header was not linked to a shipment
        /// </returns>
        public Guid? GetShipmentAssociatedToJobCostingHeader(Guid jobCostingHeaderId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request received to get ID of Shipment associated to Job Costing Header ID: [{0}]", jobCostingHeaderId)));
            var getParentOperation = new GetParentAssociatedToJobCostingHeaderImpl(m_DatabaseProvider);
            return getParentOperation.GetShipmentAssociatedToJobCostingHeader(jobCostingHeaderId);
        }

        /// <summary>
        /// Method to get the ID of the consolidation associated to a job costing header
        /// </summary>
        /// <param name="jobCostingHeaderId">The target job costing header reference</param>
        /// <returns>
        /// The consolidation-id-reference 
        /// or null if the supplied job costing header was not linked to a consolidation
        /// </returns>
        public Guid? GetConsolidationAssociatedToJobCostingHeader(Guid jobCostingHeaderId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request received to get ID of Consolidation associated to Job Costing Header ID: [{0}]", jobCostingHeaderId)));
            var getParentOperation = new GetParentAssociatedToJobCostingHeaderImpl(m_DatabaseProvider);
            return getParentOperation.GetConsolidationAssociatedToJobCostingHeader(jobCostingHeaderId);
        }
        
        /// <summary>
        /// Method to link a job costing header record to a shipment record
        /// </summary>
        /// <param name="jobCostingHeaderId">The target job costing header reference</param>
        /// <param name="shipmentId">The target shipment reference</param>
        /// <returns>Nothing</returns>
        public void LinkJobCostingHeaderToShipment(Guid jobCostingHeaderId, Guid shipmentId)
        {
            var linkJobCostingHeaderToShipmentOperation = new JobCostingHeaderLinkingImpl(m_DatabaseProvider);
            linkJobCostingHeaderToShipmentOperation.LinkJobCostingHeaderToShipment(jobCostingHeaderId, shipmentId);
        }

        /// <summary>
        /// Method to get the ID of the job header associated to a job costing header
        /// </summary>
        /// <param name="jobCostingHeaderId">The target job costing header reference</param>
        /// <returns>
        /// The job-header-id-reference 
        /// or null if the supplied job costing header was not linked to a job header
        /// </returns>
        public Guid? GetJobHeaderAssociatedToJobCostingHeader(Guid jobCostingHeaderId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request received to get ID of JobHeader associated to Job Costing Header ID: [{0}]", jobCostingHeaderId)));
            var getParentOperation = new GetParentAssociatedToJobCostingHeaderImpl(m_DatabaseProvider);
            return getParentOperation.GetJobHeaderAssociatedToJobCostingHeader(jobCostingHeaderId);
        }

        /// <summary>
        /// Method to get the ID of the shipment associated to a job header
        /// </summary>
        /// <param name="jobHeaderId">The target job header reference</param>
        /// <returns>
        /// The shipment-id-reference 
        /// or null if the supplied job header was not linked to a shipment
        /// </returns>
        public Guid? GetShipmentAssociatedToJob(Guid jobHeaderId)
        {
            m_Logger.Debug(x => x.Message("Looking for Shipment associated with Job Header ID {0}", jobHeaderId));
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var sql = Sql.Builder.Select("ShipmentID")
                    .From("[Job].[JobHeader]")
                    .Where("[JobHeaderID] = @0", jobHeaderId);

                return database.FirstOrDefault<Guid?>(sql);
            }
        }

        /// <summary>
        /// Method to link a job costing header record to a consolidation record
        /// </summary>
        /// <param name="jobCostingHeaderId">The target job costing header reference</param>
        /// <param name="consolidationId">The target consolidation reference</param>
        /// <returns>Nothing</returns>
        public void LinkJobCostingHeaderToConsolidation(Guid jobCostingHeaderId, Guid consolidationId)
        {
            var linkJobCostingHeaderToShipmentOperation = new JobCostingHeaderLinkingImpl(m_DatabaseProvider);
            linkJobCostingHeaderToShipmentOperation.LinkJobCostingHeaderToConsolidaion(jobCostingHeaderId, consolidationId);
        }

        /// <summary>
        /// Method to get the Id of the Ncts Declaration linked to the NctsMovement
        /// </summary>
        /// <param name="movementId">The movement Id</param>
        /// <returns>The Id of the linked Declaration or null if no record was found</returns>
        public Guid? GetNctsDeclarationAssociatedToNctsMovement(Guid movementId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request received to GetNctsDeclarationAssociatedToNctsMovement for movementID: [{0}]",
                movementId)));

            var sql = Sql.Builder.Select("[Ncts].[NctsDeclaration].[NctsDeclarationID]")
                .From("[Ncts].[NctsDeclaration]")
                .Where("[Ncts].[NctsDeclaration].[NctsMovementID] = @0", movementId);

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                return database.FirstOrDefault<Guid?>(sql);
            }
        }

        /// <summary>
        /// Method to get the Id of the Ncts Arrival linked to the NctsMovement
        /// </summary>
        /// <param name="movementId">The movement Id</param>
        /// <returns>The Id of the linked Arrival or null if no record was found</returns>
        public Guid? GetNctsArrivalAssociatedToNctsMovement(Guid movementId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request received to GetNctsArrivalAssociatedToNctsMovement for movementID: [{0}]",
                movementId)));

            var sql = Sql.Builder.Select("[Ncts].[Arrival].[ArrivalID]")
                .From("[Ncts].[Arrival]")
                .Where("[Ncts].[Arrival].[NctsMovementID] = @0", movementId);

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                return database.FirstOrDefault<Guid?>(sql);
            }
        }

        /// <summary>
        /// Method to get the Id of the Ncts Unloading Remarks linked to the NctsMovement
        /// </summary>
        /// <param name="movementId">The movement Id</param>
        /// <returns>The Id of the linked Unloading Remarks header or null if no record was found</returns>
        public Guid? GetNctsUnloadingRemarksAssociatedToNctsMovement(Guid movementId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request received to GetNctsUnloadingRemarksAssociatedToNctsMovement for movementID: [{0}]",
                movementId)));

            var sql = Sql.Builder.Select("[Ncts].[NctsUnloadingRemarksHeader].[NctsUnloadingRemarksHeaderID]")
                .From("[Ncts].[NctsUnloadingRemarksHeader]")
                .Where("[Ncts].[NctsUnloadingRemarksHeader].[NctsMovementID] = @0", movementId);

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                return database.FirstOrDefault<Guid?>(sql);
            }
        }

        /// <summary>
        /// Method to get the Id of the Job Header linked to the agentInventory details
        /// </summary>
        /// <param name="agentInventoryId">The agentInventoryId id</param>
        /// <returns>The Id of the linked Job Header or null if no record was found</returns>
        public Guid? GetJobHeaderLinkedToAgentInventory(Guid agentInventoryId)
        {
            m_Logger.Debug(x => x.Message("Looking for Job Header record associated with agentInventory ID {0}", agentInventoryId));
            Guid? jobHeaderId = null;

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var sql = Sql.Builder.Select("TOP 1 *")
                        .From("[Job].[JobTaskStatus]")
                        .InnerJoin("[Job].[JobTaskStatusAgentInventory]")
                        .On("[Job].[JobTaskStatusAgentInventory].JobTaskStatusID = [Job].[JobTaskStatus].JobTaskStatusID")
                        .InnerJoin("[Job].[JobHeader]")
                        .On("[Job].[JobHeader].JobHeaderID = [Job].[JobTaskStatus].JobHeaderID")
                        .Where("[Job].[JobTaskStatusAgentInventory].[AgentInventoryID] = @0 AND [Job].[JobTaskStatus].IsDeleted = @1 AND [Job].[JobHeader].IsDeleted = @1",
                            agentInventoryId, false);

                    var result = database.SingleOrDefault<JobTaskStatusPoco>(sql);

                    if (result != null)
                        jobHeaderId = result.JobHeaderId;
                }

                return jobHeaderId;
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured when trying to GetJobHeaderLinkedToAgentInventory"
                    + string.Format("for AgentInventoryID: [{0}]", agentInventoryId))
                .Exception(ex));
                throw;
            }
        }

        public void LinkJobCostingHeaderToQuanebexInventory(Guid jobCostingHeaderId, Guid quanebexInventoryId)
        {
            var linkJobCostingHeaderToQuanebexInventoryOperation = new JobCostingHeaderLinkingImpl(m_DatabaseProvider);
            linkJobCostingHeaderToQuanebexInventoryOperation.LinkJobCostingHeaderToQuanebexInventory(jobCostingHeaderId, quanebexInventoryId);
        }

        public Guid? GetQuanebexInventoryAssociatedToJobCostingHeader(Guid jobCostingHeaderId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request received to get ID of QUANEBEX Inventory associated to Job Costing Header ID: [{0}]", jobCostingHeaderId)));
            var getParentOperation = new GetParentAssociatedToJobCostingHeaderImpl(m_DatabaseProvider);
            return getParentOperation.GetQuanebexInventoryAssociatedToJobCostingHeader(jobCostingHeaderId);
        }
    }
}

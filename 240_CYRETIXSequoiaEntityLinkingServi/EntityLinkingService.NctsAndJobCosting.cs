/*
 * Lookups from an NCTS movement to its declaration, arrival and unloading remarks, and from an
 * agent inventory to its directly linked job header, plus linking and unlinking of job costing
 * headers. Each lookup converts the request DTO to a domain identifier and asks the data provider
 * for a nullable Guid. A value is wrapped as a typed entity identifier DTO, and a missing one
 * becomes null. Linking a job costing header to a QUANEBEX inventory runs under a required
 * transaction scope and first checks that the inventory has no header yet, raising a typed fault
 * if it does. Unlinking chooses the data provider call from the parent identifier's entity type
 * name.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EntityLinkingService.Properties;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    /// <summary>
    /// Exposes behavior for linking entities.
    /// </summary>
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        /// Retrieves the declaration identifier associated to the movement.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetNctsDeclarationAssociatedToNctsMovementResponse GetNctsDeclarationAssociatedToNctsMovement(GetNctsDeclarationAssociatedToNctsMovementRequest request)
        {
            // Only the Id of the converted identifier is used afterwards, both for logging and for
            // the data provider query.
            var movementIdentifier = EntityIdentifierDtoMapper.ToDomain(request.NctsMovementIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received a request to GetNctsDeclarationAssociatedToNctsMovement for NctsMovementID: [{0}]", movementIdentifier.Id));

            // The provider returns a nullable Guid: null means no NCTS declaration is associated
            // with the movement.
            var associatedEntityId = m_DataProvider.GetNctsDeclarationAssociatedToNctsMovement(movementIdentifier.Id);

            // default(Guid?) is null, so this comparison is a HasValue test. A found ID is typed
            // as INctsDeclaration before mapping to a DTO.
            return new GetNctsDeclarationAssociatedToNctsMovementResponse
            {
                NctsDeclarationIdentifier =
                    associatedEntityId == default(Guid?)
                        ? null
                        : EntityIdentifierDtoMapper.ToDto(
                            m_DomainEntitiesProvider.MakeEntityIdentifier<INctsDeclaration>(associatedEntityId.Value))
            };
        }

        /// <summary>
        /// Retrieves the associated NctsArrival identifier for the NctsMovement identifier.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetNctsArrivalAssociatedToNctsMovementResponse GetNctsArrivalAssociatedToNctsMovement(GetNctsArrivalAssociatedToNctsMovementRequest request)
        {
            // This follows the same convert, log and query pattern as the NCTS declaration lookup
            // above, but for the movement's arrival.
            var movementIdentifier = EntityIdentifierDtoMapper.ToDomain(request.NctsMovementIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received a request to GetNctsArrivalAssociatedToNctsMovement for NctsMovementID: [{0}]", movementIdentifier.Id));

            var associatedEntityId = m_DataProvider.GetNctsArrivalAssociatedToNctsMovement(movementIdentifier.Id);

            // A null ID gives a null NctsArrivalIdentifier; otherwise the ID is typed as
            // INctsArrival.
            return new GetNctsArrivalAssociatedToNctsMovementResponse
            {
                NctsArrivalIdentifier =
                    associatedEntityId == default(Guid?) 
                        ? null 
                        : EntityIdentifierDtoMapper.ToDto(
                            m_DomainEntitiesProvider.MakeEntityIdentifier<INctsArrival>(associatedEntityId.Value))
            };
        }

        /// <summary>
        /// Retrieves the associated NctsUnloadingRemarks identifier for the NctsMovement identifier.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetNctsUnloadingRemarksAssociatedToNctsMovementResponse GetNctsUnloadingRemarksAssociatedToNctsMovement(GetNctsUnloadingRemarksAssociatedToNctsMovementRequest request)
        {
            // This follows the same pattern again, for the unloading remarks linked to the
            // movement.
            var movementIdentifier = EntityIdentifierDtoMapper.ToDomain(request.NctsMovementIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received a request to GetNctsUnloadingRemarksAssociatedToNctsMovement for NctsMovementID: [{0}]", movementIdentifier.Id));

            var associatedEntityId = m_DataProvider.GetNctsUnloadingRemarksAssociatedToNctsMovement(movementIdentifier.Id);

            // A null ID gives a null identifier; otherwise the ID is typed as
            // INctsUnloadingRemarks.
            return new GetNctsUnloadingRemarksAssociatedToNctsMovementResponse
            {
                NctsUnloadingRemarksIdentifier =
                    associatedEntityId == default(Guid?)
                        ? null
                        : EntityIdentifierDtoMapper.ToDto(
                            m_DomainEntitiesProvider.MakeEntityIdentifier<INctsUnloadingRemarks>(associatedEntityId.Value))
            };
        }

        /// <summary>
        /// Returns the JobHeaderIdentifier of the JobHeader linked to an AgentInventory.
        /// </summary>
        /// <param name="request">Contains a AgentInventoryIdentifier identifying an AgentInventory to check.</param>
        /// <returns>Nullable JobHeaderIdentifier, contains the Identifier of the JobHeader linked to the AgentInventory given in the request.</returns>
        /// <remarks>
        /// The JobHeader returned is a JobHeader directly linked to the AgentInventory, there might be a different JobHeader linked to the Container in the AgentInventory.
        /// </remarks>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobHeaderLinkedToAgentInventoryResponse GetJobHeaderLinkedToAgentInventory(GetJobHeaderLinkedToAgentInventoryRequest request)
        {
            // The converted identifier's Id is the only value passed to the data provider.
            var agentInventoryIdentifier = EntityIdentifierDtoMapper.ToDomain(request.AgentInventoryIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Received a request to retrieve associated JobHeaderIdentifier for AgentInventory ID: [{0}]", agentInventoryIdentifier.Id));

            // Only a direct link between the agent inventory and a job header is read here, so a
            // job linked through the inventory's container is not returned.
            var associatedEntityId = m_DataProvider.GetJobHeaderLinkedToAgentInventory(agentInventoryIdentifier.Id);

            // The HasValue test maps a missing link to a null JobHeaderIdentifier; a found ID is
            // typed as IJobHeader.
            return new GetJobHeaderLinkedToAgentInventoryResponse
            {
                JobHeaderIdentifier = !associatedEntityId.HasValue ? null : EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(associatedEntityId.Value))
            };
        }

        /// <summary>
        /// Links a JobCostingHeader to the given QuanebexInventory.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkJobCostingHeaderToQuanebexInventoryResponse LinkJobCostingHeaderToQuanebexInventory(LinkJobCostingHeaderToQuanebexInventoryRequest request)
        {
            // Convert all of the DTO's into their respective IEntityIdentifiers.
            var jobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, m_DomainEntitiesProvider);
            // Both identifiers are converted before the check so that both IDs can be logged and
            // used below.
            var quanebexInventoryIdentifier = EntityIdentifierDtoMapper.ToDomain(request.QuanebexInventoryIdentifier, m_DomainEntitiesProvider);

            // Only the inventory side is checked next. Whether this job costing header is already
            // linked to another inventory is not examined in this method.
            Logger.Debug(x => x.Message("Processing request to Link Job Costing Header ID: [{0}] to QuanebexInventory ID [{1}]", jobCostingHeaderIdentifier.Id, quanebexInventoryIdentifier.Id));

            // Verify that no other job costing header is linked to the specified QUANEBEX inventory.
            var jobCostingHeaderLinkedToQuanebexInventory =
                m_DataProvider.GetJobCostingHeaderAssociatedToQuanebexInventory(quanebexInventoryIdentifier.Id);

            // Throw an exception if there is already a job costing header linked to the QUANEBEX inventory.
            if (jobCostingHeaderLinkedToQuanebexInventory.HasValue)
            {
                // The fault is thrown before anything is written, so an inventory that already has
                // a header keeps it unchanged. Because the type is FaultException of
                // JobCostingHeaderInvalidLinkFault, WCF clients receive it as a typed fault
                // carrying the resource error message in ValidationErrors and the resource fault
                // reason.
                throw new FaultException<JobCostingHeaderInvalidLinkFault>(new JobCostingHeaderInvalidLinkFault
                {
                    ValidationErrors =
                    {
                        Resources.JobCostingHeaderLinkedToQuanebexInventoryErrorMessage
                    }
                }, new FaultReason(Resources.JobCostingHeaderQuanebexInventoryFailedLinkFaultReasonMessage));
            }

            // The request to Link was valid, perform the link.
            m_DataProvider.LinkJobCostingHeaderToQuanebexInventory(jobCostingHeaderIdentifier.Id, quanebexInventoryIdentifier.Id);

            // This point is reached only after the link call returned without an exception.
            return new LinkJobCostingHeaderToQuanebexInventoryResponse();
        }

        // UnlinkJobCostingHeaderFromParent: built from EntityLinkingService.JobAndShipmentLinks.cs

        private void UnlinkJobCostingHeaderFromParent(IEntityIdentifier parentIdentifier, IEntityIdentifier jobCostingHeaderIdentifier)
        {
            // The parent's EntityType is compared with the short name of each interface, such as
            // "IJobHeader". The first match picks the data provider call, and each call takes the
            // parent ID first and the job costing header ID second.
            if(parentIdentifier.EntityType.Equals(typeof(IJobHeader).Name))
            {
                m_DataProvider.UnlinkJobCostingHeaderFromJobHeader(parentIdentifier.Id, jobCostingHeaderIdentifier.Id);
            }
            else if (parentIdentifier.EntityType.Equals(typeof(IShipment).Name))
            {
                // A parent whose entity type names IShipment unlinks the header from that
                // shipment.
                m_DataProvider.UnlinkJobCostingHeaderFromShipment(parentIdentifier.Id, jobCostingHeaderIdentifier.Id);
            }
            else if (parentIdentifier.EntityType.Equals(typeof(IConsolidation).Name))
            {
                // A parent whose entity type names IConsolidation unlinks the header from that
                // consolidation.
                m_DataProvider.UnlinkJobCostingHeaderFromConsolidation(parentIdentifier.Id, jobCostingHeaderIdentifier.Id);
            }
            else if (parentIdentifier.EntityType.Equals(typeof(IQuanebexInventory).Name))
            {
                // A parent whose entity type names IQuanebexInventory unlinks the header from that
                // inventory.
                m_DataProvider.UnlinkJobCostingHeaderFromQuanebexInventory(parentIdentifier.Id, jobCostingHeaderIdentifier.Id);
            }
            else
            {
                // An unrecognised parent type is only logged as an error; no exception is thrown,
                // so the caller continues as if the unlink had happened.
                Logger.Error(x => x.Message("Unable to unlink a JobCostingHeader from Entity Type: [{0}]", parentIdentifier.EntityType));
            }
        }

        // GetJobHeaderIdentifierLinkedToDeclaration: built from EntityLinkingService.JobAndShipmentLinks.cs
    }
}

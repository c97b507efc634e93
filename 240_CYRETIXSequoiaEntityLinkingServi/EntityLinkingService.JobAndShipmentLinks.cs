/*
 * Handles job, shipment and consolidation links. It looks up the shipment for a job; the job for a
 * declaration, a CDS declaration or an ICS declaration; and the removal declaration for an agent
 * inventory. It also links a shipment to a consolidation and detaches a job costing header from
 * its parent. Each lookup turns the request identifier into a GUID, queries the data provider, and
 * returns a typed entity identifier DTO, or null when the provider gives no value. Unlinking first
 * resolves the parent through GetParentAssociatedToJobCostingHeader, so a header with no parent is
 * left untouched. None of these operations publishes a job links update.
 */
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    /// <summary>
    /// Entity Linking Service
    /// </summary>
    public partial class EntityLinkingService: IEntityLinkingService
    {
        #region IEntityLinkingService Members

        /// <summary>
        /// Get an associated shipment to the job
        /// </summary>
        /// <param name="request">The request</param>
        public GetShipmentAssociatedToJobResponse GetShipmentAssociatedToJob(GetShipmentAssociatedToJobRequest request)
        {
            // The DTO is mapped to a domain identifier only to obtain its GUID for the data
            // provider call.
            var jobIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("Received a request to GetShipmentAssociatedToJob for JobID: [{0}]", jobIdentifier.Id)));
            // The result is nullable; no value means no shipment is associated with this job.
            var idShipment = m_DataProvider.GetShipmentAssociatedToJob(jobIdentifier.Id);
            
            // A value is typed as an IShipment identifier before conversion, and no value leaves
            // ShipmentIdentifier null.
            return new GetShipmentAssociatedToJobResponse { ShipmentIdentifier = idShipment.HasValue ? EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Shipment.IShipment>(idShipment.Value)) : null };
        }

        /// <summary>
        /// Unlinks the JobCostingHeader from it's parent JobHeader
        /// </summary>
        /// <param name="request">The request.</param>
        public UnlinkJobCostingHeaderFromParentResponse UnlinkJobCostingHeaderFromParent(UnlinkJobCostingHeaderFromParentRequest request)
        {
            var jobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Received a request to UnlinkJobCostingHeaderFromParent for " + string.Format("JobCostingHeaderID: [{0}]", jobCostingHeaderIdentifier.Id)));
            // The parent has to be found first because the unlink overload below needs both the
            // parent job identifier and the costing header identifier.
            var jobIdentifier = GetParentAssociatedToJobCostingHeader(jobCostingHeaderIdentifier.Id);

            // A null parent is logged as a warning and answered with an empty response, without
            // attempting any unlink.
            if (jobIdentifier == null)
            {
                Logger.Warn(x => x.Message(string.Format("No parent was found associated to JobCostingHeaderID: [{0}]", jobCostingHeaderIdentifier.Id)));
                return new UnlinkJobCostingHeaderFromParentResponse();
            }

            // Delegates to the overload taking the parent and costing header identifiers; the
            // response is the same empty one as in the no-parent case.
            UnlinkJobCostingHeaderFromParent(jobIdentifier, jobCostingHeaderIdentifier);
            return new UnlinkJobCostingHeaderFromParentResponse();
        }


        /// <summary>
        /// Gets the job header identifier linked to declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetJobHeaderIdentifierLinkedToDeclarationResponse GetJobHeaderIdentifierLinkedToDeclaration(GetJobHeaderIdentifierLinkedToDeclarationRequest request)
        {
            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("Received a request to Get JobHeader Indentifier Linked to Declaration ID : [{0}]", declarationIdentifier.Id)));
            // A nullable job header ID, where no value means the declaration has no linked job.
            var jobHeaderId = m_DataProvider.GetJobHeaderIdLinkedToDeclaration(declarationIdentifier.Id);

            if (!jobHeaderId.HasValue)
            {
                Logger.Debug(x => x.Message(string.Format("No job header was found associated to  Declaration ID : [{0}]", declarationIdentifier.Id)));
            }

            // The identifier starts as null and is filled only when a job header ID was found.
            var response = new GetJobHeaderIdentifierLinkedToDeclarationResponse { JobHeaderIdentifier = null };
            if (jobHeaderId.HasValue)
            {
                // The raw GUID is typed as an IJobHeader identifier so the caller receives a job
                // header DTO.
                response.JobHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Job.IJobHeader>(jobHeaderId.Value));
            }
            return response;
        }

        /// <summary>
        /// Links a consolidation to a shipment
        /// </summary>
        /// <param name="request">The request.</param>
        public LinkShipmentToConsolidationResponse LinkShipmentToConsolidation(LinkShipmentToConsolidationRequest request)
        {
            var shipmentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);
            var consolidationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier, m_DomainEntitiesProvider);
            
            Logger.Debug(x => x.Message("A request has been received to " +
                                        "LinkShipmentToConsolidation " +
                                        string.Format("for ConsolidationID: [{0}] and ShipmentID: [{1}]. Invoking data provider",
                                        consolidationIdentifier.Id, shipmentIdentifier.Id)));

            // Shipment ID comes first and consolidation ID second in this call, which is the
            // reverse of the order used in the log message above.
            m_DataProvider.LinkShipmentToConsolidation(shipmentIdentifier.Id, consolidationIdentifier.Id);
            return new LinkShipmentToConsolidationResponse();
        }

        public GetRemovalDeclarationAssociatedToAgentInventoryResponse GetRemovalDeclarationAssociatedToAgentInventory(GetRemovalDeclarationAssociatedToAgentInventoryRequest request)
        {
            // The raw EntityId is used directly, without domain mapping or logging, unlike most
            // lookups here.
            var agentInventoryId = request.AgentInventoryIdentifier.EntityId;

            var removalDeclarationId = m_DataProvider.GetRemovalDeclarationAssociatedToAgentInventory(agentInventoryId);

            // No value gives a null RemovalDeclarationIdentifier; a value is typed as an
            // IRemovalDeclaration identifier.
            return new GetRemovalDeclarationAssociatedToAgentInventoryResponse { RemovalDeclarationIdentifier = removalDeclarationId.HasValue ? EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Declaration.IRemovalDeclaration>(removalDeclarationId.Value)) : null };
        }

        public GetJobLinkedToCdsDeclarationResponse GetJobLinkedToCdsDeclaration(GetJobLinkedToCdsDeclarationRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to get the ID of JobHeader linked with CDS Declaration with ID [{0}]", request.DeclarationIdentifier.EntityId)));

            // The CDS declaration ID is read straight from the request's EntityId, and a value
            // comes back typed as a job header identifier.
            var jobHeaderId = m_DataProvider.GetJobHeaderIdLinkedToCdsDeclaration(request.DeclarationIdentifier.EntityId);
            return new GetJobLinkedToCdsDeclarationResponse
            {
                JobHeaderIdentifier = jobHeaderId.HasValue ? EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Job.IJobHeader>(jobHeaderId.Value)) : null
            };
        }

        public GetJobLinkedToIcsDeclarationResponse GetJobLinkedToIcsDeclaration(GetJobLinkedToIcsDeclarationRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to get the ID of JobHeader linked with Ics Declaration with ID [{0}]", request.DeclarationIdentifier.EntityId)));

            // Mirrors the CDS lookup but queries the ICS declaration link, and also returns null
            // when no job is linked.
            var jobHeaderId = m_DataProvider.GetJobHeaderIdLinkedToIcsDeclaration(request.DeclarationIdentifier.EntityId);
            return new GetJobLinkedToIcsDeclarationResponse
            {
                JobHeaderIdentifier = jobHeaderId.HasValue ? EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Job.IJobHeader>(jobHeaderId.Value)) : null
            };
        }
        #endregion
    }
}

using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using System.ServiceModel;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    /// <summary>
    /// Entity linking service
    /// </summary>
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        /// Gets the ics declarations linked to shipment.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetIcsDeclarationsLinkedToShipmentResponse GetIcsDeclarationsLinkedToShipment(GetIcsDeclarationsLinkedToShipmentRequest request)
        {
            var icsDeclarationIdentifiers = m_DataProvider
                .GetIcsDeclarationsLinkedToShipment(request.ShipmentId)
                .ToList();

            if (icsDeclarationIdentifiers.Any())
            {
                return new GetIcsDeclarationsLinkedToShipmentResponse
                {
                    IcsDeclarationIdentifiers = icsDeclarationIdentifiers
                        .Select(x => EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(x)))
                        .ToList()
                };
            }

            return new GetIcsDeclarationsLinkedToShipmentResponse();
        }

        /// <summary>
        /// Gets the ics declaration linked to consolidation.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetIcsDeclarationsLinkedToConsolidationResponse GetIcsDeclarationsLinkedToConsolidation(GetIcsDeclarationsLinkedToConsolidationRequest request)
        {
            var icsDeclarationIdentifiers = m_DataProvider
                .GetIcsDeclarationsLinkedToConsolidation(request.ConsolidationId)
                .ToList();

            if (icsDeclarationIdentifiers.Any())
            {
                return new GetIcsDeclarationsLinkedToConsolidationResponse
                {
                    IcsDeclarationIdentifiers = icsDeclarationIdentifiers
                        .Select(x => EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(x)))
                        .ToList()
                };
            }

            return new GetIcsDeclarationsLinkedToConsolidationResponse();
        }

        /// <summary>
        /// Gets the cds declaration for agent inventory.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetDeclarationLinkedToAgentInventoryResponse GetDeclarationLinkedToAgentInventory(GetDeclarationLinkedToAgentInventoryRequest request)
        {
            var linkedDeclarationIdentifier = m_DataProvider.GetDeclarationLinkedToAgentInventory(request.AgentInventoryId);

            return new GetDeclarationLinkedToAgentInventoryResponse
            {
                LinkedDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(
                    linkedDeclarationIdentifier != Guid.Empty
                    ? m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(linkedDeclarationIdentifier)
                    : null)
            };
        }

        /// <summary>
        /// Links the cds declaration to header of the agent inventory.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkDepHeaderToDeclarationResponse LinkDepHeaderToDeclaration(LinkDepHeaderToDeclarationRequest request)
        {
            m_DataProvider.LinkDepHeaderToDeclaration(request.DepHeaderId, request.CdsDeclarationId);

            return new LinkDepHeaderToDeclarationResponse();
        }

        /// <summary>
        /// Links the dep header to a job.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkDepHeaderToJobResponse LinkDepHeaderToJob(LinkDepHeaderToJobRequest request)
        {
            m_DataProvider.LinkDepHeaderToJob(request.DepHeaderId, request.JobId);
            return new LinkDepHeaderToJobResponse();
        }

        /// <summary>
        /// Gets the cds declaration associated to agent inventory.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCdsDeclarationAssociatedToAgentInventoryResponse GetCdsDeclarationAssociatedToAgentInventory(GetCdsDeclarationAssociatedToAgentInventoryRequest request)
        {
            var cdsDeclarationIdentifier = m_DataProvider.GetCdsDeclarationForAgentInventory(request.AgentInventoryId);
            return new GetCdsDeclarationAssociatedToAgentInventoryResponse
            {
                CdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDeclarationIdentifier))
            };
        }

        /// <summary>
        /// Links a CDS declaration to the header of an agent inventory.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkCdsDeclarationToAgentInventoryResponse LinkCdsDeclarationToAgentInventory(LinkCdsDeclarationToAgentInventoryRequest request)
        {
            m_DataProvider.LinkCdsDeclarationToAgentInventoryHeader(request.CdsDeclarationId, request.AgentInventoryId);
            return new LinkCdsDeclarationToAgentInventoryResponse();
        }

        /// <summary>
        /// Unlinks the Cds Declaration from the header of the agent inventory.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public UnlinkCdsDeclarationFromAgentInventoryResponse UnlinkCdsDeclarationFromAgentInventory(UnlinkCdsDeclarationFromAgentInventoryRequest request)
        {
            m_DataProvider.UnlinkCdsDeclarationFromAgentInventoryHeader(request.CdsDeclarationId, request.AgentInventoryId);
            return new UnlinkCdsDeclarationFromAgentInventoryResponse();
        }

        /// <summary>
        /// Gets the cds declarations linked to job.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDeclarationsLinkedToJobResponse GetCdsDeclarationsLinkedToJob(GetCdsDeclarationsLinkedToJobRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to get CDS declarations linked to job id [{0}]", request.JobIdentifier.EntityId)));
            var cdsDeclarationIdentifiers = m_DataProvider.GetCdsDeclarationsLinkedToJob(request.JobIdentifier.EntityId);

            if (cdsDeclarationIdentifiers != null && cdsDeclarationIdentifiers.Any())
            {
                return new GetCdsDeclarationsLinkedToJobResponse
                {
                    DeclarationIdentifiers = cdsDeclarationIdentifiers
                        .Select(x => EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(x)))
                        .ToList()
                };
            }
            Logger.Debug(x => x.Message(string.Format("No matching CDS declaration IDs linked to job id [{0}]", request.JobIdentifier.EntityId)));
            return new GetCdsDeclarationsLinkedToJobResponse();
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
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
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        /// Returns linked ICS and CDS declaration
        /// </summary>
        /// <returns>a response without a CDS declaration identifier if ICS Declaration is not linked to any CDS Declaration</returns>
        public GetCdsDeclarationLinkedToIcsDeclarationResponse GetCdsDeclarationLinkedToIcsDeclaration(GetCdsDeclarationLinkedToIcsDeclarationRequest request)
        {
            // The ICS ID is taken straight from the request DTO's EntityId rather than mapped to a
            // domain identifier first.
            Logger.Debug(x => x.Message(string.Format("Processing request to get the ID of Cds Declaration linked with Ics Declaration with ID [{0}]", request.IcsDeclarationIdentifier.EntityId)));
            var matches = m_DataProvider.GetCdsDeclarationLinkedToIcsDeclaration(request.IcsDeclarationIdentifier.EntityId);
            // A null result and an empty sequence both mean no link, and either returns a response
            // with CdsDeclarationIdentifier left unset.
            if (matches == null || !matches.Any())
            {
                return new GetCdsDeclarationLinkedToIcsDeclarationResponse();
            }
            // Only the first match is returned even when several are linked; for matches [A, B]
            // the response carries A, typed as a CDS declaration identifier.
            return new GetCdsDeclarationLinkedToIcsDeclarationResponse
            {
                CdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsDeclaration>(matches.FirstOrDefault()).ToDto()
            };
        }

        /// <summary>
        /// Get Ics Declarations Linked to Job Header
        /// </summary>
        /// <param name="request">Request contain Job Header ID</param>
        /// <returns>Ics Declaration ids</returns>
        public GetIcsDeclarationsLinkedToJobHeaderResponse GetIcsDeclarationsLinkedToJobHeader(GetIcsDeclarationsLinkedToJobHeaderRequest request)
        {
            var jobIdentifier = request.JobIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request get ICS declarations linked to Job Header ID [{0}]", jobIdentifier.Id));
            // A null result becomes an empty list through the ?? fallback, so
            // IcsDeclarationIdentifiers is a list in every case and never null.
            var matches = m_DataProvider.GetIcsDeclarationIdsLinkedToJobHeader(jobIdentifier.Id);
            return new GetIcsDeclarationsLinkedToJobHeaderResponse()
            {
                IcsDeclarationIdentifiers = matches?.Select(id => m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Ics.IIcsDeclaration>(id).ToDto()).ToList() ?? new List<Service.Contracts.Events.Dto.EntityIdentifierDto>()
            };
        }

        /// <summary>
        /// Get Ics Declarations Linked to Shipment
        /// </summary>
        /// <param name="request">Request contain Shipment ID</param>
        /// <returns>Ics Declaration ids</returns>
        public GetIcsDeclarationsLinkedToShipmentResponse GetIcsDeclarationsLinkedToShipment(GetIcsDeclarationsLinkedToShipmentRequest request)
        {
            var shipmentIdentifier = request.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request get ICS declarations linked to shipment ID [{0}]", shipmentIdentifier.Id));
            // Same null-to-empty-list handling as the job header lookup, with each ID typed as an
            // ICS declaration identifier.
            var matches = m_DataProvider.GetIcsDeclarationIdsLinkedToShipment(shipmentIdentifier.Id);
            return new GetIcsDeclarationsLinkedToShipmentResponse()
            {
                IcsDeclarationIdentifiers = matches?.Select(id => m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Ics.IIcsDeclaration>(id).ToDto()).ToList() ?? new List<Service.Contracts.Events.Dto.EntityIdentifierDto>()
            };
        }

        /// <summary>
        /// Get Ics Declarations Linked to Consolidation
        /// </summary>
        /// <param name="request">Request contain Consolidation ID</param>
        /// <returns>Ics Declaration ids</returns>
        public GetIcsDeclarationsLinkedToConsolidationResponse GetIcsDeclarationsLinkedToConsolidation(GetIcsDeclarationsLinkedToConsolidationRequest request)
        {
            var consolidationIdentifier = request.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request get ICS declarations linked to Consolidation ID [{0}]", consolidationIdentifier.Id));
            // Three IDs [A, B, C] become three ICS declaration identifier DTOs in the same order,
            // and a null result becomes an empty list.
            var matches = m_DataProvider.GetIcsDeclarationIdsLinkedToConsolidation(consolidationIdentifier.Id);
            return new GetIcsDeclarationsLinkedToConsolidationResponse()
            {
                IcsDeclarationIdentifiers = matches?.Select(id => m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Ics.IIcsDeclaration>(id).ToDto()).ToList() ?? new List<Service.Contracts.Events.Dto.EntityIdentifierDto>()
            };
        }

        /// <summary>
        /// Gets the GB declaration linked to agent inventory.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetDeclarationLinkedToAgentInventoryResponse GetDeclarationLinkedToAgentInventory(GetDeclarationLinkedToAgentInventoryRequest request)
        {
            var agentInventoryId = request.AgentInventoryIdentifier.ToDomain(m_DomainEntitiesProvider);
			Logger.Debug(x => x.Message(string.Format("Received a request to GetDeclarationLinkedToAgentInventory for AgentInventoryID: [{0}]", agentInventoryId.Id)));
			// The declaration ID is nullable; its value is typed below as a GB declaration
			// identifier rather than a CDS one.
			var declarationId = m_DataProvider.GetDeclarationIdLinkedToAgentInventory(agentInventoryId.Id);
            Logger.Debug(x => x.Message(string.Format("Data provider returned [{0}]", declarationId.HasValue ? declarationId.Value.ToString() : "NULL")));

			// With no value, DeclarationIdentifier is null; with one, it names the linked GB
			// declaration.
			return new GetDeclarationLinkedToAgentInventoryResponse
			{
                DeclarationIdentifier = declarationId.HasValue ? m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IGbDeclaration>(declarationId.Value).ToDto() : null
            };
  
        }

        /// <summary>
        /// Link Dep Header To Declaration
        /// </summary>
        /// <param name="request">The request.</param>
        public LinkDepHeaderToDeclarationResponse LinkDepHeaderToDeclaration(LinkDepHeaderToDeclarationRequest request)
        {
            var depHeaderId = request.DepHeaderIdentifier.ToDomain(m_DomainEntitiesProvider);
            var declarationId = request.DeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);
			Logger.Debug(x => x.Message("A request has been received to LinkDepHeaderToDeclaration " + string.Format("for declarationId: [{0}] and depHeaderId: [{1}]. Invoking data provider", declarationId.Id, depHeaderId.Id)));
			// Unlike LinkDepHeaderToJob, this performs no existing-link check and publishes
			// nothing; it passes both IDs straight to the data provider.
			m_DataProvider.LinkDepHeaderToDeclaration(depHeaderId.Id, declarationId.Id);
			// The response carries no data, so returning normally is the only signal that the link
			// was stored.
			return new LinkDepHeaderToDeclarationResponse
			{
			};
        }
    }
}

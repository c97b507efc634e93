/*
 * Resolves the transport note attached to an agent inventory, shipment, consolidation or job in
 * two steps. First the data provider maps the owner's ID to a note ID. Then the note itself is
 * fetched from the transportation service client and mapped to a DTO. All four operations follow
 * this shape and share the class's data provider, domain entities provider and transportation
 * client. A Guid.Empty note ID means no link and ends the call early with an empty response, so
 * the transportation service is not called for it.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        /// Uses the raw EntityId from the request's identifier without mapping it through
        /// EntityIdentifierDtoMapper, so the lookup is by GUID alone.
        /// </summary>
        public GetCollectionNoteForAgentInventoryResponse GetCollectionNoteForAgentInventory(GetCollectionNoteForAgentInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to GetCollectionNoteForAgentInventory with AgentInventoryID: [{0}]", request.EntityIdentifier.EntityId));

            // Guid.Empty here is the data provider's way of saying that no collection note is
            // linked to this agent inventory.
            var collectionNoteId = this.m_DataProvider.GetCollectionNoteForAgentInventory(request.EntityIdentifier.EntityId);

            if (collectionNoteId == Guid.Empty)
            {
                Logger.Debug(x => x.Message("No CollectionNote could be found associated to AgentInventory with ID [{0}]", request.EntityIdentifier.EntityId));

                // The default response leaves CollectionNote unset, which callers read as "no
                // note".
                return new GetCollectionNoteForAgentInventoryResponse();
            }

            Logger.Debug(x => x.Message("Found a collection note associated to the AgentInventory with CollectionNoteID: [{0}].Calling GetCollectionNote On TransportationServiceClient to get collection note", collectionNoteId));

            // The bare note ID is wrapped in an ICollectionNote entity and turned back into an
            // entity identifier, because the transportation client takes an identifier typed to
            // the note kind rather than a plain GUID.
            var collectionNote = TransportationServiceClient.GetCollectionNote(this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICollectionNote>(collectionNoteId)));

            // A missing link and a note the transportation service did not return both give a
            // response whose CollectionNote is null.
            return new GetCollectionNoteForAgentInventoryResponse { CollectionNote = collectionNote != null? CollectionNoteDtoMapper.ToDto(collectionNote) : null };
        }

        /// <summary>
        /// Same two-step lookup as the agent inventory case, but for a shipment's delivery note,
        /// mapped with DeliveryNoteDtoMapper.
        /// </summary>
        public GetDeliveryNoteForShipmentResponse GetDeliveryNoteForShipment(GetDeliveryNoteForShipmentRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to GetDeliveryNoteForShipment with ShipmentID: [{0}]", request.EntityIdentifier.EntityId));

            var deliveryNoteId = this.m_DataProvider.GetDeliveryNoteForShipment(request.EntityIdentifier.EntityId);

            // An empty GUID ends the call with a default response and skips the transportation
            // service call.
            if (deliveryNoteId == Guid.Empty)
            {
                Logger.Debug(x => x.Message("No DeliveryNote could be found associated to Shipment with ID [{0}]", request.EntityIdentifier.EntityId));

                return new GetDeliveryNoteForShipmentResponse();
            }

            Logger.Debug(x => x.Message("Found a delivery note associated to the Shipment with DeliveryNoteID: [{0}].Calling GetDeliveryNote On TransportationServiceClient to get delivery note", deliveryNoteId));

            // The identifier is built as an IDeliveryNote so that GetDeliveryNote receives an
            // identifier of the matching entity type.
            var deliveryNote = TransportationServiceClient.GetDeliveryNote(this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(this.m_DomainEntitiesProvider.CreateSequoiaEntity<IDeliveryNote>(deliveryNoteId)));

            return new GetDeliveryNoteForShipmentResponse { DeliveryNote = deliveryNote != null ? DeliveryNoteDtoMapper.ToDto(deliveryNote) : null };
        }

        /// <summary>
        /// Shipments and consolidations resolve to the same kind of delivery note through the same
        /// GetDeliveryNote call; only the data provider query differs.
        /// </summary>
        public GetDeliveryNoteForConsolidationResponse GetDeliveryNoteForConsolidation(GetDeliveryNoteForConsolidationRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to GetDeliveryNoteForConsolidation with ConsolidationID: [{0}]", request.EntityIdentifier.EntityId));

            var deliveryNoteId = this.m_DataProvider.GetDeliveryNoteForConsolidation(request.EntityIdentifier.EntityId);

            if (deliveryNoteId == Guid.Empty)
            {
                Logger.Debug(x => x.Message("No DeliveryNote could be found associated to Consolidation with ID [{0}]", request.EntityIdentifier.EntityId));

                return new GetDeliveryNoteForConsolidationResponse();
            }

            Logger.Debug(x => x.Message("Found a delivery note associated to the Consolidation with DeliveryNoteID: [{0}].Calling GetDeliveryNote On TransportationServiceClient to get delivery note", deliveryNoteId));

            var deliveryNote = TransportationServiceClient.GetDeliveryNote(this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(this.m_DomainEntitiesProvider.CreateSequoiaEntity<IDeliveryNote>(deliveryNoteId)));

            // A null note from the transportation service becomes a null DeliveryNote rather than
            // being passed to the mapper.
            return new GetDeliveryNoteForConsolidationResponse { DeliveryNote = deliveryNote != null ? DeliveryNoteDtoMapper.ToDto(deliveryNote) : null };
        }

        /// <summary>
        /// Same pattern as the agent inventory lookup, keyed by the job's ID instead.
        /// </summary>
        public GetCollectionNoteForJobResponse GetCollectionNoteForJob(GetCollectionNoteForJobRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to GetCollectionNoteForJob with JobID: [{0}]", request.EntityIdentifier.EntityId));

            var collectionNoteId = this.m_DataProvider.GetCollectionNoteForJob(request.EntityIdentifier.EntityId);

            if (collectionNoteId == Guid.Empty)
            {
                Logger.Debug(x => x.Message("No CollectionNote could be found associated to Job with ID [{0}]", request.EntityIdentifier.EntityId));

                return new GetCollectionNoteForJobResponse();
            }

            Logger.Debug(x => x.Message("Found a collection note associated to the Job with CollectionNoteID: [{0}].Calling GetCollectionNote On TransportationServiceClient to get collection note", collectionNoteId));

            var collectionNote = TransportationServiceClient.GetCollectionNote(this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICollectionNote>(collectionNoteId)));

            // The null check keeps CollectionNoteDtoMapper from being handed a missing note.
            return new GetCollectionNoteForJobResponse { CollectionNote = collectionNote != null ? CollectionNoteDtoMapper.ToDto(collectionNote) : null };
        }
    }
}

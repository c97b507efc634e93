// Written for the build: the operations of 185's IEntityLinkingService whose only bodies stand in pieces of other versions
// (src/EntityLinkingService/EntityLinkingService.cs through ISequoiaSession, src/EntityLinkingService/Service through
// EntryLinkage, H92TRUNK returning default), done here through 045's IEntityLinkingDataProvider as the sibling operations do.
using System;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.EntityLinkingService.EntityLinkingServiceImpl;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        /// Looks up the collection note linked to a Quanebex inventory record and returns the full
        /// note, not just its identifier.
        /// </summary>
        public GetCollectionNoteForQuanebexInventoryResponse GetCollectionNoteForQuanebexInventory(GetCollectionNoteForQuanebexInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to GetCollectionNoteForQuanebexInventory with QuanebexInventoryID: [{0}]", request.EntityIdentifier.EntityId));

            // The provider returns a plain Guid. Guid.Empty means no note is linked and gives an
            // empty response without calling the transportation service.
            var collectionNoteId = m_DataProvider.GetCollectionNoteForQuanebexInventory(request.EntityIdentifier.EntityId);
            if (collectionNoteId == Guid.Empty)
            {
                return new GetCollectionNoteForQuanebexInventoryResponse();
            }

            // The Guid is first made into a sequoia entity of type ICollectionNote so an entity
            // identifier can be derived from it. The note itself is then fetched through the
            // lazily created TransportationServiceClient.
            var collectionNote = TransportationServiceClient.GetCollectionNote(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_DomainEntitiesProvider.CreateSequoiaEntity<ICollectionNote>(collectionNoteId)));
            // If the transportation service returns null, CollectionNote stays null instead of
            // being mapped.
            return new GetCollectionNoteForQuanebexInventoryResponse { CollectionNote = collectionNote != null ? CollectionNoteDtoMapper.ToDto(collectionNote) : null };
        }

        /// <summary>
        /// Unlike the lookup above, a missing link here returns a null response object rather than
        /// an empty one, so callers must check the response itself.
        /// </summary>
        public GetJobHeaderIdentifierRelatedToCollectionNoteResponse GetJobHeaderIdentifierRelatedToCollectionNote(GetJobHeaderIdentifierRelatedToCollectionNoteRequest request)
        {
            var jobHeaderId = m_DataProvider.GetJobHeaderIdentifierRelatedToCollectionNote(request.CollectionNoteIdentifier.EntityId);
            if (jobHeaderId == Guid.Empty)
            {
                return null;
            }

            // The job header Guid is typed as IJobHeader before it is mapped to a DTO.
            return new GetJobHeaderIdentifierRelatedToCollectionNoteResponse { EntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeaderId).ToDto() };
        }

        /// <summary>
        /// Uses the same pattern as GetJobHeaderIdentifierRelatedToCollectionNote, keyed by the
        /// delivery note id; Guid.Empty again gives a null response.
        /// </summary>
        public GetJobHeaderIdentifierRelatedToDeliveryNoteResponse GetJobHeaderIdentifierRelatedToDeliveryNote(GetJobHeaderIdentifierRelatedToDeliveryNoteRequest request)
        {
            var jobHeaderId = m_DataProvider.GetJobHeaderIdentifierRelatedToDeliveryNote(request.DeliveryNoteIdentifier.EntityId);
            if (jobHeaderId == Guid.Empty)
            {
                return null;
            }

            return new GetJobHeaderIdentifierRelatedToDeliveryNoteResponse { EntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeaderId).ToDto() };
        }

        /// <summary>
        /// Returns the shipment related to a delivery note as an IShipment identifier, or null when
        /// the provider gives Guid.Empty.
        /// </summary>
        public GetShipmentIdentifierRelatedToDeliveryNoteResponse GetShipmentIdentifierRelatedToDeliveryNote(GetShipmentIdentifierRelatedToDeliveryNoteRequest request)
        {
            var shipmentId = m_DataProvider.GetShipmentIdentifierRelatedToDeliveryNote(request.DeliveryNoteIdentifier.EntityId);
            if (shipmentId == Guid.Empty)
            {
                return null;
            }

            return new GetShipmentIdentifierRelatedToDeliveryNoteResponse { EntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipmentId).ToDto() };
        }

        /// <summary>
        /// Both DTO identifiers are converted to domain identifiers and handed to a new
        /// ConsignmentSecurityDeclarationLinkingImpl built on the same data provider, which does
        /// the linking.
        /// </summary>
        public LinkConsignmentSecurityDeclarationToShipmentResponse LinkConsignmentSecurityDeclarationToShipment(LinkConsignmentSecurityDeclarationToShipmentRequest request)
        {
            new ConsignmentSecurityDeclarationLinkingImpl(m_DataProvider).LinkConsignmentSecurityDeclarationToShipment(
                request.ConsignmentSecurityDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider), request.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider));
            return new LinkConsignmentSecurityDeclarationToShipmentResponse();
        }

        /// <summary>
        /// Consolidation counterpart of the shipment link above, using the same helper class.
        /// </summary>
        public LinkConsignmentSecurityDeclarationToConsolidationResponse LinkConsignmentSecurityDeclarationToConsolidation(LinkConsignmentSecurityDeclarationToConsolidationRequest request)
        {
            new ConsignmentSecurityDeclarationLinkingImpl(m_DataProvider).LinkConsignmentSecurityDeclarationToConsolidation(
                request.ConsignmentSecurityDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider), request.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider));
            return new LinkConsignmentSecurityDeclarationToConsolidationResponse();
        }

        public UnlinkCollectionNoteFromJobResponse UnlinkCollectionNoteFromJob(UnlinkCollectionNoteFromJobRequest request)
        {
            // The job unlinks pass the note id together with the UserId of the credential that
            // GetCredentialFromOperationContext returns for the current operation context.
            m_DataProvider.UnlinkCollectionNoteFromJob(request.CollectionNoteIdentifier.EntityId, GetCredentialFromOperationContext(OperationContext.Current).UserId);
            return new UnlinkCollectionNoteFromJobResponse();
        }

        public UnlinkDeliveryNoteFromConsolidationResponse UnlinkDeliveryNoteFromConsolidation(UnlinkDeliveryNoteFromConsolidationRequest request)
        {
            // Passes both the delivery note id and the consolidation to unlink from, so the
            // provider is told exactly which link to remove; no user id is passed here.
            m_DataProvider.UnlinkDeliveryNoteFromConsolidation(request.DeliveryNoteIdentifier.EntityId, request.ConsolidationToUnlinkFrom.EntityId);
            return new UnlinkDeliveryNoteFromConsolidationResponse();
        }

        public UnlinkDeliveryNoteFromJobResponse UnlinkDeliveryNoteFromJob(UnlinkDeliveryNoteFromJobRequest request)
        {
            m_DataProvider.UnlinkDeliveryNoteFromJob(request.DeliveryNoteIdentifier.EntityId, GetCredentialFromOperationContext(OperationContext.Current).UserId);
            return new UnlinkDeliveryNoteFromJobResponse();
        }

        public UnlinkDeliveryNoteFromShipmentResponse UnlinkDeliveryNoteFromShipment(UnlinkDeliveryNoteFromShipmentRequest request)
        {
            // Same shape as the consolidation unlink, with the shipment id as the second argument.
            m_DataProvider.UnlinkDeliveryNoteFromShipment(request.DeliveryNoteIdentifier.EntityId, request.ShipmentToUnlinkFrom.EntityId);
            return new UnlinkDeliveryNoteFromShipmentResponse();
        }
    }
}

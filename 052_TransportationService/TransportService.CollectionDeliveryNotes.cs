/*
 * Implements the create, read, update and delete operations for collection notes and delivery
 * notes, with the two kinds handled in parallel, step-for-step identical code. Create and update
 * map the incoming DTO to a domain entity, stamp it with the caller's user id and the current
 * local time, convert it to a data object and pass it to m_DataProvider. After storing, create
 * links the note to its parent and returns the stored note as a DTO. Create, update and delete
 * each publish a pub-sub event once the store call has returned. Delete reads the note and its
 * parent before removing anything, because the unlink and the stored report name depend on them.
 */
using System;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.TransportationService.Model;

namespace CYRETIX.Sequoia.TransportationService
{
	public partial class TransportService : ITransportationService
	{
		public CreateCollectionNoteResponse CreateCollectionNote(CreateCollectionNoteRequest request)
		{
			var logger = Logger;
		    var logMessage = "Received a request to create collection note";
            object[] parameters = {};
            logger.Debug(x => x.Message(logMessage, parameters));

			var collectionNote = CollectionNoteDtoMapper.ToDomain(request.CollectionNote, m_DomainEntitiesProvider);
			// CreatedOn uses DateTime.Now, which is server local time rather than UTC; CreatedBy
			// comes from the credential of the current WCF call, so this method needs a live
			// OperationContext.
			collectionNote.CreatedOn = DateTime.Now;
			collectionNote.CreatedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;

			var collectionNoteData = collectionNote.ToData();
			// The note id used from here on is taken from the provider's returned data, not from
			// the request; a null result ends the call with an empty response, so no link is made,
			// nothing is logged and no event is published.
			collectionNoteData = m_DataProvider.CreateCollectionNote(collectionNoteData);
			var createCollectionNoteResponse = new CreateCollectionNoteResponse();

			if (collectionNoteData == null)
			{
				return createCollectionNoteResponse;
			}

			// Linking must come after the store because the note's identifier is built from the id
			// the store produced; a parent that is not an IEntityIdentifier reaches the link
			// method as null.
			LinkCollectionNoteToParentEntity(
				m_DomainEntitiesProvider.MakeEntityIdentifier<ICollectionNote>(collectionNoteData.CollectionNoteId),
				collectionNote.Parent as IEntityIdentifier);

			var logger1 = Logger;
		    var logMessage1 = "Collection note created with CollectionNoteID: [{0}]";
            object[] parameters1 = {collectionNoteData.CollectionNoteId};
            logger1.Debug(x => x.Message(logMessage1, parameters1));

			const string eventId = "collectionNoteSavedEvent";
			var parentEntity = collectionNote.Parent as IEntityIdentifier;
			// The event carries the parent's identifier (or null), so subscribers learn which
			// parent changed, not which note.
			PublishPubSubEvent(eventId, parentEntity == null ? null : parentEntity.ToDto());

			return new CreateCollectionNoteResponse
			{
				CollectionNote = collectionNoteData.ToDto(m_LookupService, m_DataProvider, CrmServiceClient, m_DomainEntitiesProvider)
			};
		}

		/// <summary>
		/// Follows CreateCollectionNote step for step, using the delivery-note mapper, provider
		/// call, link method and "deliveryNoteSavedEvent".
		/// </summary>
		public CreateDeliveryNoteResponse CreateDeliveryNote(CreateDeliveryNoteRequest request)
		{
			var logger = Logger;
		    var logMessage = "Received a request to create delivery note";
            object[] parameters = {};
            logger.Debug(x => x.Message(logMessage, parameters));

			var deliveryNote = DeliveryNoteDtoMapper.ToDomain(request.DeliveryNote, m_DomainEntitiesProvider);
			deliveryNote.CreatedOn = DateTime.Now;
			deliveryNote.CreatedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;

			var deliveryNoteData = deliveryNote.ToData();
			deliveryNoteData = m_DataProvider.CreateDeliveryNote(deliveryNoteData);
			var createDeliveryNoteResponse = new CreateDeliveryNoteResponse();

			if (deliveryNoteData == null)
			{
				return createDeliveryNoteResponse;
			}

			LinkDeliveryNoteToParentEntity(
				m_DomainEntitiesProvider.MakeEntityIdentifier<IDeliveryNote>(deliveryNoteData.DeliveryNoteId),
				deliveryNote.Parent as IEntityIdentifier);

			var logger1 = Logger;
		    var logMessage1 = "Delivery note created with DeliveryNoteID: [{0}]";
            object[] parameters1 = {deliveryNoteData.DeliveryNoteId};
            logger1.Debug(x => x.Message(logMessage1, parameters1));

			const string eventId = "deliveryNoteSavedEvent";
			var parentEntity = deliveryNote.Parent as IEntityIdentifier;
			PublishPubSubEvent(eventId, parentEntity == null ? null : parentEntity.ToDto());

			return new CreateDeliveryNoteResponse
			{
				DeliveryNote = deliveryNoteData.ToDto(m_LookupService, m_DataProvider, CrmServiceClient, m_DomainEntitiesProvider)
			};
		}

		/// <summary>
		/// Returns a response whose CollectionNote is null when the provider finds no note, instead
		/// of failing; related data for the DTO is resolved through the lookup service, data
		/// provider, CRM client and entity provider.
		/// </summary>
		public GetCollectionNoteResponse GetCollectionNote(GetCollectionNoteRequest request)
		{
			var logger = Logger;
		    var logMessage = "Received a request to get collection note by CollectionNoteID: [{0}]";
            object[] parameters = {request.EntityIdentifier.EntityId};
            logger.Debug(x => x.Message(logMessage, parameters));

			var collectionNoteData = m_DataProvider.GetCollectionNote(request.EntityIdentifier.EntityId);

			return new GetCollectionNoteResponse
			{
				CollectionNote = collectionNoteData != null ? collectionNoteData.ToDto(m_LookupService, m_DataProvider, CrmServiceClient, m_DomainEntitiesProvider) : null
			};
		}

		public GetDeliveryNoteResponse GetDeliveryNote(GetDeliveryNoteRequest request)
		{
			var logger = Logger;
		    var logMessage = "Received a request to get delivery note by DeliveryNoteID: [{0}]";
            object[] parameters = {request.EntityIdentifier.EntityId};
            logger.Debug(x => x.Message(logMessage, parameters));

			var deliveryNoteData = m_DataProvider.GetDeliveryNote(request.EntityIdentifier.EntityId);

			return new GetDeliveryNoteResponse
			{
				DeliveryNote = deliveryNoteData != null ? deliveryNoteData.ToDto(m_LookupService, m_DataProvider, CrmServiceClient, m_DomainEntitiesProvider) : null
			};
		}

		/// <summary>
		/// Unlike create, this sets ModifiedBy and ModifiedOn, makes no link, ignores the
		/// provider's result and returns an empty response; it publishes the same event id as
		/// create, so subscribers cannot tell a new note from an edited one.
		/// </summary>
		public UpdateCollectionNoteResponse UpdateCollectionNote(UpdateCollectionNoteRequest request)
		{
			var logger = Logger;
		    var logMessage = "Received a request to update collection note with CollectionNoteID: [{0}]";
            object[] parameters = {request.CollectionNote.CollectionNoteId};
            logger.Debug(x => x.Message(logMessage, parameters));

			var collectionNote = CollectionNoteDtoMapper.ToDomain(request.CollectionNote, m_DomainEntitiesProvider);
			collectionNote.ModifiedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;
			collectionNote.ModifiedOn = DateTime.Now;

			var collectionNoteData = collectionNote.ToData();

			var logger1 = Logger;
		    var logMessage1 = "Calling DataProvider to update collection note with CollectionNoteID: [{0}]";
            object[] parameters1 = {collectionNoteData.CollectionNoteId};
            logger1.Debug(x => x.Message(logMessage1, parameters1));

			m_DataProvider.UpdateCollectionNote(collectionNoteData);

			const string eventId = "collectionNoteSavedEvent";
			var parentEntity = collectionNote.Parent as IEntityIdentifier;
			PublishPubSubEvent(eventId, parentEntity == null ? null : parentEntity.ToDto());

			return new UpdateCollectionNoteResponse();
		}

		/// <summary>
		/// Follows UpdateCollectionNote step for step for delivery notes, publishing
		/// "deliveryNoteSavedEvent" with the parent identifier.
		/// </summary>
		public UpdateDeliveryNoteResponse UpdateDeliveryNote(UpdateDeliveryNoteRequest request)
		{
			var logger = Logger;
		    var logMessage = "Received a request to update delivery note with DeliveryNoteID: [{0}]";
            object[] parameters = {request.DeliveryNote.DeliveryNoteId};
            logger.Debug(x => x.Message(logMessage, parameters));

			var deliveryNote = DeliveryNoteDtoMapper.ToDomain(request.DeliveryNote, m_DomainEntitiesProvider);
			deliveryNote.ModifiedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;
			deliveryNote.ModifiedOn = DateTime.Now;
			var deliveryNoteData = deliveryNote.ToData();

			var logger1 = Logger;
		    var logMessage1 = "Calling DataProvider to update delivery note with DeliveryNoteID: [{0}]";
            object[] parameters1 = {deliveryNoteData.DeliveryNoteId};
            logger1.Debug(x => x.Message(logMessage1, parameters1));

			m_DataProvider.UpdateDeliveryNote(deliveryNoteData);

			var parentEntity = deliveryNote.Parent as IEntityIdentifier;
			PublishPubSubEvent("deliveryNoteSavedEvent", parentEntity == null ? null : parentEntity.ToDto());

			return new UpdateDeliveryNoteResponse();
		}

		/// <summary>
		/// The parent and the note's data are fetched first because both are needed after the note
		/// has been unlinked and deleted from the store.
		/// </summary>
		public DeleteCollectionNoteResponse DeleteCollectionNote(DeleteCollectionNoteRequest request)
		{
			var entityIdentifier = request.EntityIdentifier.ToDomain(m_DomainEntitiesProvider);
			var parentEntityIdentifier = EntityLinkingService.GetParentAssociatedToCollectionNote(entityIdentifier);
			var collectionNoteData = m_DataProvider.GetCollectionNote(entityIdentifier.Id);
			UnlinkCollectionNoteFromEnity(entityIdentifier, parentEntityIdentifier);
			m_DataProvider.DeleteCollectionNote(request.EntityIdentifier.EntityId);
			// The report name is "Collection Note " plus the trimmed reference with each '/'
			// changed to '_', e.g. reference " CN/12 " gives "Collection Note CN_12"; the note
			// must have been found above for Reference to be read.
			RemoveReportFromDocumentStore(parentEntityIdentifier, string.Format("Collection Note {0}", collectionNoteData.Reference.Trim().Replace('/', '_')));
			// Unlike create and update, the deleted event carries the note's own identifier as
			// received, not its parent's.
			PublishPubSubEvent("collectionNoteDeleted", request.EntityIdentifier);

			return new DeleteCollectionNoteResponse();
		}

		/// <summary>
		/// Follows DeleteCollectionNote step for step: it reads the parent and the note, then
		/// unlinks, deletes, removes the "Delivery Note ..." report and publishes
		/// "deliveryNoteDeleted".
		/// </summary>
		public DeleteDeliveryNoteResponse DeleteDeliveryNote(DeleteDeliveryNoteRequest request)
		{
			var entityIdentifier = request.EntityIdentifier.ToDomain(m_DomainEntitiesProvider);
			var parentEntityIdentifier = EntityLinkingService.GetParentAssociatedToDeliveryNote(entityIdentifier);
			var deliveryNoteData = m_DataProvider.GetDeliveryNote(entityIdentifier.Id);
			UnlinkDeliveryNoteFromEntity(entityIdentifier, parentEntityIdentifier);
			m_DataProvider.DeleteDeliveryNote(request.EntityIdentifier.EntityId);
			RemoveReportFromDocumentStore(parentEntityIdentifier, string.Format("Delivery Note {0}", deliveryNoteData.Reference.Trim().Replace('/', '_')));
			PublishPubSubEvent("deliveryNoteDeleted", request.EntityIdentifier);

			return new DeleteDeliveryNoteResponse();
		}
	}
}

/*
 * These service operations cover air waybill stock deallocation, the catalogue of air waybill
 * texts, and collection and delivery notes. Each operation maps request DTOs to domain objects
 * with m_DomainEntitiesProvider, calls the data provider or a helper, and maps the result back
 * into a response. Saving or deleting an air waybill text publishes an invalidation event for the
 * IAirWaybillTextLookup cache once the data provider call has returned. Deallocation holds
 * m_NextAirWaybillNumberLock, the same lock that is taken when the next air waybill number is
 * handed out. Printing and generating a collection note share one helper and differ only in a
 * flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.ServiceErrorHandling;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.TransportationService.Model;

namespace CYRETIX.Sequoia.TransportationService
{
    /// <summary>
    /// TransportationService service implementation
    /// </summary>
    public partial class TransportService : ITransportationService
    {
        /// <summary>
        /// Deallocates the air waybill including all waybills in the range from stock.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [TrapFault(typeof(TransportationMessages))]
        public DeallocateAirWaybillFromStockResponse DeallocateAirWaybillFromStock(DeallocateAirWaybillFromStockRequest request)
        {
            Logger.Debug(x => x.Message("About to deallocate airwaybill in stock for airwaybillnumber [{0}]", request.AirWaybillNumber));
            var response = new DeallocateAirWaybillFromStockResponse();

            // The parent identifier and the carrier are mapped before the lock is taken, so the
            // locked section holds only the stock lookup and the update.
            var unitDomainEntity = EntityIdentifierDtoMapper.ToDomain(request.Parent, m_DomainEntitiesProvider);
            var defaultAirCarrier = request.AirCarrier.ToDomain(m_DomainEntitiesProvider);

            // lock, so that nextAirWaybillNumberMethod is thread safe and concurrent generated calls will not get the same sequence. 
            lock (m_NextAirWaybillNumberLock)
            {
                // This looks up the stock record to deallocate using the waybill number, the
                // parent Id and the carrier Id.
                IAirWaybillStockData airWaybillStockData = m_DataProvider.GetAirWaybillStockToDeallocate(request.AirWaybillNumber,
                    unitDomainEntity.Id, defaultAirCarrier.Id);
                // Missing stock is not treated as an error. The empty response is returned, and
                // leaving the block releases the lock.
                if (airWaybillStockData == null)
                {
                    Logger.Debug(x => x.Message("AirWaybillStock does not exist for airwaybillnumber [{0}]", request.AirWaybillNumber));
                    return response;
                }

                // The stock record is updated for this number with null passed for the last three
                // arguments; what those nulls mean is decided by the data provider.
                m_DataProvider.UpdateAirWaybillStock(airWaybillStockData.AirWaybillStockId,
                    request.AirWaybillNumber,
                    null,
                    null,
                    null);

                Logger.Debug(x => x.Message("Dataprovider UpdateAirWaybillStock for airwaybillnumber [{0}] called", request.AirWaybillNumber));
            }
            // The response carries no data in either case, so a caller cannot tell from it whether
            // any stock was found.
            return response;
        }

        /// <summary>
        /// Gets a list of airwaybill text from the data source
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [TrapFault(typeof (TransportationMessages))]
        public GetAirWaybillTextListResponse GetAirWaybillTextList(GetAirWaybillTextListRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get airwaybill text list"));
            // A null list from the provider becomes a null list in the response rather than an
            // empty one.
            IList<IAirWaybillTextData> airWaybillTextList = m_DataProvider.GetAirWaybillTextList();
            return new GetAirWaybillTextListResponse
            {
                AirWaybillTextList = airWaybillTextList != null ? airWaybillTextList.Select(x => x.ToDto()).ToList() : null
            };
        }

        /// <summary>
        /// Gets an airwaybill text from the data source with the specified ID
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [TrapFault(typeof(TransportationMessages))]
        public GetAirWaybillTextResponse GetAirWaybillText(GetAirWaybillTextRequest request)
        {
            // Only the Id of the mapped identifier reaches the data provider.
            var airWaybillTextIdentifier = EntityIdentifierDtoMapper.ToDomain(request.EntityIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received a request to get airwaybill text by for ID: [{0}]", airWaybillTextIdentifier.Id));

            IAirWaybillTextData airWaybillTextData = m_DataProvider.GetAirWaybillText(airWaybillTextIdentifier.Id);
            // A missing text yields a response whose AirWaybillText is null, not a fault.
            return new GetAirWaybillTextResponse
            {
                AirWaybillText = airWaybillTextData != null ? airWaybillTextData.ToDto() : null
            };
        }

        /// <summary>
        /// Saves the airwaybill text 
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [TrapFault(typeof(TransportationMessages))]
        public SaveAirWaybillTextResponse SaveAirWaybillText(SaveAirWaybillTextRequest request)
        {
            var airwaybillTextToPersist = AirWaybillTextDtoMapper.ToDomain(request.AirWaybillText, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Processing request to save AirWaybill Text with name [{0}]", airwaybillTextToPersist.Name)));

            // An empty Id means an insert. Any other Id is sent as an update without an existence
            // or name check.
            if (airwaybillTextToPersist.Id == Guid.Empty)
            {
                // insert
                // check for duplicate name
                if (m_DataProvider.GetAirWaybillTextByName(airwaybillTextToPersist.Name) != null)
                {
                    // The duplicate check runs only on insert and happens before anything is
                    // written. For example, adding a new text with the name of an existing one
                    // fails here with InvalidAirWaybillTextNameFault.
                    Logger.Error(x => x.Message("Cannot add airwaybill text with a duplicate name"));
                    throw new FaultException<CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts.InvalidAirWaybillTextNameFault>(
                        new CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts.InvalidAirWaybillTextNameFault
                        {
                            ValidationErrors =
                                {
                                    string.Format("An AirWaybill text with name {0} already exists", airwaybillTextToPersist.Name)
                                }
                        }, "Cannot add airwaybill text with a duplicate name");
                }
                var airwaybillTextData = m_DataProvider.AddAirWaybillText(airwaybillTextToPersist.ToData());
                // The Id returned by the data provider is copied back, so the response DTO
                // identifies the stored row.
                airwaybillTextToPersist.Id = airwaybillTextData.AirWaybillTextId;
            }
            else
            {
                // update
                m_DataProvider.UpdateAirWaybillText(airwaybillTextToPersist.ToData());
            }

            var response = new SaveAirWaybillTextResponse();

            // The response is built from the domain object that was saved, not re-read from
            // storage.
            response.AirWaybillText = AirWaybillTextDtoMapper.ToDto(airwaybillTextToPersist);
            // The lookup cache for air waybill texts is invalidated after every save, whether
            // insert or update, once the provider call has returned.
            PublishPubSubEventToInvalidateLookupCache<IAirWaybillTextLookup>();

            return response;
            
        }

        /// <summary>
        /// Deletes the airwaybill text with the specified ID
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [TrapFault(typeof(TransportationMessages))]
        public DeleteAirWaybillTextResponse DeleteAirWaybillText(DeleteAirWaybillTextRequest request)
        {
            var airWaybillTextIdentifier = EntityIdentifierDtoMapper.ToDomain(request.EntityIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received a request to delete airwaybill text by for ID: [{0}]", airWaybillTextIdentifier.Id));
            // The delete is passed through without checking that the text exists. The cache
            // invalidation below follows once the provider call returns.
            m_DataProvider.DeleteAirWaybillText(airWaybillTextIdentifier.Id);

             PublishPubSubEventToInvalidateLookupCache<IAirWaybillTextLookup>();

            var response = new DeleteAirWaybillTextResponse();

            return response;            
        }

        /// <summary>
        /// Gets a list of Collection and Delivery note summaries associated with a given parent
        /// </summary>
        /// <returns></returns>
        [TrapFault(typeof (TransportationMessages))]
        public GetCollectionDeliveryNotesResponse GetCollectionDeliveryNotes(GetCollectionDeliveryNotesRequest request)
        {
            var parentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ParentIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to get all Collection and Delivery note summaries associated with {0} with ID [{1}]", parentIdentifier.EntityType, parentIdentifier.Id));
            // The summaries come from a CollectionDeliveryNoteSummaryImpl built for this call from
            // the data provider and the domain entities provider.
            var collectionDieliveryNoteList = new CollectionDeliveryNoteSummaryImpl(m_DataProvider, m_DomainEntitiesProvider).GetCollectionDeliveryNoteSummariesAssociatedWithParent(parentIdentifier);
            return new GetCollectionDeliveryNotesResponse
            {
                CollectionDeliveryNoteSummaries = collectionDieliveryNoteList.Select(x => x.ToDto()).ToList()
            };
        }


        /// <summary>
        /// Prints the collection note
        /// </summary>
        /// <returns></returns>
        [TrapFault(typeof (TransportationMessages))]
        public PrintCollectionNoteResponse PrintCollectionNote(PrintCollectionNoteRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to print CollectionNote"));
            var collectionNote = CollectionNoteDtoMapper.ToDomain(request.CollectionNote, m_DomainEntitiesProvider);
            // PrintCollectionNote and GenerateCollectionNote share GeneratePrintCollectionNote.
            // The last argument is false here and true in GenerateCollectionNote, which is the
            // only difference between them.
            GeneratePrintCollectionNote(collectionNote, request.RoleTypeKey, false);
            return new PrintCollectionNoteResponse();
        }

        /// <summary>
        /// Generate the collection note
        /// </summary>
        /// <returns></returns>
        [TrapFault(typeof(TransportationMessages))]
        public GenerateCollectionNoteResponse GenerateCollectionNote(GenerateCollectionNoteRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to generate CollectionNote"));
            var collectionNote = CollectionNoteDtoMapper.ToDomain(request.CollectionNote, m_DomainEntitiesProvider);
            GeneratePrintCollectionNote(collectionNote, request.RoleTypeKey, true);
            return new GenerateCollectionNoteResponse();
        }
    }
}

/*
 * These transport service operations cover air waybills, the building of collection and delivery
 * notes, collection and delivery note address lookups, and IATA other charge code maintenance.
 * SaveAirWaybill stamps the audit fields, validates the header, and then creates or updates it
 * through the data provider. A newly created waybill is linked to its shipment or consolidation
 * parent through LinkAirWaybillToParentEntity. DeleteAirWaybill unlinks the waybill, deletes it
 * and then publishes an event, in that order. The maintenance operations build a new
 * IataOtherChargeCodeMaintenanceImpl for each call and, after a create or update, invalidate the
 * matching lookup cache.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter;
using CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Interfaces;
using CYRETIX.Sequoia.TransportationService.DeliveryNoteDefaulter.Interfaces;
using CYRETIX.Sequoia.TransportationService.IataOtherChargeCodeImpl;
using CYRETIX.Sequoia.TransportationService.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;

namespace CYRETIX.Sequoia.TransportationService
{
    public partial class TransportService : ITransportationService
    {
        // DeleteCollectionNote: another version; the copy that builds is in TransportService.CollectionDeliveryNotes.cs.

        // DeleteDeliveryNote: another version; the copy that builds is in TransportService.CollectionDeliveryNotes.cs.

        private void RemoveReportFromDocumentStore(IEntityIdentifier parentIdentifier, string reportName)
        {
            // Metadata is fetched for this single parent, and every document whose name matches
            // reportName is deleted, not just the first match.
            foreach (var document in DocumentStoreServiceClient.GetDocumentMetaData(new List<IEntityIdentifier> { parentIdentifier }))
            {
                // Names are compared with the invariant culture, ignoring case, so "AWB Report"
                // matches "awb report".
                if (document.Name.Equals(reportName, StringComparison.InvariantCultureIgnoreCase))
                {
                    Logger.Debug(x => x.Message(string.Format("Invoking Document Store service to delete report: {0} associated with parent [{1}] ID: [{2}]",
                        reportName,
                        parentIdentifier.EntityType,
                        parentIdentifier.Id)));
                    // The metadata item is cast to ISequoiaEntity to derive the identifier that
                    // the delete call needs.
                    DocumentStoreServiceClient.DeleteDocument(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity((ISequoiaEntity)document), true, false);
                }
            }
        }

        // SaveAirWaybill: another version; the copy that builds is below (merged from TransportService.2.cs).

        private void LinkAirWaybillToParentEntity(IEntityIdentifier airWaybillIdentifier, IEntityIdentifier parent)
        {
            // The parent type is matched by its interface name as a string. Any other type throws
            // ArgumentOutOfRangeException naming the parent parameter.
            switch (parent.EntityType)
            {
                case "IShipment":
                    EntityLinkingService.LinkAirWaybillToShipment(airWaybillIdentifier, parent);
                    break;
                case "IConsolidation":
                    EntityLinkingService.LinkAirWaybillToConsolidation(airWaybillIdentifier, parent);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("parent");
            }
        }

        // GetAirWaybill: another version; the copy that builds is below (merged from TransportService.2.cs).

        private CYRETIX.Sequoia.Common.Domain.Enum.AirWaybillType GetAirWaybillTypeEnum(int airWaybillType)
        {
            // This maps the integer type from a request: 0 gives Master, 1 gives House and 2 gives
            // MasterHouse. Any other value, such as 5 or -1, falls back to Master rather than
            // failing.
            switch (airWaybillType)
            {
                case 0: return CYRETIX.Sequoia.Common.Domain.Enum.AirWaybillType.Master;
                case 1: return CYRETIX.Sequoia.Common.Domain.Enum.AirWaybillType.House;
                case 2: return CYRETIX.Sequoia.Common.Domain.Enum.AirWaybillType.MasterHouse;
                default: return CYRETIX.Sequoia.Common.Domain.Enum.AirWaybillType.Master;
            }
        }

        // DeleteAirWaybill: another version; the copy that builds is below (merged from TransportService.2.cs).

        // GetIataOtherChargeCodeMaintenance: another version; the copy that builds is below (merged from TransportService.2.cs).

        // merged from TransportService.2.cs
        public GetCollectionDeliveryNoteAddressSummariesResponse GetCollectionDeliveryNoteAddressSummaries(
           
            GetCollectionDeliveryNoteAddressSummariesRequest request)
        {
            Logger.Info(x => x.Message("Received request to get collection delivery note address summaries"));

            // The query DTO is converted into the domain query, and the data provider does the
            // filtering. Each result is then mapped one by one into the response list.
            var collectionDeliveryNoteAddressSummaryList =
                m_DataProvider.GetCollectionDeliveryNoteAddressSummaries(request.SequoiaQuery.ToDomain());

            var response = new GetCollectionDeliveryNoteAddressSummariesResponse();
            
            foreach (var data in collectionDeliveryNoteAddressSummaryList)
            {
                response.CollectionDeliveryNoteAddressSummaryList.Add(data.ToDto());
            }

            // The logged count is taken from the response list after the mapping is done.
            Logger.Info(x => x.Message("Returning [{0}] matching collection delivery note address summaries", response.CollectionDeliveryNoteAddressSummaryList.Count));

            return response;
        }

        public GetCollectionDeliveryNoteAddressesResponse GetCollectionDeliveryNoteAddresses(GetCollectionDeliveryNoteAddressesRequest request)
        {
            var response = new GetCollectionDeliveryNoteAddressesResponse();

            // A null identifier returns an empty response early, without querying the data
            // provider.
            if (request.EntityIdentifier == null)
            {
                Logger.Info(x => x.Message("GetCollectionDeliveryNoteAddresses was called with null EntityIdentifier"));
                return response;
            }

            Logger.Info(x => x.Message("Received request to get collection delivery note addresses - for entity type [{0}]", request.EntityIdentifier.EntityType));

            // Addresses are fetched by EntityId alone, and the entity type is used only in the log
            // line above.
            var addresses = m_DataProvider.GetCollectionDeliveryNoteAddresses(request.EntityIdentifier.EntityId);
            
            foreach (var address in addresses)
            {
                // Each address is mapped with m_LookupService passed to ToDto.
                response.CollectionDeliveryNoteAddresses.Add(address.ToDto(m_LookupService));
            }

            return response;
        }

        public BuildCollectionNoteResponse BuildCollectionNote(BuildCollectionNoteRequest request)
        {
            var entityIdentifier = request.EntityIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Received a request to BuildCollectionNote. Invoking Create method on CollectionNoteProvider with EntityID: [{0}]", entityIdentifier.Id));

            // The provider builds the note from the entity and may return null. In that case no
            // reference is requested, and the response carries a null note.
            ICollectionNote collectionNote = m_CollectionNoteProvider.Create(entityIdentifier);

            if (collectionNote != null)
            {
                // A reference is taken from the data provider only for a note that was built, so
                // the client receives the note with its reference already filled in.
                collectionNote.Reference = m_DataProvider.GetNextCollectionNoteReference();
            }
            
            return new BuildCollectionNoteResponse
                       {
                           CollectionNote =
                               collectionNote != null ? collectionNote.ToDto() : null
                       };
        }

        public BuildDeliveryNoteResponse BuildDeliveryNote(BuildDeliveryNoteRequest request)
        {
            var entityIdentifier = request.EntityIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Received a request to BuildDeliveryNote. Invoking Create method on DeliveryNoteProvider with EntityID: [{0}]", entityIdentifier.Id));

            // This mirrors BuildCollectionNote but uses the delivery note provider and the
            // delivery note reference sequence.
            IDeliveryNote collectionNote = m_DeliveryNoteProvider.Create(entityIdentifier);

            if (collectionNote != null)
            {
                collectionNote.Reference = m_DataProvider.GetNextDeliveryNoteReference();
            }
            
            return new BuildDeliveryNoteResponse
                       {
                           DeliveryNote =
                               collectionNote != null ? collectionNote.ToDto() : null
                       };
        }

        public SaveAirWaybillResponse SaveAirWaybill(SaveAirWaybillRequest request)
        {

            var airWaybillHeader = request.AirWaybillHeader.ToDomain(m_DomainEntitiesProvider);
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            // Creation stamps are set only when the header has none, so an update keeps its
            // original creator and time. Modification stamps are set on every save, including the
            // first.
            if (airWaybillHeader.CreatedBy == System.Guid.Empty)
            {
                airWaybillHeader.CreatedBy = credential.UserId;
                airWaybillHeader.CreatedOn = System.DateTime.Now;
            }
            airWaybillHeader.ModifiedBy = credential.UserId;
            airWaybillHeader.ModifiedOn = System.DateTime.Now;

            // Validation runs after the stamping, so the stamped audit fields are validated too,
            // and it runs before any data provider call.
            ValidateMethods.Validate<IAirWaybillHeader, AirWaybillValidationFault>(airWaybillHeader, ValidationType.Commit, "Save AirWaybill Validation");

            IAirWaybillData response = null;

            // A header with an Id is looked up. An Id that is not found falls through to the add
            // path, just like an empty Id.
            if(airWaybillHeader.Id != System.Guid.Empty)
            {
                response = m_DataProvider.GetAirWaybill(airWaybillHeader.Id);
            }

            // add 
            if(response == null)
            {
                // On an add, both the link and the response use the data returned by the create
                // call, not the request header.
                var newAirWayBillData = m_DataProvider.CreateAirWaybill(airWaybillHeader.ToData(m_LookupService));

                // Parent is converted with an as-cast, so a parent that is not an entity
                // identifier reaches LinkAirWaybillToParentEntity as null.
                LinkAirWaybillToParentEntity(m_DomainEntitiesProvider.MakeEntityIdentifier<IAirWaybillHeader>(newAirWayBillData.AirWaybillId), airWaybillHeader.Parent as IEntityIdentifier);

                return new SaveAirWaybillResponse
                           {
                               AirWaybillHeader = newAirWayBillData.ToDto(m_LookupService)
                           };
            }
            else
            {
                // update
                m_DataProvider.UpdateAirWaybill(airWaybillHeader.ToData(m_LookupService));

                // After an update, the response is mapped from the incoming header with its new
                // stamps, not read back from storage.
                return new SaveAirWaybillResponse
                           {
                               AirWaybillHeader = airWaybillHeader.ToDto()
                           };
            }
        }

        public GetAirWaybillResponse GetAirWaybill(GetAirWaybillRequest request)
        {

            var identifier = request.EntityIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(
                x => x.Message("Received a request to Get AirWaybill with EntityType [{0}], and AirWaybillType: [{1}]", identifier.EntityType,
                        request.AirWaybillType));


            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);

            // The numeric type from the request is mapped through GetAirWaybillTypeEnum, and the
            // caller's user Id is passed along with the identifier.
            var airWayBill = m_AirWaybillProvider.GetAirWaybill(identifier, credential.UserId, GetAirWaybillTypeEnum(request.AirWaybillType));

            // When no waybill is found, the response is empty rather than a fault.
            if (airWayBill == null)
            {
                return new GetAirWaybillResponse();
            }

            return new GetAirWaybillResponse
                       {
                           AirWaybillHeader = airWayBill.ToDto()
                       };

        }

        public DeleteAirWaybillResponse DeleteAirWaybill(DeleteAirwaybillRequest request)
        {

            var entityIdentifier = request.EntityIdentifier.ToDomain(m_DomainEntitiesProvider);

            // Links are removed before the row is deleted, and the event is published last,
            // carrying the identifier DTO from the request.
            UnlinkAirWaybillFromEntity(entityIdentifier);

            m_DataProvider.DeleteAirWaybill(entityIdentifier.Id);

            PublishPubSubEvent("airWaybillDeleted", request.EntityIdentifier);

            return new DeleteAirWaybillResponse();

        }

        public GetIataOtherChargeCodeMaintenanceResponse GetIataOtherChargeCodeMaintenance(GetIataOtherChargeCodeMaintenanceRequest request)
        {

            Logger.Debug(x => x.Message("Processing request to get IATA Other Charge Code maintenance records"));

            // A new IataOtherChargeCodeMaintenanceImpl is built for each request from the data
            // provider, the lookup service and the domain entities provider, so no instance is
            // shared between calls.
            var iataOtherChargeCodeMaintenanceImpl =
                new IataOtherChargeCodeMaintenanceImpl(m_DataProvider, m_LookupService,
                                                       m_DomainEntitiesProvider);

            return new GetIataOtherChargeCodeMaintenanceResponse
                       {
                           IataOtherChargeCodeMaintenanceList =
                               iataOtherChargeCodeMaintenanceImpl.GetOtherChargeCodeMaintenance(
                                   request.SequoiaQuery.ToDomain())
                       };

        }

        public CreateIataOtherChargeCodeMaintenanceResponse CreateIataOtherChargeCodeMaintenance(CreateIataOtherChargeCodeMaintenanceRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to create a new IATA Other Charge Code maintenance record"));

            var dto =
                new IataOtherChargeCodeMaintenanceImpl(m_DataProvider, m_LookupService,
                                                       m_DomainEntitiesProvider).
                    CreateIataOtherChargeCodeMaintenance(request.IataOtherChargeCodeMaintenance.ToDomain(m_DomainEntitiesProvider));

            // The lookup cache is invalidated only after the create call returns, so a create that
            // throws publishes nothing.
            PublishPubSubEventToInvalidateLookupCache<IIataOtherChargeCodeMaintenanceLookup>();

            return new CreateIataOtherChargeCodeMaintenanceResponse{ IataOtherChargeCodeMaintenance = dto };
            
        }

        public UpdateIataOtherChargeCodeMaintenanceResponse UpdateIataOtherChargeCodeMaintenance(UpdateIataOtherChargeCodeMaintenanceRequest request)
        {

            Logger.Debug(
                x =>
                x.Message(
                    "Processing request to update IATA Other Charge Code maintenance record with ID [{0}]",
                    request.IataOtherChargeCodeMaintenance.IataOtherChargeCodeMaintenanceId));

            new IataOtherChargeCodeMaintenanceImpl(m_DataProvider, m_LookupService, m_DomainEntitiesProvider)
                .UpdateIataOtherChargeCodeMaintenance(
                request.IataOtherChargeCodeMaintenance.ToDomain(m_DomainEntitiesProvider));

            // This follows the same order as create: the update runs first and the lookup cache is
            // invalidated afterwards. The response carries no data.
            PublishPubSubEventToInvalidateLookupCache<IIataOtherChargeCodeMaintenanceLookup>();

            return new UpdateIataOtherChargeCodeMaintenanceResponse();
            
        }
    }
}

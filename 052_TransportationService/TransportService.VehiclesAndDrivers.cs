/*
 * Handles air waybill stock counting, delivery note printing and generation, vehicle registration
 * reads, saves and deletes, and driver identification types. Requests are mapped to domain objects
 * through the DTO mappers and m_DomainEntitiesProvider. The work is then passed to m_DataProvider,
 * GeneratePrintDeliveryNote or SaveVehicleRegistrationImpl. Data objects are copied back into DTOs
 * with ValueInjecter's InjectFrom, which copies properties whose names and types match. The stock
 * count is read under m_NextAirWaybillNumberLock, the lock object that allocation also takes.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using System.ServiceModel;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService
{
    public partial class TransportService : ITransportationService
    {
        /// <summary>
        /// TransactionScopeRequired is false, so this operation does not require an ambient WCF
        /// transaction for the count.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetNumberOfAirWaybillsInStockResponse GetNumberOfAirWaybillsInStock(GetNumberOfAirWaybillsInStockRequest request)
        {
            IAirCarrierLookup airCarrierLookup = AirCarrierLookupDtoMapper.ToDomain(request.AirCarrierLookup, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("About to get number of unused airwaybills in stock for aircarrier", new object[] { airCarrierLookup.Code }));
            var response = new GetNumberOfAirWaybillsInStockResponse();
            // The count is taken under m_NextAirWaybillNumberLock, the same object that
            // AllocateAirWaybillInStock locks around its stock read and update.
            lock (m_NextAirWaybillNumberLock)
            {
                response.NumberOfAirWaybillsInStock = m_DataProvider.GetNumberOfAirWaybillsInStock(airCarrierLookup.Id);
            }
            return response;
        }

        // AllocateAirWaybillInStock: another version; the copy that builds is in TransportService.ShippingDocuments.cs.

        // DeallocateAirWaybillFromStock: another version; the copy that builds is in TransportService.AirWaybillTexts.cs.

        // GetAirWaybillTextList: another version; the copy that builds is in TransportService.AirWaybillTexts.cs.

        // GetAirWaybillText: another version; the copy that builds is in TransportService.AirWaybillTexts.cs.

        // SaveAirWaybillText: another version; the copy that builds is in TransportService.AirWaybillTexts.cs.

        // DeleteAirWaybillText: another version; the copy that builds is in TransportService.AirWaybillTexts.cs.

        // GetCollectionDeliveryNotes: another version; the copy that builds is in TransportService.AirWaybillTexts.cs.

        // PrintCollectionNote: another version; the copy that builds is in TransportService.AirWaybillTexts.cs.

        // GenerateCollectionNote: another version; the copy that builds is in TransportService.AirWaybillTexts.cs.

		#region Service Methods

		public PrintDeliveryNoteResponse PrintDeliveryNote(PrintDeliveryNoteRequest request)
		{
            Logger.Debug(x => x.Message("Processing request to generate DeliveryNote"));

		    IDeliveryNote note = DeliveryNoteDtoMapper.ToDomain(request.DeliveryNote, m_DomainEntitiesProvider);
		    // The false flag is the only difference from GenerateDeliveryNote, and RoleTypeKey is
		    // passed through to the helper unchanged.
		    GeneratePrintDeliveryNote(note, request.RoleTypeKey, false);
			return new PrintDeliveryNoteResponse();
		}

		public GenerateDeliveryNoteResponse GenerateDeliveryNote(GenerateDeliveryNoteRequest request)
		{
            Logger.Debug(x => x.Message("Processing request to generate DeliveryNote"));

		    IDeliveryNote note = DeliveryNoteDtoMapper.ToDomain(request.DeliveryNote, m_DomainEntitiesProvider);
            // This is the same path as PrintDeliveryNote except that true is passed, and the
            // response is empty.
            GeneratePrintDeliveryNote(note, request.RoleTypeKey, true);
			return new GenerateDeliveryNoteResponse();
		}

		public GetVehicleRegistrationsResponse GetVehicleRegistrations(GetVehicleRegistrationsRequest request)
		{
            Logger.Debug(x=>x.Message("Processing request to retrieve all vehicle registrations"));
			// Only active registrations are requested. Each one is copied into a new DTO, so an
			// empty result still yields an empty, non-null list.
			var vehicleRegistrationDatas = m_DataProvider.GetActiveVehicleRegistrations();
			var response=new GetVehicleRegistrationsResponse()
							 {
								 VehicleRegistrations = new List<VehicleRegistrationDto>()
							 };

			foreach (var each in vehicleRegistrationDatas)
			{
				var vehicleRegDto = new VehicleRegistrationDto();
				// InjectFrom fills the DTO from the data object's properties with matching names
				// and types.
				vehicleRegDto.InjectFrom(each);
				response.VehicleRegistrations.Add(vehicleRegDto);
			}

            Logger.Debug(x => x.Message(string.Format("About to return [{0}] vehicle registrations", response.VehicleRegistrations.Count)));

			return response;
		}

		public GetVehicleRegistrationResponse GetVehicleRegistration(GetVehicleRegistrationRequest request)
		{
			Logger.Debug(x => x.Message(string.Format("About retrieve vehicle registration with ID [{0}]", request.VehicleRegistrationIdentifier.EntityId)));

            var foundVehicleRegistration = m_DataProvider.GetVehicleRegistration(request.VehicleRegistrationIdentifier.EntityId);
            var vehicleRegistrationDto = new VehicleRegistrationDto();
			
            // A registration that is missing or inactive leaves the DTO untouched.
            if (foundVehicleRegistration != null && foundVehicleRegistration.IsActive)
                vehicleRegistrationDto.InjectFrom(foundVehicleRegistration);

			// An untouched DTO keeps its default VehicleRegistrationId, so this check turns both
			// missing and inactive registrations into a null VehicleRegistration.
			return new GetVehicleRegistrationResponse()
			{
                VehicleRegistration = vehicleRegistrationDto.VehicleRegistrationId == Guid.Empty ? null : vehicleRegistrationDto
			};
		}

		public SaveVehicleRegistrationResponse SaveVehicleRegistration(SaveVehicleRegistrationRequest request)
		{
			var vehicleRegistration = VehicleRegistrationDtoMapper.ToDomain(request.VehicleRegistrationToSave,m_DomainEntitiesProvider);

			// When the mapped registration's Id is Guid.Empty, the caller's user id from the
			// operation context is passed as creator. Otherwise Guid.Empty is passed.
			Guid createdById = vehicleRegistration.Id == Guid.Empty?
				GetCredentialFromOperationContext(OperationContext.Current).UserId : Guid.Empty ;

			SaveVehicleRegistrationImpl doTask = new SaveVehicleRegistrationImpl(m_DataProvider);

			// The object returned by SaveVehicleRegistration, not the mapped input, is the one
			// copied into the response DTO.
			var savedVehicleRegistration = doTask.SaveVehicleRegistration(vehicleRegistration,createdById);

			var savedVehicleRegistrationDto = new VehicleRegistrationDto();
			savedVehicleRegistrationDto.InjectFrom(savedVehicleRegistration);

			return new SaveVehicleRegistrationResponse()
			{
				SavedVehicleRegistration = savedVehicleRegistrationDto
			};
		}
        
		public DeleteVehicleRegistrationResponse DeleteVehicleRegistration(DeleteVehicleRegistrationRequest request)
		{
            Logger.Debug(string.Format("About to delete vehicle registration with ID [{0}]", 
                                        request.VehicleRegistrationIdentifier.EntityId));
            
            // The id is passed straight to the data provider, with no existence or active check
            // here.
            m_DataProvider.DeleteVehicleRegistration(request.VehicleRegistrationIdentifier.EntityId);
		    return new DeleteVehicleRegistrationResponse();
		}

        public GetDriverIdentificationTypesResponse GetDriverIdentificationTypes(GetDriverIdentificationTypesRequest request)
        {
            Logger.Debug("Received a request to Get Driver Identification Types, calling DataProvider to get driver identification types");
            IList<string> items = m_DataProvider.GetDriverIdentificationTypes();
            // A null list from the data provider yields a response with IdentificationTypes left
            // at its default. Otherwise the list is returned as is.
            return items == null ? new GetDriverIdentificationTypesResponse() : new GetDriverIdentificationTypesResponse { IdentificationTypes = items };
        }
		#endregion
    }
}

/*
 * Declares the client-side contract for transportation work and extends IServiceClient. It covers
 * drivers, collection and delivery notes, air waybills with their stock, texts, barcode labels and
 * FWB messages, consignment security declarations, ocean documents, and vehicle registrations.
 * Many calls take an IEntityIdentifier for the record, or for its parent when the record belongs
 * to something else. Print and Generate methods come in pairs with matching arguments, and both
 * return void, so no document comes back through this interface.
 */
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.TransportationService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts;

namespace CYRETIX.Sequoia.Server.Client.TransportationService
{
    /// <summary>
    /// Because it inherits IServiceClient, any implementation must also supply that interface's
    /// members.
    /// </summary>
    public interface ITransportationServiceClient : IServiceClient
    {
        /// <summary>
        /// Add and Update return an IDriverDetail, while DeactivateDriver returns nothing;
        /// deactivation is the only driver removal declared here.
        /// </summary>
        IDriverDetail AddDriver(IDriverDetail driver);
        void DeactivateDriver(IDriverDetail driver);
        IDriverDetail UpdateDriver(IDriverDetail driver);
        IDriverDetail GetDriver(IEntityIdentifier identifier);
        /// <summary>
        /// Both list calls return IDriverDetailSummary rather than full details; a full
        /// IDriverDetail comes from GetDriver with an identifier.
        /// </summary>
        IList<IDriverDetailSummary> GetDrivers();
        IList<IDriverDetailSummary> GetDriversByName(string driverName);

        /// <summary>
        /// The Create methods return the note, but the Update methods are void, so an update hands
        /// nothing back.
        /// </summary>
        ICollectionNote CreateCollectionNote(ICollectionNote collectionNote);
        IDeliveryNote CreateDeliveryNote(IDeliveryNote deliveryNote);
        ICollectionNote GetCollectionNote(IEntityIdentifier identifier);
        IDeliveryNote GetDeliveryNote(IEntityIdentifier identifier);
        void UpdateCollectionNote(ICollectionNote collectionNote);
        void UpdateDeliveryNote(IDeliveryNote deliveryNote);
        void DeleteCollectionNote(IEntityIdentifier identifier);
        void DeleteDeliveryNote(IEntityIdentifier identifier);
        /// <summary>
        /// Summaries are filtered by an ISequoiaQuery, while GetCollectionDeliveryNoteAddresses
        /// returns the full addresses for a single identifier.
        /// </summary>
        IList<ICollectionDeliveryNoteAddressSummary> GetCollectionDeliveryNoteAddressSummaries(ISequoiaQuery sequoiaQuery);
        IList<ICollectionDeliveryNoteAddress> GetCollectionDeliveryNoteAddresses(IEntityIdentifier identifier);

        /// <summary>
        /// These produce a note from an identifier alone, whereas the Create methods need a whole
        /// note object.
        /// </summary>
        ICollectionNote BuildCollectionNote(IEntityIdentifier entityIdentifier);
        IDeliveryNote BuildDeliveryNote(IEntityIdentifier entityIdentifier);

        /// <summary>
        /// A single save method handles air waybill headers. The three getters differ only in
        /// master, house or master-house, and all return IAirWaybillHeader.
        /// </summary>
        IAirWaybillHeader SaveAirWaybill(IAirWaybillHeader awbHeader);
        void DeleteAirWaybill(IEntityIdentifier entityIdentifier);
        IAirWaybillHeader GetMasterAirWaybill(IEntityIdentifier entityIdentifier);
        IAirWaybillHeader GetHouseAirWaybill(IEntityIdentifier entityIdentifier);
        IAirWaybillHeader GetMasterHouseAirWaybill(IEntityIdentifier entityIdentifier);

        /// <summary>
        /// The maintenance list is query-filtered, but GetIataOtherChargeCodeSummaries takes no
        /// filter at all.
        /// </summary>
        IList<IIataOtherChargeCodeMaintenance> GetIataOtherChargeCodeMaintenance(ISequoiaQuery sequoiaQuery);
        IIataOtherChargeCodeMaintenance CreateIataOtherChargeCodeMaintenance(IIataOtherChargeCodeMaintenance iataOtherChargeCodeMaintenance);
        void UpdateIataOtherChargeCodeMaintenance(IIataOtherChargeCodeMaintenance iataOtherChargeCodeMaintenance);
        void DeleteIataOtherChargeCodeMaintenance(IEntityIdentifier entityIdentifier);
        IList<IIataOtherChargeCodeSummary> GetIataOtherChargeCodeSummaries();

        /// <summary>
        /// Both take an IAirWaybillIdentifier, which is a different type from the IEntityIdentifier
        /// used by the air waybill getters.
        /// </summary>
        void PrintAirWaybill(IAirWaybillIdentifier airWaybillIdentifier);
        void GenerateAirWaybill(IAirWaybillIdentifier airWaybillIdentifier);

		IAirWaybillTerms GetAirWaybillTerms();

        IBarcodeLabel SaveBarcodeLabel(IBarcodeLabel barcodeLabelToSave);
        /// <summary>
        /// Retrieval is by parent identifier plus an isMaster flag, and it returns
        /// IRetrievedBarCodeLabelDetails rather than the IBarcodeLabel that was saved.
        /// </summary>
        IRetrievedBarCodeLabelDetails GetBarcodeLabel(IEntityIdentifier parentIdentifier, bool isMaster);
        /// <summary>
        /// Deleting needs both the label's own identifier and its parent's.
        /// </summary>
        void DeleteBarcodeLabel(IEntityIdentifier barcodeIdentifier, IEntityIdentifier parentIdentifier);

        /// <summary>
        /// SendFwbMessage takes the whole header, whereas UpdateFwbStatus sets a status lookup
        /// value against just an identifier.
        /// </summary>
        void SendFwbMessage(IAirWaybillHeader airWaybill);
        void UpdateFwbStatus(IEntityIdentifier airWaybillIdentifier, IFwbStatusLookup fwbStatus);
        void SaveFreightStatusUpdate(IFreightStatusUpdateMessage freightStatusUpdateMessage);

        /// <summary>
        /// Security declarations are fetched, printed and generated by parent identifier, and
        /// deleting one needs both its own identifier and the parent's.
        /// </summary>
        IConsignmentSecurityDeclaration SaveConsignmentSecurityDeclaration(IConsignmentSecurityDeclaration consignmentSecurityDeclaration);
        IConsignmentSecurityDeclaration GetConsignmentSecurityDeclaration(IEntityIdentifier parentIdentifier);
        void DeleteConsignmentSecurityDeclaration(IEntityIdentifier consignmentSecurityDeclaration, IEntityIdentifier parentIdentifier);
        /// <summary>
        /// Configuration is looked up per site identifier, and the same holds for the ocean,
        /// collection note and delivery note configurations further down.
        /// </summary>
        IConsignmentSecurityDeclarationConfiguration GetConsignmentSecurityDeclarationConfiguration(IEntityIdentifier siteIdentifier);
        void PrintConsignmentSecurityDeclaration(IEntityIdentifier parentIdentifier);
        void GenerateConsignmentSecurityDeclaration(IEntityIdentifier parentIdentifier);
        IFreightStatusUpdate GetFreightStatusUpdate(IEntityIdentifier parentIdentifier);

		IEnterpriseAirWaybillConfiguration GetEnterpriseAirWaybillConfiguration ();

        /// <summary>
        /// Each of the three ocean document getters works from a parent identifier. There is one
        /// save method for all of them, and it returns void.
        /// </summary>
        IOceanDocument GetShipmentMasterOceanDocument(IEntityIdentifier parent);
        IOceanDocument GetShipmentHouseOceanDocument(IEntityIdentifier parent);
        IOceanDocument GetConsolidationOceanDocument(IEntityIdentifier parent);
        void SaveOceanDocument(IOceanDocument oceanDocument);
        void DeleteOceanDocument(IEntityIdentifier documentIdentifier, IEntityIdentifier parentIdentifier);
        /// <summary>
        /// Each print/generate pair takes the parent identifier plus an OceanDocumentType to choose
        /// the document kind.
        /// </summary>
        void PrintBillOfLadingInstructions(IEntityIdentifier parentIdentifier, OceanDocumentType documentType);
        void GenerateBillOfLadingInstructions(IEntityIdentifier parentIdentifier, OceanDocumentType documentType);
        void PrintHouseBillOfLading(IEntityIdentifier parentIdentifier, OceanDocumentType documentType);
        void GenerateHouseBillOfLading(IEntityIdentifier parentIdentifier, OceanDocumentType documentType);
        void PrintStandardShippingNote(IEntityIdentifier parentIdentifier, OceanDocumentType documentType);
        void GenerateStandardShippingNote(IEntityIdentifier parentIdentifier, OceanDocumentType documentType);
        IOceanDocumentationConfiguration GetOceanDocumentationConfiguration(IEntityIdentifier siteIdentifier);

        ICollectionNoteConfiguration GetCollectionNoteConfiguration(IEntityIdentifier siteId);
        IDeliveryNoteConfiguration GetDeliveryNoteConfiguration(IEntityIdentifier siteId);

        /// <summary>
        /// Trading conditions come back as plain text, keyed by a TradingConditionsType value.
        /// </summary>
        string GetConfiguredTradingConditions(TradingConditionsType tradingConditionsTypeCode);

        /// <summary>
        /// Stock is listed by a raw long stockRecordKey rather than an entity identifier, and
        /// several stock entries can be deleted in one call.
        /// </summary>
        void CreateAirWaybillBatch(IAirWaybillBatch airWaybillBatch);
        IList<IAirWaybillStockListItem> GetAirWaybillStockList(long stockRecordKey);
        void DeleteAirWaybillStock(IList<IEntityIdentifier> airWaybillStockIdentifiers);

        /// <summary>
        /// Stock numbers are tracked per carrier lookup: the next number comes back as a string and
        /// the remaining count as an int. Allocate and Deallocate each take that string together
        /// with the parent and the carrier.
        /// </summary>
        string GetNextAirWaybillNumberFromStock(IAirCarrierLookup carrierLookup);
        int GetNumberOfAirWaybillsInStock(IAirCarrierLookup carrierLookup);
        void AllocateAirWaybillInStock(string airWaybillNumber, IEntityIdentifier parent, IAirCarrierLookup airCarrierLookup);
        void DeallocateAirWaybillFromStock(string airWaybillNumber, IEntityIdentifier parent, IAirCarrierLookup airCarrierLookup);

        IList<IAirWaybillText> GetAirWaybillTextList();
        IAirWaybillText GetAirWaybillText(IEntityIdentifier airWaybillTextIdentifier);
        IAirWaybillText SaveAirWaybillText(IAirWaybillText airWaybillText);
        void DeleteAirWaybillText(IEntityIdentifier airWaybillTextIdentifier);

        IList<ICollectionDeliveryNoteSummary> GetCollectionDeliveryNotes(IEntityIdentifier parentIdentifier);

        /// <summary>
        /// Collection and delivery note output takes a string roleTypeKey alongside the note object
        /// itself.
        /// </summary>
        void PrintCollectionNote(ICollectionNote collectionNote, string roleTypeKey);
        void GenerateCollectionNote(ICollectionNote collectionNote, string roleTypeKey);
        void PrintDeliveryNote(IDeliveryNote deliveryNote, string roleTypeKey);
        void GenerateDeliveryNote(IDeliveryNote deliveryNote, string roleTypeKey);

        /// <summary>
        /// Vehicle registrations offer list, get by identifier, save (which returns the record) and
        /// delete.
        /// </summary>
        IList<IVehicleRegistration> GetVehicleRegistrations();
        IVehicleRegistration GetVehicleRegistration(IEntityIdentifier vehicleRegistrationIdentifier);
        IVehicleRegistration SaveVehicleRegistration(IVehicleRegistration vehicleRegistration);
        void DeleteVehicleRegistration(IEntityIdentifier vehicleRegistrationIdentifier);

        /// <summary>
        /// Identification types are returned as plain strings rather than lookup objects.
        /// </summary>
        IList<string> GetDriverIdentificationTypes();
    }
}

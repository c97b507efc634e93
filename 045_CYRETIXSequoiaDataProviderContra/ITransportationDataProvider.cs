using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Transportation Data Provider Services.
    /// </summary>
    public interface ITransportationDataProvider
    {
        /// <summary>
        /// Adds the driver.
        /// </summary>
        /// <param name="driver">The driver.</param>
        /// <returns>The saved driver.</returns>
        IDriverDetailData AddDriver(IDriverDetailData driver);

        /// <summary>
        /// Deactivates the driver.
        /// </summary>
        /// <param name="driver">The driver.</param>
        void DeactivateDriver(IDriverDetailData driver);

        /// <summary>
        /// Gets the driver.
        /// </summary>
        /// <param name="identifier">The driver identifier.</param>
        /// <returns>The driver.</returns>
        IDriverDetailData GetDriver(Guid identifier);

        /// <summary>
        /// Gets all the drivers.
        /// </summary>
        /// <returns>The list of drivers.</returns>
        IList<IDriverDetailSummaryData> GetDrivers();

        /// <summary>
        /// Gets the name of the drivers by.
        /// </summary>
        /// <param name="driversName">Name of the drivers.</param>
        /// <returns>A list of driver honouring the provided name.</returns>
        IList<IDriverDetailSummaryData> GetDriversByName(string driversName);

        /// <summary>
        /// Creates the collection note.
        /// </summary>
        /// <param name="collectionNoteData">The collection note data.</param>
        /// <returns>the collection note data.</returns>
        ICollectionNoteData CreateCollectionNote(ICollectionNoteData collectionNoteData);

        /// <summary>
        /// Creates the delivery note.
        /// </summary>
        /// <param name="deliveryNoteData">The delivery note data.</param>
        /// <returns>The delivery note data.</returns>
        IDeliveryNoteData CreateDeliveryNote(IDeliveryNoteData deliveryNoteData);

        /// <summary>
        /// Deletes the delivery note.
        /// </summary>
        /// <param name="deliveryNoteId">The delivery note id.</param>
        void DeleteDeliveryNote(Guid deliveryNoteId);

        /// <summary>
        /// Deletes the collection note.
        /// </summary>
        /// <param name="collectionNoteId">The collection note id.</param>
        void DeleteCollectionNote(Guid collectionNoteId);

        /// <summary>
        /// Gets the collection note.
        /// </summary>
        /// <param name="collectionNoteId">The collection note id.</param>
        /// <returns>The collection note.</returns>
        ICollectionNoteData GetCollectionNote(Guid collectionNoteId);

        /// <summary>
        /// Gets the delivery note.
        /// </summary>
        /// <param name="deliveryNoteId">The delivery note id.</param>
        /// <returns>The delivery note data.</returns>
        IDeliveryNoteData GetDeliveryNote(Guid deliveryNoteId);

        /// <summary>
        /// Updates the collection note.
        /// </summary>
        /// <param name="collectionNoteData">The collection note data.</param>
        void UpdateCollectionNote(ICollectionNoteData collectionNoteData);

        /// <summary>
        /// Updates the delivery note.
        /// </summary>
        /// <param name="deliveryNoteData">The collection note data.</param>
        void UpdateDeliveryNote(IDeliveryNoteData deliveryNoteData);

        /// <summary>
        /// Gets the collection delivery note address summaries.
        /// </summary>
        /// <param name="sequoiaQuery">The sequoia query.</param>
        /// <returns>A list of collection delivery note address summaries.</returns>
        IList<ICollectionDeliveryNoteAddressSummaryData> GetCollectionDeliveryNoteAddressSummaries(ISequoiaQuery sequoiaQuery);

        /// <summary>
        /// Gets the collection delivery note addresses.
        /// </summary>
        /// <param name="collectionDeliveryNoteAccountId">The collection delivery note account identifier.</param>
        /// <returns>A list of collection delivery note addresses.</returns>
        IList<ICollectionDeliveryNoteAddressData> GetCollectionDeliveryNoteAddresses(Guid collectionDeliveryNoteAccountId);

        /// <summary>
        /// Gets the next collection note reference.
        /// </summary>
        /// <returns>The next collection mote reference.</returns>
        string GetNextCollectionNoteReference();

        /// <summary>
        /// Gets the next delivery note reference.
        /// </summary>
        /// <returns>The next delivery note reference.</returns>
        string GetNextDeliveryNoteReference();

        /// <summary>
        /// Gets the air waybill.
        /// </summary>
        /// <param name="airWaybillId">The air waybill id.</param>
        /// <returns>An air waybill object.</returns>
        IAirWaybillData GetAirWaybill(Guid airWaybillId);

        /// <summary>
        /// Creates the air waybill.
        /// </summary>
        /// <param name="airWaybill">The air waybill.</param>
        /// <returns>An air waybill object.</returns>
        IAirWaybillData CreateAirWaybill(IAirWaybillData airWaybill);

        /// <summary>
        /// Updates the air waybill.
        /// </summary>
        /// <param name="airWaybill">The air waybill.</param>
        void UpdateAirWaybill(IAirWaybillData airWaybill);

        /// <summary>
        /// Deletes the air waybill.
        /// </summary>
        /// <param name="airWaybillId">The air waybill id.</param>
        void DeleteAirWaybill(Guid airWaybillId);

        /// <summary>
        /// Gets the iata other charge code summaries.
        /// </summary>
        /// <returns>A list of iata other charge code summaries.</returns>
        IList<IIataOtherChargeCodesSummaryData> GetIataOtherChargeCodeSummaries();

        /// <summary>
        /// Gets the iata other charge code maintenance records.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns>A list of iata other charge code maintenance data.</returns>
        IList<IIataOtherChargeCodeMaintenanceData> GetIataOtherChargeCodeMaintenanceRecords(ISequoiaQuery query);

        /// <summary>
        /// Creates the iata other charge code maintenance record.
        /// </summary>
        /// <param name="recordToCreate">The record to create.</param>
        /// <returns>An iata other charge code maintenance data object.</returns>
        IIataOtherChargeCodeMaintenanceData CreateIataOtherChargeCodeMaintenanceRecord(IIataOtherChargeCodeMaintenanceData recordToCreate);

        /// <summary>
        /// Gets the iata other charge code maintenance record.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns>An iata other charge code maintenance data object.</returns>
        IIataOtherChargeCodeMaintenanceData GetIataOtherChargeCodeMaintenanceRecord(Guid primaryKey);

        /// <summary>
        /// Updates the iata other charge code maintenance record.
        /// </summary>
        /// <param name="recordToUpdate">The record to update.</param>
        void UpdateIataOtherChargeCodeMaintenanceRecord(IIataOtherChargeCodeMaintenanceData recordToUpdate);

        /// <summary>
        /// Deletes the iata other charge code maintenance record.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        void DeleteIataOtherChargeCodeMaintenanceRecord(Guid primaryKey);

        /// <summary>
        /// Gets the air waybill terms.
        /// </summary>
        /// <returns>air waybill terms.</returns>
        IAirWaybillTermsData GetAirWaybillTerms();

        /// <summary>
        /// Creates the barcode label.
        /// </summary>
        /// <param name="barcodeLabel">The barcode label.</param>
        /// <returns>A created barcode label, complete with Id.</returns>
        IBarcodeLabelData CreateBarcodeLabel(IBarcodeLabelData barcodeLabel);

        /// <summary>
        /// Updates the barcode label.
        /// </summary>
        /// <param name="barcodeLabel">The barcode label.</param>
        void UpdateBarcodeLabel(IBarcodeLabelData barcodeLabel);

        /// <summary>
        /// Gets the barcode label.
        /// </summary>
        /// <param name="barcodeId">The barcode identifier.</param>
        /// <param name="isMaster">if set to <c>true</c> [is master].</param>
        /// <returns>A populated barcode label object.</returns>
        IBarcodeLabelData GetBarcodeLabel(Guid barcodeId, bool isMaster);

        /// <summary>
        /// Deletes the barcode label.
        /// </summary>
        /// <param name="barcodeId">The barcode identifier.</param>
        void DeleteBarcodeLabel(Guid barcodeId);

        /// <summary>
        /// Updates the air waybill FWB status.
        /// </summary>
        /// <param name="airWaybillId">The air waybill id.</param>
        /// <param name="fwbStatusId">The FWB status id.</param>
        void UpdateAirWaybillFwbStatus(Guid airWaybillId, Guid fwbStatusId);

        /// <summary>
        /// Saves the freight status update.
        /// </summary>
        /// <param name="freightStatusUpdateData">The freight status update data.</param>
        void SaveFreightStatusUpdate(IFreightStatusUpdateData freightStatusUpdateData);

        /// <summary>
        /// Creates the consignment security declaration.
        /// </summary>
        /// <param name="consignmentSecurityDeclaration">The consignment security declaration.</param>
        void CreateConsignmentSecurityDeclaration(IConsignmentSecurityDeclarationData consignmentSecurityDeclaration);

        /// <summary>
        /// Updates the consignment security declaration.
        /// </summary>
        /// <param name="consignmentSecurityDeclaration">The consignment security declaration.</param>
        void UpdateConsignmentSecurityDeclaration(IConsignmentSecurityDeclarationData consignmentSecurityDeclaration);

        /// <summary>
        /// Deletes the consignment security declaration.
        /// </summary>
        /// <param name="consignmentSecurityDeclaration">The consignment security declaration.</param>
        void DeleteConsignmentSecurityDeclaration(Guid consignmentSecurityDeclaration);

        /// <summary>
        /// Gets the consignment security declaration.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns>A consignment security declaration item.</returns>
        IConsignmentSecurityDeclarationData GetConsignmentSecurityDeclaration(Guid primaryKey);

        /// <summary>
        /// Gets the freight status updates.
        /// </summary>
        /// <param name="entityId">The entity identifier.</param>
        /// <returns>A list of freight status updates.</returns>
        IList<IFreightStatusUpdateData> GetFreightStatusUpdates(Guid entityId);

        /// <summary>
        /// Updates the air waybill status.
        /// </summary>
        /// <param name="airWaybillId">The air waybill id.</param>
        /// <param name="airWaybillStatusId">The air waybill status id.</param>
        void UpdateAirWaybillStatus(Guid airWaybillId, Guid airWaybillStatusId);

        /// <summary>
        /// Gets the ocean document.
        /// </summary>
        /// <param name="oceanDocumentId">The ocean document id.</param>
        /// <returns>An ocean document data object.</returns>
        IOceanDocumentData GetOceanDocument(Guid oceanDocumentId);

        /// <summary>
        /// Deletes the ocean document.
        /// </summary>
        /// <param name="oceanDocumentId">The ocean document id.</param>
        void DeleteOceanDocument(Guid oceanDocumentId);

        /// <summary>
        /// Creates the ocean document.
        /// </summary>
        /// <param name="oceanDocument">The ocean document.</param>
        /// <returns>An ocean document data object.</returns>
        IOceanDocumentData CreateOceanDocument(IOceanDocumentData oceanDocument);

        /// <summary>
        /// Updates the ocean document.
        /// </summary>
        /// <param name="oceanDocument">The ocean document.</param>
        void UpdateOceanDocument(IOceanDocumentData oceanDocument);

        /// <summary>
        /// Gets the air waybill stock list.
        /// </summary>
        /// <param name="stockRecordKey">The stock record key.</param>
        /// <returns>A list of stock items that adhere to supplied parameters.</returns>
        IList<IAirWaybillStockData> GetAirWaybillStockList(long stockRecordKey);

        /// <summary>
        /// Gets the air waybill stock to deallocate.
        /// </summary>
        /// <param name="airWaybillNumber">The air waybill number.</param>
        /// <param name="parentId">The parent identifier.</param>
        /// <param name="carrierId">The carrier identifier.</param>
        /// <returns>A air waybill stock instance to deallocate.</returns>
        IAirWaybillStockData GetAirWaybillStockToDeallocate(string airWaybillNumber, Guid parentId, Guid carrierId);

        /// <summary>
        /// Gets the air waybill stock.
        /// </summary>
        /// <param name="airCarrierId">The air carrier id.</param>
        /// <param name="airWaybillNumber">The air waybill number.</param>
        /// <returns>An air waybill stock instance.</returns>
        IAirWaybillStockData GetAirWaybillStock(Guid airCarrierId, string airWaybillNumber);

        /// <summary>
        /// Gets the unused air waybill numbers.
        /// </summary>
        /// <param name="airWaybillNumbers">The air waybill numbers.</param>
        /// <param name="airCarrierId">The air carrier id.</param>
        /// <returns>A list of air waybills that are not associated with an air waybill stock record.</returns>
        IList<string> GetUnusedAirWaybillNumbers(IList<string> airWaybillNumbers, Guid airCarrierId);

        /// <summary>
        /// Determines whether [contains used air waybill stock] [the specified air waybill stock identifier list].
        /// </summary>
        /// <param name="airWaybillStockIdList">The air waybill stock identifier list.</param>
        /// <returns>
        ///   <c>true</c> if [contains used air waybill stock] [the specified air waybill stock identifier list]; otherwise, <c>false</c>.
        /// </returns>
        bool IsAnyAirWaybillStockUsed(IList<Guid> airWaybillStockIdList);

        /// <summary>
        /// Deletes the air waybill stocks.
        /// </summary>
        /// <param name="airWaybillStockIdList">The air waybill stock identifier list.</param>
        void DeleteAirWaybillStocks(IList<Guid> airWaybillStockIdList);

        /// <summary>
        /// Gets the next air waybill number from stock.
        /// </summary>
        /// <param name="airCarrierId">The air carrier id.</param>
        /// <returns>The next available air waybill number.</returns>
        string GetNextAirWaybillNumberFromStock(Guid airCarrierId);

        /// <summary>
        /// Gets the number of air waybills in stock.
        /// </summary>
        /// <param name="airCarrierId">The air carrier id.</param>
        /// <returns>The number of waybills available in stock.</returns>
        int GetNumberOfAirWaybillsInStock(Guid airCarrierId);

        /// <summary>
        /// Updates the air waybill stock.
        /// </summary>
        /// <param name="airWaybillStockId">The air waybill stock id.</param>
        /// <param name="airWaybillNumber">The air waybill number.</param>
        /// <param name="parentId">The parent id.</param>
        /// <param name="usedOn">The date the record was used.</param>
        /// <param name="reservedOn">The date the record was reserved on.</param>
        void UpdateAirWaybillStock(Guid airWaybillStockId, string airWaybillNumber, Guid? parentId, DateTime? usedOn, DateTime? reservedOn);

        /// <summary>
        /// Adds the air waybill stock.
        /// </summary>
        /// <param name="airWaybillNumber">The air waybill number.</param>
        /// <param name="airCarrierId">The air carrier id.</param>
        /// <returns>True if record is created successfully.</returns>
        bool AddAirWaybillStock(string airWaybillNumber, Guid airCarrierId);

        /// <summary>
        /// Gets the air waybill text list.
        /// </summary>
        /// <returns>
        /// A list of air waybill text.
        /// </returns>
        IList<IAirWaybillTextData> GetAirWaybillTextList();

        /// <summary>
        /// Gets the air waybill text.
        /// </summary>
        /// <param name="airWaybillTextId">The air waybill text identifier.</param>
        /// <returns>
        /// An air waybill text data object.
        /// </returns>
        IAirWaybillTextData GetAirWaybillText(Guid airWaybillTextId);

        /// <summary>
        /// Gets the air waybill text by name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>
        /// An air waybill text data object.
        /// </returns>
        IAirWaybillTextData GetAirWaybillTextByName(string name);

        /// <summary>
        /// Adds the air waybill text.
        /// </summary>
        /// <param name="airWaybillText">The air waybill text.</param>
        /// <returns>
        /// An air waybill text data object.
        /// </returns>
        IAirWaybillTextData AddAirWaybillText(IAirWaybillTextData airWaybillText);

        /// <summary>
        /// Updates the air waybill text.
        /// </summary>
        /// <param name="airWaybillText">The air waybill text.</param>
        void UpdateAirWaybillText(IAirWaybillTextData airWaybillText);

        /// <summary>
        /// Deletes the air waybill text.
        /// </summary>
        /// <param name="airWaybillTextId">The air waybill text identifier.</param>
        void DeleteAirWaybillText(Guid airWaybillTextId);

        /// <summary>
        /// Gets the collection note summary data records.
        /// </summary>
        /// <param name="parentEntityId">The parent entity identifier.</param>
        /// <returns>A list of collection note summary data.</returns>
        IList<ICollectionNoteSummaryData> GetCollectionNoteSummaryDataRecords(Guid parentEntityId);

        /// <summary>
        /// Gets the delivery note summary data records.
        /// </summary>
        /// <param name="parentEntityId">The parent entity identifier.</param>
        /// <returns>A list of delivery note summary data.</returns>
        IList<IDeliveryNoteSummaryData> GetDeliveryNoteSummaryDataRecords(Guid parentEntityId);

        /// <summary>
        /// Gets the active vehicle registrations.
        /// </summary>
        /// <returns>A list of vehicle registration data.</returns>
        IList<IVehicleRegistrationData> GetActiveVehicleRegistrations();

        /// <summary>
        /// Gets the vehicle registration.
        /// </summary>
        /// <param name="vehicleRegistrationId">The vehicle registration id.</param>
        /// <returns>A vehicle registration data object.</returns>
        IVehicleRegistrationData GetVehicleRegistration(Guid vehicleRegistrationId);

        /// <summary>
        /// Gets the vehicle registration.
        /// </summary>
        /// <param name="registration">The registration.</param>
        /// <returns>A vehicle registration data object.</returns>
        IVehicleRegistrationData GetVehicleRegistrationByRegistrationName(string registration);

        /// <summary>
        /// Saves the vehicle registration.
        /// </summary>
        /// <param name="vehicleRegistrationToSave">The vehicle registration to save.</param>
        /// <returns>The data object.</returns>
        IVehicleRegistrationData SaveVehicleRegistration(IVehicleRegistrationData vehicleRegistrationToSave);

        /// <summary>
        /// Deletes the vehicle registration.
        /// </summary>
        /// <param name="vehicleRegistrationId">The vehicle registration identifier.</param>
        void DeleteVehicleRegistration(Guid vehicleRegistrationId);

        /// <summary>
        /// Gets the driver identification types.
        /// </summary>
        /// <returns>A list of driver identification types.</returns>
        IList<string> GetDriverIdentificationTypes();
    }
}

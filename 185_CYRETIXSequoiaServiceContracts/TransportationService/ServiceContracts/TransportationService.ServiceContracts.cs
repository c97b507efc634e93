/*
 * Declares the WCF contract for the transportation service, covering drivers, collection and
 * delivery notes, air waybills with their stock and texts, barcode labels, IATA other-charge
 * codes, freight status updates, consignment security declarations, ocean documents and vehicle
 * registrations. Each operation takes one request object and returns one response object, so
 * fields can be added to those classes without changing method signatures. Most operations let a
 * caller's transaction flow in, but the three ocean document reads and three air waybill stock
 * reads do not. Only operations with a FaultContract can return a typed fault the client can catch
 * by type; on any other operation, failures reach the client as untyped faults.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts
{
    /// <summary>
    /// ServiceContract exposes every OperationContract method of this interface to WCF clients, and
    /// each method name becomes the operation name and action on the wire. Renaming a method, or
    /// removing one, therefore changes the published contract and breaks existing clients, even if
    /// the server still compiles.
    /// </summary>
    [ServiceContract]
    public interface ITransportationService
    {
        /// <summary>
        /// TransactionFlow Allowed lets a client's ambient transaction join this call when the
        /// binding has transaction flow enabled, and the call still runs when no transaction is
        /// sent. The declared AddDriverValidationFault lets the service return that fault in typed
        /// form, so clients can catch it apart from other errors.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(AddDriverValidationFault))]
        AddDriverResponse AddDriver(AddDriverRequest request);

        /// <summary>
        /// No fault is declared here, so any failure in deactivation reaches the client only as an
        /// untyped fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeactivateDriverResponse DeactivateDriver(DeactivateDriverRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateDriverResponse UpdateDriver(UpdateDriverRequest request);

        /// <summary>
        /// Read operations also allow transaction flow, so a client can run these lookups inside
        /// the same transaction as its driver writes.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDriverResponse GetDriver(GetDriverRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDriversResponse GetDrivers(GetDriversRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDriversByNameResponse GetDriversByName(GetDriversByNameRequest request);

        #region Collection and Delivery Note

        /// <summary>
        /// Each note type has its own create, get, update, delete and build operation, each with
        /// its own request and response pair, so a change to one note type's messages does not
        /// touch the other's.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateCollectionNoteResponse CreateCollectionNote(CreateCollectionNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateDeliveryNoteResponse CreateDeliveryNote(CreateDeliveryNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCollectionNoteResponse GetCollectionNote(GetCollectionNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeliveryNoteResponse GetDeliveryNote(GetDeliveryNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateCollectionNoteResponse UpdateCollectionNote(UpdateCollectionNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateDeliveryNoteResponse UpdateDeliveryNote(UpdateDeliveryNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteCollectionNoteResponse DeleteCollectionNote(DeleteCollectionNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteDeliveryNoteResponse DeleteDeliveryNote(DeleteDeliveryNoteRequest request);

        /// <summary>
        /// The address operations come as a summary form and a full form, each with its own request
        /// type; neither declares a fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCollectionDeliveryNoteAddressSummariesResponse GetCollectionDeliveryNoteAddressSummaries(GetCollectionDeliveryNoteAddressSummariesRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCollectionDeliveryNoteAddressesResponse GetCollectionDeliveryNoteAddresses(GetCollectionDeliveryNoteAddressesRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        BuildCollectionNoteResponse BuildCollectionNote(BuildCollectionNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        BuildDeliveryNoteResponse BuildDeliveryNote(BuildDeliveryNoteRequest request);
        #endregion

        #region AirWaybill
        /// <summary>
        /// Saving an air waybill declares AirWaybillValidationFault, so a client can tell a
        /// rejected waybill apart from other failures by the fault's type.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(AirWaybillValidationFault))]
        SaveAirWaybillResponse SaveAirWaybill(SaveAirWaybillRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAirWaybillResponse GetAirWaybill(GetAirWaybillRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteAirWaybillResponse DeleteAirWaybill(DeleteAirwaybillRequest request);

        /// <summary>
        /// Print and Generate declare the same two faults, the waybill validation fault and
        /// MessagingBadgeNotConfiguredFault; when a fault is added to one, the other needs the same
        /// attribute, or clients of that operation receive it untyped.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(AirWaybillValidationFault))]
        [FaultContract(typeof(MessagingBadgeNotConfiguredFault))]
        PrintAirWaybillResponse PrintAirWaybill(PrintAirWaybillRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(AirWaybillValidationFault))]
        [FaultContract(typeof(MessagingBadgeNotConfiguredFault))]
        GenerateAirWaybillResponse GenerateAirWaybill(GenerateAirWaybillRequest request);

        /// <summary>
        /// Terms are read through their own operation and are not part of the GetAirWaybill
        /// response signature.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAirWaybillTermsResponse GetAirWaybillTerms(GetAirWaybillTermsRequest request);

        #endregion

        #region BarcodeLabel

        /// <summary>
        /// The barcode label operations declare no faults and all allow transaction flow.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveBarcodeLabelResponse SaveBarcodeLabel(SaveBarcodeLabelRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetBarcodeLabelResponse GetBarcodeLabel(GetBarcodeLabelRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteBarcodeLabelResponse DeleteBarcodeLabel(DeleteBarcodeLabelRequest request);
        #endregion

        #region IataOtherChargeCodeMaintenance

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetIataOtherChargeCodeMaintenanceResponse GetIataOtherChargeCodeMaintenance(GetIataOtherChargeCodeMaintenanceRequest request);

        /// <summary>
        /// Create and update each declare a fault type of their own, so a client handling both
        /// operations must catch CreateIataOtherChargeCodeMaintenanceFault and
        /// UpdateIataOtherChargeCodeMaintenanceFault separately.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CreateIataOtherChargeCodeMaintenanceFault))]
        CreateIataOtherChargeCodeMaintenanceResponse CreateIataOtherChargeCodeMaintenance(CreateIataOtherChargeCodeMaintenanceRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UpdateIataOtherChargeCodeMaintenanceFault))]
        UpdateIataOtherChargeCodeMaintenanceResponse UpdateIataOtherChargeCodeMaintenance(UpdateIataOtherChargeCodeMaintenanceRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteIataOtherChargeCodeMaintenanceResponse DeleteIataOtherChargeCodeMaintenance(DeleteIataOtherChargeCodeMaintenanceRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetIataOtherChargeCodeSummariesResponse GetIataOtherChargeCodeSummaries(GetIataOtherChargeCodeSummariesRequest request);
        #endregion

        #region FreightStatusUpdate

        /// <summary>
        /// UpdateFwbStatus declares no fault, while SendFwbMessage below declares
        /// MessagingBadgeNotConfiguredFault, the same fault the air waybill print and generate
        /// operations use.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateFwbStatusResponse UpdateFwbStatus(UpdateFwbStatusRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(MessagingBadgeNotConfiguredFault))]
        SendFwbMessageResponse SendFwbMessage(SendFwbMessageRequest request);

        /// <summary>
        /// Saving a freight status update is a separate operation from UpdateFwbStatus, each with
        /// its own request type.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveFreightStatusUpdateResponse SaveFreightStatusUpdate(SaveFreightStatusUpdateRequest request);

        #endregion

        #region ConsignmentSecurityDeclaration

        /// <summary>
        /// Save declares ConsignmentSecurityDeclarationValidationFault, while print and generate
        /// below declare ConsignmentSecurityDeclarationFault instead, so a client catching errors
        /// from all three needs both fault types.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(ConsignmentSecurityDeclarationValidationFault))]
        SaveConsignmentSecurityDeclarationResponse SaveConsignmentSecurityDeclaration(SaveConsignmentSecurityDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetConsignmentSecurityDeclarationResponse GetConsignmentSecurityDeclaration(GetConsignmentSecurityDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteConsignmentSecurityDeclarationResponse DeleteConsignmentSecurityDeclaration(DeleteConsignmentSecurityDeclarationRequest request);

        /// <summary>
        /// Site configuration for declarations is read through its own request and response pair,
        /// separate from the declaration itself.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetConsignmentSecurityDeclarationSiteConfigurationResponse GetConsignmentSecurityDeclarationSiteConfiguration(GetConsignmentSecurityDeclarationSiteConfigurationRequest request);

        /// <summary>
        /// Print and Generate share the same fault type; keep their FaultContract lists matching
        /// when either changes.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(ConsignmentSecurityDeclarationFault))]
        PrintConsignmentSecurityDeclarationResponse PrintConsignmentSecurityDeclaration(PrintConsignmentSecurityDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(ConsignmentSecurityDeclarationFault))]
        GenerateConsignmentSecurityDeclarationResponse GenerateConsignmentSecurityDeclaration(GenerateConsignmentSecurityDeclarationRequest request);
        #endregion

        #region FreightStatusUpdate
        /// <summary>
        /// Regions only group code in the editor, so this read being listed apart from the other
        /// freight status update operations has no effect on the contract.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetFreightStatusUpdateResponse GetFreightStatusUpdate(GetFreightStatusUpdateRequest request);
        #endregion

        #region Enterprise Air Waybill Configuration

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetEnterpriseAirWaybillConfigurationResponse GetEnterpriseAirWaybillConfiguration(GetEnterpriseAirWaybillConfigurationRequest request);
        #endregion
        #region Ocean BL

        /// <summary>
        /// Without a TransactionFlow attribute the default NotAllowed applies, so a transaction the
        /// client has open is not flowed into these three ocean document reads and they run outside
        /// it.
        /// </summary>
        [OperationContract]
        GetShipmentMasterOceanDocumentResponse GetShipmentMasterOceanDocument(GetShipmentMasterOceanDocumentRequest request);

        [OperationContract]
        GetShipmentHouseOceanDocumentResponse GetShipmentHouseOceanDocument(GetShipmentHouseOceanDocumentRequest request);

        [OperationContract]
        GetConsolidationOceanDocumentResponse GetConsolidationOceanDocument(GetConsolidationOceanDocumentRequest request);

        /// <summary>
        /// The parameter is named oceanDocument rather than request; for data-contract parameters
        /// WCF uses the parameter name as the body element name, so renaming it can change the wire
        /// format.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveOceanDocumentResponse SaveOceanDocument(SaveOceanDocumentRequest oceanDocument);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteOceanDocumentResponse DeleteOceanDocument(DeleteOceanDocumentRequest request);

        /// <summary>
        /// All six ocean print and generate operations declare UserInfoFault and no other fault
        /// type, so clients can handle them with one catch for that fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UserInfoFault))]
        PrintBillOfLadingInstructionsResponse PrintBillOfLadingInstructions(PrintBillOfLadingInstructionsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UserInfoFault))]
        GenerateBillOfLadingInstructionsResponse GenerateBillOfLadingInstructions(GenerateBillOfLadingInstructionsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UserInfoFault))]
        PrintHouseBillOfLadingResponse PrintHouseBillOfLading(PrintHouseBillOfLadingRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UserInfoFault))]
        GenerateHouseBillOfLadingResponse GenerateHouseBillOfLading(GenerateHouseBillOfLadingRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UserInfoFault))]
        PrintStandardShippingNoteResponse PrintStandardShippingNote(PrintStandardShippingNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UserInfoFault))]
        GenerateStandardShippingNoteResponse GenerateStandardShippingNote(GenerateStandardShippingNoteRequest request);

        /// <summary>
        /// Ocean documentation configuration is read through its own operation and allows
        /// transaction flow, unlike the three ocean document reads above.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetOceanDocumentationConfigurationResponse GetOceanDocumentationConfiguration(GetOceanDocumentationConfigurationRequest request);
        #endregion
        #region API

        /// <summary>
        /// These configuration reads each have their own request type and declare no faults.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCollectionNoteConfigurationResponse GetCollectionNoteConfiguration(GetCollectionNoteConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeliveryNoteConfigurationResponse GetDeliveryNoteConfiguration(GetDeliveryNoteConfigurationRequest request);
        
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetConfiguredTradingConditionsResponse GetConfiguredTradingConditions(GetConfiguredTradingConditionsRequest request);

        #endregion

        #region AirWaybillStock

        /// <summary>
        /// Creating a batch declares AirWaybillBatchValidationFault, so a rejected batch reaches
        /// the client as that typed fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(AirWaybillBatchValidationFault))]
        CreateAirWaybillBatchResponse CreateAirWaybillBatch(CreateAirWaybillBatchRequest request);

        /// <summary>
        /// This stock read has no TransactionFlow attribute, so it never joins a caller's
        /// transaction.
        /// </summary>
        [OperationContract]
        GetAirWaybillStockListResponse GetAirWaybillStockList(GetAirWaybillStockListRequest request);

        /// <summary>
        /// CannotDeleteUsedBatchItemFault is the typed fault declared for refusing a stock
        /// deletion, so a client can catch that case apart from other failures.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CannotDeleteUsedBatchItemFault))]
        DeleteAirWaybillStockResponse DeleteAirWaybillStock(DeleteAirWaybillStockRequest request);

        /// <summary>
        /// Neither this read nor the stock count below joins a caller's transaction, while allocate
        /// and deallocate do, so a number read here is not covered by the transaction in which a
        /// client later allocates it.
        /// </summary>
        [OperationContract]
        GetNextAirWaybillNumberFromStockResponse GetNextAirWaybillNumberFromStock(GetNextAirWaybillNumberFromStockRequest request);

        [OperationContract]
        GetNumberOfAirWaybillsInStockResponse GetNumberOfAirWaybillsInStock(GetNumberOfAirWaybillsInStockRequest request);

        /// <summary>
        /// Allocation and deallocation are separate operations, both allowing transaction flow, so
        /// a client can undo an allocation within the same transaction as other work.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AllocateAirWaybillInStockResponse AllocateAirWaybillInStock(AllocateAirWaybillInStockRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeallocateAirWaybillFromStockResponse DeallocateAirWaybillFromStock(DeallocateAirWaybillFromStockRequest request);
        #endregion

        #region AirWaybillText
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAirWaybillTextListResponse GetAirWaybillTextList(GetAirWaybillTextListRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAirWaybillTextResponse GetAirWaybillText(GetAirWaybillTextRequest request);

        /// <summary>
        /// Saving a text declares InvalidAirWaybillTextNameFault, letting a client catch that
        /// rejection by type; the list, get and delete operations declare none.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(InvalidAirWaybillTextNameFault))]
        SaveAirWaybillTextResponse SaveAirWaybillText(SaveAirWaybillTextRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteAirWaybillTextResponse DeleteAirWaybillText(DeleteAirWaybillTextRequest request);

        #endregion

        #region DeliveryNote

        /// <summary>
        /// Despite the region name, this group holds both collection and delivery note print and
        /// generate operations plus the combined note list.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCollectionDeliveryNotesResponse GetCollectionDeliveryNotes(GetCollectionDeliveryNotesRequest request);

        /// <summary>
        /// Collection note print and generate declare CollectionNoteValidationFault, while the
        /// delivery note pair below declares DeliveryNoteValidationFault, so each note type has its
        /// own fault to catch.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CollectionNoteValidationFault))]
        PrintCollectionNoteResponse PrintCollectionNote(PrintCollectionNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CollectionNoteValidationFault))]
        GenerateCollectionNoteResponse GenerateCollectionNote(GenerateCollectionNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(DeliveryNoteValidationFault))]
        PrintDeliveryNoteResponse PrintDeliveryNote(PrintDeliveryNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(DeliveryNoteValidationFault))]
        GenerateDeliveryNoteResponse GenerateDeliveryNote(GenerateDeliveryNoteRequest request);

        #endregion

        #region VehicleRegistration

        /// <summary>
        /// Registrations can be read as a list or singly; only saving declares a fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetVehicleRegistrationsResponse GetVehicleRegistrations(GetVehicleRegistrationsRequest  request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetVehicleRegistrationResponse GetVehicleRegistration(GetVehicleRegistrationRequest request);

        /// <summary>
        /// Saving declares DuplicateVehicleRegistrationFault, so a client can catch that typed
        /// fault apart from other save failures.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(DuplicateVehicleRegistrationFault))]
        SaveVehicleRegistrationResponse SaveVehicleRegistration(SaveVehicleRegistrationRequest request);

        /// <summary>
        /// Deletion declares no fault, so any failure reaches the client untyped.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteVehicleRegistrationResponse DeleteVehicleRegistration(DeleteVehicleRegistrationRequest request);

        #endregion

        /// <summary>
        /// This lookup sits outside every region and, like the other driver operations, allows
        /// transaction flow and declares no fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDriverIdentificationTypesResponse GetDriverIdentificationTypes(GetDriverIdentificationTypesRequest request);
    }
}

/*
 * Declares the customs-warehousing WCF service as one two-way contract. Each operation takes a
 * single request message and returns its own response type, except ImportExternalRemovalData,
 * which takes a raw Stream. Every operation allows, but does not require, a transaction started by
 * the client to flow in, so the service's work can join that transaction when the binding and
 * service implementation support it. Operations that list FaultContract types can send those typed
 * details back to the client as FaultException of that type. The contract itself enforces no order
 * between calls.
 */
using System.IO;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts
{
    /// <summary>
    /// With no Name or Namespace set, WCF derives the contract name from the interface name and
    /// uses its default namespace, so renaming this interface changes the contract that clients
    /// see.
    /// </summary>
    [ServiceContract]
    public interface ICustomsWarehousingService
    {
        /// <summary>
        /// The declared fault lets a client catch FaultException of
        /// IntoWarehouseOfflineImportRequiresJobConsigneeToBeSetFault separately from other errors;
        /// removing the attribute stops the service from sending that detail type.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(IntoWarehouseOfflineImportRequiresJobConsigneeToBeSetFault))]
        MaintainStockRecordResponse MaintainStockRecord(MaintainStockRecordRequest request);

        /// <summary>
        /// Operations like this one declare no FaultContract, so no typed detail is part of their
        /// contract and a client can only catch a general fault.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetStockHeaderResponse GetStockHeader(GetStockHeaderRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAllSitesForWarehouseAuthorisationResponse GetAllSitesForWarehouseAuthorisation(
            GetAllSitesForWarehouseAuthorisationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSiteResponse GetWarehouseSite(GetSiteRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetStockRecordsResponse GetStockRecords(GetStockRecordsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetStockRecordResponse GetStockRecord(GetStockRecordRequest request);

        /// <summary>
        /// StockRecordValidationFault is the only typed failure declared for saving a stock record.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (StockRecordValidationFault))]
        SaveStockRecordResponse SaveStockRecord(SaveStockRecordRequest request);

        /// <summary>
        /// Two typed faults are declared, so a client needs a separate catch for each detail type
        /// to tell them apart. StockRemovalStatePreventingDeletingFault is also declared on
        /// DeleteRemoval.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (StockRemovalStatePreventingDeletingFault))]
        [FaultContract(typeof (StockRecordPreventDeletingWhenStockItemsPresentFault))]
        DeleteStockHeaderResponse DeleteStockRecord(DeleteStockHeaderRequest request);

        /// <summary>
        /// Either StockRemovalValidationFault or GrossMassIsMandatoryFault may come back. The first
        /// is shared with CreateStockRemovals, so one client handler can serve both operations.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (StockRemovalValidationFault))]
        [FaultContract(typeof (GrossMassIsMandatoryFault))]
        CreateStockRemovalResponse CreateStockRemoval(CreateStockRemovalRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetStockItemResponse GetStockItem(GetStockItemRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateStockRecordItemResponse UpdateStockRecordItem(UpdateStockRecordItemRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetStockRecordItemResponse GetStockRecordItem(GetStockRecordItemRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GenerateRemovalDeclarationsResponse GenerateRemovalDeclarations(GenerateRemovalDeclarationsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateStockAdjustmentResponse CreateStockAdjustment(CreateStockAdjustmentRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetStockEventResponse GetStockEvent(GetStockEventRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        FindStockRemovalsResponse FindStockRemovals(FindStockRemovalsRequest request);

        /// <summary>
        /// RemovalStateDoesNotAllowResetFault is the only typed failure declared here; the CDS
        /// reset operation further down declares none.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (RemovalStateDoesNotAllowResetFault))]
        ResetRemovalStateResponse ResetRemovalState(ResetRemovalStateRequest request);

        /// <summary>
        /// Two typed faults are declared for deleting a removal, one of them shared with
        /// DeleteStockRecord.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (StockRemovalStatePreventingDeletingFault))]
        [FaultContract(typeof (StockRemovalAssociatedToOutOfWarehouseDeclarationPreventingDeletingFault))]
        DeleteRemovalResponse DeleteRemoval(
            DeleteRemovalRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetStockRemovalResponse GetStockRemoval(GetStockRemovalRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateStockRemovalResponse UpdateStockRemoval(UpdateStockRemovalRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetRemovalsAssociatedToDeclarationResponse GetRemovalsAssociatedToDeclaration(
            GetRemovalsAssociatedToDeclarationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        FinaliseRemovalsAssociatedToDeclarationResponse FinaliseRemovalsAssociatedToDeclaration(
            FinaliseRemovalsAssociatedToDeclarationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UnlinkRemovalsFromDeclarationResponse UnlinkRemovalsFromDeclaration(
            UnlinkRemovalsFromDeclarationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDutyVatLiabilityReportResponse GetDutyVatLiabilityReport(
            GetDutyVatLiabilityReportRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAuditReportResponse GetAuditReport(GetAuditReportRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateDutyPaidStockRecordResponse CreateDutyPaidStockRecord(CreateDutyPaidStockRecordRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateChangeOwnerEventResponse CreateChangeOwnerEvent(CreateChangeOwnerEventRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LinkFsdToReportedStockRemovalsResponse LinkFsdToReportedStockRemovals(
            LinkFsdToReportedStockRemovalsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetStockRemovalReportItemsResponse GetStockRemovalReportItems(
            GetStockRemovalReportItemsRequest request);

        /// <summary>
        /// WCF allows a Stream parameter only as the sole body parameter, so no request object
        /// accompanies the data here. Whether the content is streamed or buffered depends on the
        /// binding's transfer mode.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        ImportExternalRemovalDataResponse ImportExternalRemovalData(Stream fileStream);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetExternalRemovalTranslatorNamesResponse GetExternalRemovalTranslatorNames(
            GetExternalRemovalTranslatorNamesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCreationDateOfExternalRemovalDataResponse GetCreationDateOfExternalRemovalData(
            GetCreationDateOfExternalRemovalDataRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetProductCodesResponse GetProductCodes(GetProductCodesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAvailableStockItemsResponse GetAvailableStockItems(GetAvailableStockItemsRequest request);
	
		/// <summary>
		/// Declares two typed faults, StockItemRemovalQuantityExceededFaultException and
		/// StockRemovalValidationFault. The second is also declared on CreateStockRemoval, so
		/// handling can be shared between the single and plural calls.
		/// </summary>
		[OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(StockItemRemovalQuantityExceededFaultException))]
        [FaultContract(typeof(StockRemovalValidationFault))]
        CreateStockRemovalsResponse CreateStockRemovals(CreateStockRemovalsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        ProcessImportedRemovalRowsResponse ProcessImportedRemovalRows(ProcessImportedRemovalRowsRequest request);

        /// <summary>
        /// ImportedRemovalRowHasAlreadyBeenProcessedFault is declared both here and on
        /// DeleteExternalRemovalData, so a client can treat it the same way for both operations.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(ImportedRemovalRowHasAlreadyBeenProcessedFault))]
        ToggleImportedRemovalRowHoldStatusResponse ToggleImportedRemovalRowHoldStatus(ToggleImportedRemovalRowHoldStatusRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(ImportedRemovalRowHasAlreadyBeenProcessedFault))]
        DeleteExternalRemovalDataResponse DeleteExternalRemovalData(DeleteExternalRemovalDataRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetExternalRemovalDataResponse GetExternalRemovalData(GetExternalRemovalDataRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveExternalRemovalDataResponse SaveExternalRemovalData(SaveExternalRemovalDataRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetNextDeclarationUcrPartForNonChiefStockDeclarationResponse GetNextDeclarationUcrPartForNonChiefStockDeclaration(GetNextDeclarationUcrPartForNonChiefStockDeclarationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetWarehouseAuthorisationConfigurationResponse GetWarehouseAuthorisationConfiguration(GetWarehouseAuthorisationConfigurationRequest request);

        /// <summary>
        /// The CDS operations, this one and the two below, declare no FaultContract, unlike their
        /// non-CDS counterparts, which differ only in whether ResetRemovalState lists a fault.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        FinaliseRemovalsAssociatedToCdsDeclarationResponse FinaliseRemovalsAssociatedToCdsDeclaration(FinaliseRemovalsAssociatedToCdsDeclarationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        ResetCdsDeclarationRemovalsResponse ResetCdsDeclarationRemovals(ResetCdsDeclarationRemovalsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetRemovalsAssociatedToCdsDeclarationResponse GetRemovalsAssociatedToCdsDeclaration(GetRemovalsAssociatedToCdsDeclarationRequest request);
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts
{
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;

    /// <summary>
    /// The Quanebex service interface.
    /// </summary>
    [ServiceContract]
    public interface IQuanebexService
    {
        /// <summary>
        /// Gets the inventory.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="GetInventoryResponse"/>.
        /// </returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetInventoryResponse GetInventory(GetInventoryRequest request);

        /// <summary>
        /// The unlock inventory.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="UnlockInventoryResponse"/>.
        /// </returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UnlockInventoryResponse UnlockInventory(UnlockInventoryRequest request);

        /// <summary>
        /// The update inventory.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="UpdateInventoryResponse"/>.
        /// </returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateInventoryResponse UpdateInventory(UpdateInventoryRequest request);

        /// <summary>
        /// The delete inventory.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="DeleteInventoryResponse"/>.
        /// </returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteInventoryResponse DeleteInventory(DeleteInventoryRequest request);

        /// <summary>
        /// The create release note.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="CreateReleaseNoteResponse"/>.
        /// </returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateReleaseNoteResponse CreateReleaseNote(CreateReleaseNoteRequest request);

        /// <summary>
        /// The get release note report data.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="GetReleaseNoteReportDataResponse"/>.
        /// </returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetReleaseNoteReportDataResponse GetReleaseNoteReportData(GetReleaseNoteReportDataRequest request);

        /// <summary>
        /// Mark release note as printed
        /// </summary>
        /// <param name="request">Update release note request</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void UpdateReleaseNotePrinted(UpdateReleaseNoteRequest request);

        /// <summary>
        /// Updates the pre-arrival status to arrived.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="UpdatePreArrivalToArrivedResponse"/>.
        /// </returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdatePreArrivalToArrivedResponse UpdatePreArrivalArrivedStatus(UpdatePreArrivalToArrivedRequest request);

        /// <summary>
        /// The Create QUANEBEX consignment.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// Create consignment response.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(QuanebexValidationFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateQuanebexInventoryConsignmentResponse CreateQuanebexInventoryConsignment(CreateQuanebexInventoryConsignmentRequest request);

        /// <summary>
        /// The get consignment by natural key.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="GetInventoryByNaturalKeyResponse"/>.
        /// </returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetInventoryByNaturalKeyResponse GetQuanebexInventoryByNaturalKey(GetInventoryByNaturalKeyRequest request);

        /// <summary>
        /// Updates an QUANEBEX record's case count and / or item count to the supplied values.
        /// </summary>
        /// <param name="request">
        /// The maintain splits request.
        /// </param>
        /// <returns>
        /// The <see cref="MaintainSplitsResponse"/>.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(QuanebexValidationFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        MaintainSplitsResponse MaintainSplits(MaintainSplitsRequest request);

        /// <summary>
        /// The convert to consolidation.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="ConvertToConsolidationResponse"/>.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(QuanebexValidationFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        ConvertToConsolidationResponse ConvertToConsolidation(ConvertToConsolidationRequest request);

        /// <summary>
        /// The get QUANEBEX inventory summary.
        /// </summary>
        /// <param name="request">
        /// The get QUANEBEX inventory summary request.
        /// </param>
        /// <returns>
        /// The get QUANEBEX inventory summary response.
        /// </returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetQuanebexInventorySummaryResponse GetQuanebexInventories(GetQuanebexInventorySummaryRequest request);

        /// <summary>
        /// Indicates whether a central inventory can be updated in respect of its inventory IDs.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="CanCentralInventoryBeUpdatedResponse"/>.
        /// </returns>
        [OperationContract]
        CanCentralInventoryBeUpdatedResponse CanCentralInventoryBeUpdated(CanCentralInventoryBeUpdatedRequest request);

        /// <summary>
        /// The finalise QUANEBEX inventory.
        /// </summary>
        /// <param name="request">
        /// The finalise QUANEBEX inventory request.
        /// </param>
        /// <returns>
        /// The finalise QUANEBEX inventory response.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(QuanebexValidationFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        FinaliseQuanebexRecordResponse FinaliseQuanebexRecord(FinaliseQuanebexRecordRequest request);

        /// <summary>
        /// The unfinalise QUANEBEX record.
        /// </summary>
        /// <param name="request">
        /// The unfinalise QUANEBEX record request.
        /// </param>
        /// <returns>
        /// The unfinalise QUANEBEX record response.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(QuanebexValidationFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UnfinaliseQuanebexRecordResponse UnfinaliseQuanebexRecord(UnfinaliseQuanebexRecordRequest request);

        /// <summary>
        /// The get QUANEBEX sheds.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="GetQuanebexShedsResponse"/>.
        /// </returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetQuanebexShedsResponse GetQuanebexSheds(GetQuanebexShedsRequest request);

        /// <summary>
        /// The after central inventory updated.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="AfterCentralInventoryUpdatedResponse"/>.
        /// </returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AfterCentralInventoryUpdatedResponse AfterCentralInventoryUpdated(AfterCentralInventoryUpdatedRequest request);

        /// <summary>
        /// The get QUANEBEX warehouse locations.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="GetQuanebexWarehouseLocationsResponse"/>.
        /// </returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetQuanebexWarehouseLocationsResponse GetQuanebexWarehouseLocations(GetQuanebexWarehouseLocationsRequest request);

        /// <summary>
        /// Creates Quanebex consignment receipts
        /// </summary>
        /// <param name="request"> The request. </param>
        /// <returns> The <see cref="CreateQuanebexInventoryReceiptResponse"/>.</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(QuanebexInventoryReceiptInvalidStatusFault))]
        [FaultContract(typeof(QuanebexInventoryHasSubordinatesFault))]
        [FaultContract(typeof(QuanebexInventoryNumberOfPiecesReceivedExceededFault))]
        [FaultContract(typeof(QuanebexValidationFault))]
        [FaultContract(typeof(QuanebexInventoryWarehouseLocationFault))]
        [FaultContract(typeof(QuanebexInventoryNumberOfPiecesReceivedExceedsRemainingNumberOfPiecesFault))]
        CreateQuanebexInventoryReceiptResponse CreateQuanebexInventoryReceipt(CreateQuanebexInventoryReceiptRequest request);

        /// <summary>
        /// Updates the prefix of legacy QUANEBEX consignment numbers.
        /// </summary>
        /// <param name="request"> The request to update the prefix of Legacy Quanebex Consignment Numbers  </param>
        /// <returns> The UpdatePrefixOfLegacyQuanebexConsignmentsResponse</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdatePrefixOfLegacyQuanebexConsignmentsResponse UpdatePrefixOfLegacyQuanebexConsignments(UpdatePrefixOfLegacyQuanebexConsignmentsRequest request);
    }
}

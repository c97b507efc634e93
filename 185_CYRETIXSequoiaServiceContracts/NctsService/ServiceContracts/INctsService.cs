/*
 * Defines the WCF contract through which clients reach the NCTS functions: declarations and
 * movements, transit and movement guarantees, status updates and history, EU customs offices,
 * arrivals and unloading remarks, error recording, fallback profiles and several lookups. Each
 * operation takes a single request object and returns a response object, except
 * LinkDeclarationToMovement, which returns nothing. Because of this, members can be added to those
 * data contracts without changing any method signature. Every operation allows a caller's
 * transaction to flow in, so work done across several calls can commit or roll back together when
 * the binding and the implementation support it.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts
{
    using System.ServiceModel;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;

    /// <summary>
    /// WCF exposes only the members marked OperationContract, so a method added here without that
    /// attribute cannot be called by clients. Any implementing service class must still provide
    /// every method declared.
    /// </summary>
    [ServiceContract]
    public interface INctsService
    {
        /// <summary>
        /// Create new declaration
        /// </summary>
        /// <param name="request">Create declaration parameters</param>
        /// <returns><see cref="CreateDeclarationResponse"/></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(DeclarationValidationFault))]
        [FaultContract(typeof(MandatoryMovementNotFoundFault))]
        CreateDeclarationResponse CreateDeclaration(CreateDeclarationRequest request);

        /// <summary>
        /// Create new movement
        /// </summary>
        /// <param name="request">Create movement parameters</param>
        /// <returns><see cref="CreateMovementResponse"/></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(MovementValidationFault))]
        [FaultContract(typeof(DuplicateMovementLrnFault))]
        CreateMovementResponse CreateMovement(CreateMovementRequest request);


        /// <summary>
        /// Returns void but is not marked one-way, so the caller still waits until the service
        /// replies. The caller also still receives any fault raised while linking.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void LinkDeclarationToMovement(LinkDeclarationToMovementRequest request);

        /// <summary>
        /// TransactionFlow Allowed lets a client transaction travel with the message without making
        /// one mandatory. Whether the operation actually enlists in it depends on the binding and
        /// on the implementation's operation behaviour.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationByIdResponse GetDeclarationById(GetDeclarationByIdRequest request);

        /// <summary>
        /// Declares no fault contract. A failure here reaches the client as an untyped
        /// FaultException rather than as a typed fault it could catch on its own.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationResponse GetDeclaration(GetDeclarationRequest request);

        /// <summary>
        /// Unlike GetDeclarationById and GetDeclaration, this declares
        /// NctsDeclarationNotFoundFault. A missing declaration can therefore arrive as
        /// FaultException of that type, which callers can catch separately from other faults.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(NctsDeclarationNotFoundFault))]
        GetDeclarationStatusResponse GetDeclarationStatus(GetDeclarationStatusRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetNctsMovementAssociatedEntitiesResponse GetNctsMovementAssociatedEntities(GetNctsMovementAssociatedEntitiesRequest request);

        /// <summary>
        /// Perform all necessary actions after declaration has been saved (creation or update)
        /// </summary>
        /// <param name="request">Request</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AfterDeclarationSavedResponse AfterDeclarationSaved(AfterDeclarationSavedRequest request);

        /// <summary>
        /// Perform all necessary actions after arrival has been saved (creation or update)
        /// </summary>
        /// <param name="request">Request</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AfterArrivalSavedResponse AfterArrivalSaved(AfterArrivalSavedRequest request);

        /// <summary>
        /// Starts the transit guarantee operations. Of these, only SaveTransitGuarantee declares a
        /// typed fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetTransitGuaranteesResponse GetTransitGuarantees(GetTransitGuaranteesRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetTransitGuaranteeResponse GetTransitGuarantee(GetTransitGuaranteeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(TransitGuaranteeValidationFault))]
        SaveTransitGuaranteeResponse SaveTransitGuarantee(SaveTransitGuaranteeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAvailableGuaranteeReferencesResponse GetAvailableGuaranteeReferences(GetAvailableGuaranteeReferencesRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetValidTransitGuaranteesResponse GetValidTransitGuarantees(GetValidTransitGuaranteesRequest request);

        /// <summary>
        /// The movement guarantee operations (create, allocated amount, get, items, save, delete)
        /// declare no typed faults. Their failures reach clients as untyped faults.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateMovementGuaranteeResponse CreateMovementGuarantee(CreateMovementGuaranteeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAllocatedGuaranteeAmountResponse GetAllocatedGuaranteeAmount(GetAllocatedGuaranteeAmountRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetMovementGuaranteeResponse GetMovementGuarantee(GetMovementGuaranteeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetMovementGuaranteeItemsResponse GetMovementGuaranteeItems(GetMovementGuaranteeItemsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveMovementGuaranteeResponse SaveMovementGuarantee(SaveMovementGuaranteeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteMovementGuaranteeResponse DeleteMovementGuarantee(DeleteMovementGuaranteeRequest request);

        /// <summary>
        /// Recording history and updating a status are separate calls. When the client wraps both
        /// in one transaction and it flows to the service, they commit or roll back together.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        RecordMovementStatusHistoryResponse RecordMovementStatusHistory(RecordMovementStatusHistoryRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetMovementStatusHistoryResponse GetMovementStatusHistory(GetMovementStatusHistoryRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateNctsMovementStatusResponse UpdateNctsMovementStatus(UpdateNctsMovementStatusRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetNctsStatusesResponse GetNctsStatuses(GetNctsStatusesRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDutyAndVatRatesForCommodityResponse GetDutyAndVatRatesForCommodity(GetDutyAndVatRatesForCommodityRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetPotentialGuaranteeAmountForNctsMovementResponse GetPotentialGuaranteeAmountForNctsMovement(
            GetPotentialGuaranteeAmountForNctsMovementRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetManuallySettableTransitStatusesResponse GetManuallySettableTransitStatuses(GetManuallySettableTransitStatusesRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCtGuaranteeRecordsResponse GetCtGuaranteeRecords(GetCtGuaranteeRecordsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetUnassignedAgentInventoriesResponse GetUnassignedAgentInventories(GetUnassignedAgentInventoriesRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        FindMatchingRecordsResponse FindMatchingRecords(FindMatchingRecordsRequest findMatchingRecordsRequest);

        /// <summary>
        /// A movement that cannot be found can come back as FaultException of
        /// NctsMovementNotFoundFault, so callers can tell it apart from other failures.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(NctsMovementNotFoundFault))]
        GetNctsTransitStatusResponse GetNctsTransitStatus(GetNctsTransitStatusRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetNctsFallbackForProfileResponse GetNctsFallbackForProfile(GetNctsFallbackForProfileRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetNextNctsFallbackSerialNumberResponse GetNextNctsFallbackSerialNumber(GetNextNctsFallbackSerialNumberRequest request);

        /// <summary>
        /// The order of the attributes has no effect. The uniqueness fault is declared only for
        /// creation, since UpdateEuCustomsOffice declares no typed fault.
        /// </summary>
        [FaultContract(typeof(CustomsOfficeReferenceMustBeUniqueFault))]
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateEuCustomsOfficeResponse CreateEuCustomsOffice(CreateEuCustomsOfficeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateEuCustomsOfficeResponse UpdateEuCustomsOffice(UpdateEuCustomsOfficeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetEuCustomsOfficeResponse GetEuCustomsOffice(GetEuCustomsOfficeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteEuCustomsOfficeResponse DeleteEuCustomsOffice(DeleteEuCustomsOfficeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetProfileDescriptionForGuaranteeReferenceResponse GetProfileDescriptionForGuaranteeReference(GetProfileDescriptionForGuaranteeReferenceRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateNctsDeclarationStatusResponse UpdateNctsDeclarationStatus(UpdateNctsDeclarationStatusRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        ToggleNctsDeclarationLockStateResponse ToggleNctsDeclarationLockState(ToggleNctsDeclarationLockStateRequest request);

        /// <summary>
        /// Returns the same response type as UpdateNctsDeclarationStatus. Callers read the arrival
        /// update result from that type, and any change to it affects both operations.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateNctsDeclarationStatusResponse UpdateNctsArrivalStatus(UpdateNctsArrivalStatusRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetNctsArrivalResponse GetNctsArrival(GetNctsArrivalRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetNctsUnloadingRemarksResponse GetNctsUnloadingRemarks(GetNctsUnloadingRemarksRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetNctsArrivalByLocalReferenceNumberResponse GetNctsArrivalByLocalReferenceNumber(
            GetNctsArrivalByLocalReferenceNumberRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetNctsUnloadingRemarksByLocalReferenceNumberResponse GetNctsUnloadingRemarksByLocalReferenceNumber(
            GetNctsUnloadingRemarksByLocalReferenceNumberRequest request);

        /// <summary>
        /// Each of the three error-recording operations takes its own request and response type,
        /// and none of them declares a typed fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AddDeclarationErrorResponse AddDeclarationError(AddDeclarationErrorRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AddArrivalErrorResponse AddArrivalError(AddArrivalErrorRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AddUnloadingRemarksErrorResponse AddUnloadingRemarksError(AddUnloadingRemarksErrorRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDefaultPrincipleResponse GetDefaultPrinciple(GetDefaultPrincipleRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetNctsFallbackProfilesAssociatedToUserResponse GetNctsFallbackProfilesAssociatedToUser(GetNctsFallbackProfilesAssociatedToUserRequest request);
    }
}

/*
 * Declares the WCF contract for the declaration service. Each operation takes one request data
 * contract and returns one matching response data contract, and both the implementation and
 * clients bind to this interface. Most operations allow a caller's transaction to flow in, while a
 * few reads leave that attribute off. Some operations also list typed faults that can be returned
 * instead of the normal response. The interface holds no state and sets no order of calls, so any
 * sequencing among operations is left to the implementing service and its callers.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts
{
    /// <summary>
    /// With no Name or Namespace set, WCF publishes this contract under the interface name and its
    /// default namespace. Renaming the interface or its namespace-independent contract name changes
    /// what existing clients and generated proxies expect on the wire.
    /// </summary>
    [ServiceContract]
    public interface IDeclarationService
    {
        /// <summary>
        /// TransactionFlowOption.Allowed lets a client's ambient transaction travel with the call
        /// when the binding has transaction flow enabled. Without a flowed transaction the call
        /// still goes through, and whether the operation's work enlists depends on the implementing
        /// service's operation behaviour.
        /// </summary>
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetQuanebexRelatedDeclarationResponse GetQuanebexRelatedDeclaration(GetQuanebexRelatedDeclarationRequest request);

        /// <summary>
        /// Wrapping all inputs in one request type keeps the signature stable: optional data
        /// members can be added to the request or response data contracts without changing this
        /// operation's signature.
        /// </summary>
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationHeaderInformationResponse GetDeclarationHeaderInformation(
            GetDeclarationHeaderInformationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationItemInformationResponse GetDeclarationItemInformation(GetDeclarationItemInformationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationReportResponse GetDeclarationReport(GetDeclarationReportRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetOfflineImportDeclarationResponse GetOfflineImportDeclaration(GetOfflineImportDeclarationRequest request);

        /// <summary>
        /// Declaring OfflineImportDeclarationValidationFault makes it part of this operation's
        /// published contract, so clients can catch it as FaultException of that type; fault types
        /// not declared on an operation do not arrive at clients in typed form.
        /// </summary>
        [FaultContract(typeof (OfflineImportDeclarationValidationFault))]
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        CreateOfflineImportDeclarationResponse CreateOfflineImportDeclaration(
            CreateOfflineImportDeclarationRequest request);

        /// <summary>
        /// Update and delete of offline import declarations declare no fault contracts, so errors
        /// they raise reach clients as untyped faults rather than as a typed detail.
        /// </summary>
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateOfflineImportDeclarationResponse UpdateOfflineImportDeclaration(
            UpdateOfflineImportDeclarationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteOfflineImportDeclarationResponse DeleteOfflineImportDeclaration(
            DeleteOfflineImportDeclarationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        CreateCfspFrontierSummaryResponse CreateCfspFrontierSummary(CreateCfspFrontierSummaryRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateCfspFrontierSummaryResponse UpdateCfspFrontierSummary(UpdateCfspFrontierSummaryRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateCfspSupplementarySummaryResponse UpdateCfspSupplementarySummary(
            UpdateCfspSupplementarySummaryRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationConfigurationResponse GetDeclarationConfiguration(GetDeclarationConfigurationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetCfspFrontierSummaryResponse GetCfspFrontierSummary(GetCfspFrontierSummaryRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetCfspSupplementarySummaryResponse GetCfspSupplementarySummary(GetCfspSupplementarySummaryRequest request);

        /// <summary>
        /// Attribute order has no effect; with both fault types declared, a client may receive
        /// either NotLicencedFault or DeclarationNotFoundFault in place of a
        /// GetFsdDeclarationReportResponse.
        /// </summary>
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (NotLicencedFault))]
        [FaultContract(typeof (DeclarationNotFoundFault))]
        GetFsdDeclarationReportResponse GetFsdDeclarationReport(GetFsdDeclarationReportRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationsForFsdResponse GetDeclarationsForFsd(GetDeclarationsForFsdRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetFsdDeclarationResponse GetFsdDeclaration(GetFsdDeclarationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        LinkFsdToReportedDeclarationsResponse LinkFsdToReportedDeclarations(LinkFsdToReportedDeclarationsRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetCfspOrphanedSupplementarySummaryResponse GetCfspOrphanedSupplementarySummary(
            GetCfspOrphanedSupplementarySummaryRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateCfspOrphanedSupplementarySummaryResponse UpdateCfspOrphanedSupplementarySummary(
            UpdateCfspOrphanedSupplementarySummaryRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        AfterDeclarationSavedResponse AfterDeclarationSaved(AfterDeclarationSavedRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationDefaultDataResponse GetDeclarationDefaultData(GetDeclarationDefaultDataRequest request);

        /// <summary>
        /// No TransactionFlow attribute is present, so the default NotAllowed applies and a
        /// caller's transaction is not flowed into this call. GetGbDeclarationByMucr,
        /// GetDeclarationUcr and GetLatestCusdecMessage are declared the same way, while
        /// GetGbDeclarationById and GetGbDeclarationByDucr do allow flow.
        /// </summary>
        [OperationContract]
        GetGbDeclarationResponse GetGbDeclaration(GetGbDeclarationRequest request);

        /// <summary>
        /// CreateGbDeclaration, CreateAndSendGbDeclaration and UpdateGbDeclaration all declare
        /// GbDeclarationValidationFault, so a client can handle that fault from all three with one
        /// catch for the same type.
        /// </summary>
        [FaultContract(typeof (GbDeclarationValidationFault))]
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        CreateGbDeclarationResponse CreateGbDeclaration(CreateGbDeclarationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (GbDeclarationValidationFault))]
        CreateAndSendGbDeclarationResponse CreateAndSendGbDeclaration(CreateAndSendGbDeclarationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteDeclarationResponse DeleteDeclaration(DeleteDeclarationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        SendDeclarationResponse SendDeclaration(SendDeclarationRequest request);


        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetMeasurePreferenceCorrelationResponse GetMeasurePreferenceCorrelation(
            GetMeasurePreferenceCorrelationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetMeasurePreferenceCorrelationByMeasureGroupResponse GetMeasurePreferenceCorrelationByMeasureGroup(
            GetMeasurePreferenceCorrelationByMeasureGroupRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetCpcDetailsResponse GetCpcDetails(GetCpcDetailsRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetDucrForOutOfWarehouseDeclarationResponse GetDucrForOutOfWarehouseDeclaration(
            GetDucrForOutOfWarehouseDeclarationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetCrmCpcDefaultsResponse GetCrmCpcDefaults(GetCrmCpcDefaultsRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        SaveCrmCpcDefaultsResponse SaveCrmCpcDefaults(SaveCrmCpcDefaultsRequest request);

        /// <summary>
        /// CanDeleteDeclaration is a separate operation, and nothing in this contract requires a
        /// caller to use it before DeleteDeclaration.
        /// </summary>
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        CanDeleteDeclarationResponse CanDeleteDeclaration(CanDeleteDeclarationRequest request);

        /// <summary>
        /// The duty, VAT and other-revenue measure lookups share the same three fault types. Fault
        /// handling written for one of them therefore covers the others, apart from the extra fault
        /// on the other-revenue lookup.
        /// </summary>
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (MeasurePreferenceCorrelationNotFoundFault))]
        [FaultContract(typeof (InvalidCpcCodeFault))]
        [FaultContract(typeof (InvalidCommodityCodeFault))]
        GetCommodityMeasureForDutyResponse GetCommodityMeasureForDuty(GetCommodityMeasureForDutyRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (MeasurePreferenceCorrelationNotFoundFault))]
        [FaultContract(typeof (InvalidCpcCodeFault))]
        [FaultContract(typeof (InvalidCommodityCodeFault))]
        GetCommodityMeasuresForVatResponse GetCommodityMeasuresForVat(GetCommodityMeasuresForVatRequest request);

        /// <summary>
        /// Besides the three faults shared with the duty and VAT lookups, this operation can also
        /// return VatRateNotSpecifiedFault, so its callers need one more typed catch than callers
        /// of the other two.
        /// </summary>
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (MeasurePreferenceCorrelationNotFoundFault))]
        [FaultContract(typeof (InvalidCpcCodeFault))]
        [FaultContract(typeof (InvalidCommodityCodeFault))]
        [FaultContract(typeof (VatRateNotSpecifiedFault))]
        GetCommodityMeasuresForOtherRevenueResponse GetCommodityMeasuresForOtherRevenue(
            GetCommodityMeasuresForOtherRevenueRequest request);

        [OperationContract]
        GetGbDeclarationByMucrResponse GetGbDeclarationByMucr(GetGbDeclarationByMucrRequest request);

        [FaultContract(typeof (GbDeclarationValidationFault))]
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateGbDeclarationResponse UpdateGbDeclaration(UpdateGbDeclarationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        MapXmlToGbDeclarationResponse MapXmlToGbDeclaration(MapXmlToGbDeclarationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        DetermineCfspFrontierDeclarationResponse DetermineCfspFrontierDeclaration(
            DetermineCfspFrontierDeclarationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        AfterDeclarationDeletedResponse AfterDeclarationDeleted(AfterDeclarationDeletedRequest request);

        [OperationContract]
        GetDeclarationUcrResponse GetDeclarationUcr(GetDeclarationUcrRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        AddErrorResponsesResponse AddErrorResponses(AddErrorResponsesRequest request);

        [OperationContract]
        GetLatestCusdecMessageResponse GetLatestCusdecMessage(GetLatestCusdecMessageRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetGbDeclarationByIdResponse GetGbDeclarationById(
            GetGbDeclarationByIdRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetGbDeclarationByDucrResponse GetGbDeclarationByDucr(
            GetGbDeclarationByDucrRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetRemovalDeclarationResponse GetRemovalDeclaration(GetRemovalDeclarationRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetLastAcceptedResponseResponse GetLastAcceptedResponse(GetLastAcceptedResponseRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationUcrPartNumbersAssociatedToDeclarationResponse GetDeclarationUcrPartNumbersAssociatedToDeclaration(
            GetDeclarationUcrPartNumbersAssociatedToDeclarationRequest request);

        /// <summary>
        /// Both UpdateDeclarationDefaults and CreateDeclarationDefaults declare
        /// PrimaryDeclarantAlreadyExistsFault, so either call can be answered with that typed fault
        /// instead of its response.
        /// </summary>
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (PrimaryDeclarantAlreadyExistsFault))]
        UpdateDeclarationDefaultsResponse UpdateDeclarationDefaults(UpdateDeclarationDefaultsRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetUnarrivedRoadDeclarationsResponse GetUnarrivedRoadDeclarations(GetUnarrivedRoadDeclarationsRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        ArriveRoadDeclarationsResponse ArriveRoadDeclarations(ArriveRoadDeclarationsRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (PrimaryDeclarantAlreadyExistsFault))]
        CreateDeclarationDefaultsResponse CreateDeclarationDefaults(CreateDeclarationDefaultsRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationItemCountAssociatedToShipmentsRespose GetDeclarationItemCountAssociatedToShipments(
            GetDeclarationItemCountAssociatedToShipmentsRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        InterrogateUnclearedImportDeclarationsResponse InterrogateUnclearedImportDeclarations(
            InterrogateUnclearedImportDeclarationsRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateDeclarationStatusByNaturalKeyResponse UpdateDeclarationStatusByNaturalKey(
            UpdateDeclarationStatusByNaturalKeyRequest request);

        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CannotSetManualClearanceFault))]
        SetManualClearanceStateResponse SetManualClearanceState(SetManualClearanceStateRequest request);

        /// <summary>
        /// UpdateDeclarationIcsCode declares no fault contracts, so like most operations here any
        /// error it raises reaches clients as an untyped fault.
        /// </summary>
        [OperationContract, TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateDeclarationIcsCodeResponse UpdateDeclarationIcsCode(UpdateDeclarationIcsCodeRequest request);
    }
}

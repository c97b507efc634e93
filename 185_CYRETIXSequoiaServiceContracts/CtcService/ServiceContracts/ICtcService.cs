/*
 * Declares the WCF contract for the Ctc service, with operations for movements, declarations,
 * arrivals, unloading remarks, declaration and arrival templates, and guarantee reports. Each
 * operation takes a single request object and returns a matching response object, except
 * GetCtGuaranteeReport, which returns a raw Stream. Operations marked with FaultContract can send
 * the named fault type to clients as typed detail. The contract itself imposes no call order, so
 * any sequencing between operations is left to the implementation and its callers.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts
{
    #region

    using System.IO;
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;

    #endregion

    /// <summary>
    /// ServiceContract is applied with default settings, so the contract name that generated
    /// clients bind to comes from the interface name, and renaming the interface changes the
    /// published contract.
    /// </summary>
    [ServiceContract]
    public interface ICtcService
    {
        /// <summary>
        /// This paged lookup has no FaultContract, so its failures reach clients without typed
        /// fault detail, unlike the create and update operations below.
        /// </summary>
        [OperationContract]
        GetCtcMovementFindPageResponse GetCtcMovementFindPage(GetCtcMovementFindPageRequest request);

        /// <summary>
        /// Create and update share CtcMovementValidationFault, so a client can handle validation
        /// rejections from both with one catch on FaultException of that type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CtcMovementValidationFault))]
        CreateNctsCtcMovementResponse CreateMovement(CreateNctsCtcMovementRequest request);

        [OperationContract]
        [FaultContract(typeof(CtcMovementValidationFault))]
        UpdateNctsCtcMovementResponse UpdateMovement(UpdateNctsCtcMovementRequest request);

        [OperationContract]
        [FaultContract(typeof(CtcMovementValidationFault))]
        GetCtcMovementResponse GetCtcMovement(GetCtcMovementRequest request);

        /// <summary>
        /// Save, get and delete of declarations all declare CtcDeclarationValidationFault, and the
        /// unloading permission lookup further down reuses the same fault type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CtcDeclarationValidationFault))]
        SaveCtcDeclarationResponse SaveCtcDeclaration(SaveCtcDeclarationRequest request);

        [OperationContract]
        [FaultContract(typeof(CtcDeclarationValidationFault))]
        GetCtcDeclarationResponse GetCtcDeclaration(GetCtcDeclarationRequest request);

        [OperationContract]
        GetErrorsByMessageIdResponse GetErrorsByMessageId(GetErrorsByMessageIdRequest request);

        [OperationContract]
        [FaultContract(typeof(CtcDeclarationValidationFault))]
        DeleteCtcDeclarationResponse DeleteCtcDeclaration(DeleteCtcDeclarationRequest request);

        [OperationContract]
        CancelCtcMovementResponse CancelCtcMovement(CancelCtcMovementRequest request);

        [OperationContract]
        GetRawCtcMessageResponse GetRawCtcMessage(GetRawCtcMessageRequest request);

        [OperationContract]
        GenerateTadReportResponse GenerateTadReport(GenerateTadReportRequest request);

        [OperationContract]
        GetCtcDeclarationTemplateFindPageResponse GetCtcDeclarationTemplateFindPage(GetCtcDeclarationTemplateFindPageRequest request);
        [OperationContract]
        [FaultContract(typeof(CtcDeclarationTemplateValidationFault))]
        CreateDeclarationTemplateResponse CreateDeclarationTemplate(CreateDeclarationTemplateRequest request);

        [OperationContract]
        [FaultContract(typeof(CtcDeclarationTemplateValidationFault))]
        UpdateDeclarationTemplateResponse UpdateDeclarationTemplate(UpdateDeclarationTemplateRequest request);

        [OperationContract]
        GetDeclarationTemplateResponse GetDeclarationTemplate(GetDeclarationTemplateRequest request);

        [OperationContract]
        DeleteCtcDeclarationTemplateResponse DeleteCtcDeclarationTemplate(DeleteCtcDeclarationTemplateRequest request);

        /// <summary>
        /// This parameter is named differently from every other operation's. In WCF, parameter
        /// names can appear in the message body, so renaming any of them may break existing
        /// clients.
        /// </summary>
        [OperationContract]
        GetMessageByIdResponse GetMessageById(GetMessageByIdRequest getMessageByIdRequest);

        [OperationContract]
        GetTransitionalPeriodEndDateResponse GetTransitionalPeriodEndDate(GetTransitionalPeriodEndDateRequest request);

        [OperationContract]
        GetCtcDeclarationInformationResponse GetCtcDeclarationInformation(GetCtcDeclarationInformationRequest request);

        [OperationContract]
        GetCtcMovementInformationResponse GetCtcMovementInformation(GetCtcMovementInformationRequest request);

        /// <summary>
        /// Save, get and delete of arrivals declare CtcArrivalValidationFault, but the operation
        /// that creates an arrival locally does not.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CtcArrivalValidationFault))]
        SaveCtcArrivalResponse SaveCtcArrival(SaveCtcArrivalRequest request);

        [OperationContract]
        [FaultContract(typeof(CtcArrivalValidationFault))]
        GetCtcArrivalResponse GetCtcArrival(GetCtcArrivalRequest request);

        [OperationContract]
        [FaultContract(typeof(CtcArrivalValidationFault))]
        DeleteCtcArrivalResponse DeleteCtcArrival(DeleteCtcArrivalRequest request);

        [OperationContract]
        GetCtcMovementStateResponse GetCtcMovementState(GetCtcMovementStateRequest request);

        [OperationContract]
        CreateMovementLocallyResponse CreateMovementLocally(CreateMovementLocallyRequest request);

        [OperationContract]
        GenerateUnloadingPermissionReportResponse GenerateUnloadingPermissionReport(GenerateUnloadingPermissionReportRequest request);

        /// <summary>
        /// This operation declares the declaration fault rather than an unloading-specific one, so
        /// clients calling it catch CtcDeclarationValidationFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CtcDeclarationValidationFault))]
        GetUnloadingPermissionArrivedDeclarationResponse GetUnloadingPermissionArrivedDeclaration(
            GetUnloadingPermissionArrivedDeclarationRequest request);

        /// <summary>
        /// Get and save of unloading remarks declare CtcUnloadingRemarksValidationFault, while
        /// delete declares no fault contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CtcUnloadingRemarksValidationFault))]
        GetCtcUnloadingRemarksResponse GetCtcUnloadingRemarks(GetCtcUnloadingRemarksRequest request);

        [OperationContract]
        [FaultContract(typeof(CtcUnloadingRemarksValidationFault))]
        SaveCtcUnloadingRemarksResponse SaveCtcUnloadingRemarks(SaveCtcUnloadingRemarksRequest request);

        [OperationContract]
        DeleteCtcUnloadingRemarksResponse DeleteCtcUnloadingRemarks(DeleteCtcUnloadingRemarksRequest request);

        [OperationContract]
        CreateArrivalLocallyResponse CreateArrivalLocally(CreateArrivalLocallyRequest request);

        [OperationContract]
        CreateUnloadingRemarksLocallyResponse CreateUnloadingRemarksLocally(CreateUnloadingRemarksLocallyRequest request);

        [OperationContract]
        CreateDeclarationLocallyResponse CreateDeclarationLocally(CreateDeclarationLocallyRequest request);

        [OperationContract]
        GetTransitStatusNotificationPayloadResponse GetTransitStatusNotificationPayload(GetTransitStatusNotificationPayloadRequest request);

        [OperationContract]
        UpdateCtcMovementStatusResponse UpdateCtcMovementStatus(UpdateCtcMovementStatusRequest request);


        /// <summary>
        /// Arrival templates declare their own fault on create, update and delete, whereas the
        /// declaration template delete above declares none.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CtcArrivalTemplateValidationFault))]
        CreateArrivalTemplateResponse CreateArrivalTemplate(CreateArrivalTemplateRequest request);

        [OperationContract]
        [FaultContract(typeof(CtcArrivalTemplateValidationFault))]
        UpdateArrivalTemplateResponse UpdateArrivalTemplate(UpdateArrivalTemplateRequest request);

        [OperationContract]
        GetCtcArrivalTemplateFindPageResponse GetCtcArrivalTemplateFindPage(GetCtcArrivalTemplateFindPageRequest request);

        [OperationContract]
        GetArrivalTemplateResponse GetArrivalTemplate(GetArrivalTemplateRequest request);

        [OperationContract]
        [FaultContract(typeof(CtcArrivalTemplateValidationFault))]
        DeleteCtcArrivalTemplateResponse DeleteCtcArrivalTemplate(DeleteCtcArrivalTemplateRequest request);

        /// <summary>
        /// This is the only operation with two fault contracts, so clients must handle the
        /// validation fault and the already-waiting fault, each arriving as its own typed
        /// FaultException.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CtGuaranteeReportValidationFault))]
        [FaultContract(typeof(CtGuaranteeReportUserAlreadyWaitingForReportFault))]
        GenerateCtGuarenteeReportResponse GenerateCtGuarenteeReport(GenerateCtGuarenteeReportRequest generateCtGuarenteeReportRequest);

        [OperationContract]
        CancelCtGuaranteeReportResponse CancelCtGuaranteeReport(CancelCtGuaranteeReportRequest request);

        [OperationContract]
        UpdateCtGuaranteeReportProgressResponse UpdateCtGuaranteeReportProgress(UpdateCtGuaranteeReportProgressRequest request);

        /// <summary>
        /// Returns a bare Stream, so the report arrives as raw bytes rather than as a serialized
        /// response. When the binding uses streamed transfer, WCF needs the Stream to be the sole
        /// message body, so adding response fields would require a message contract.
        /// </summary>
        [OperationContract]
        Stream GetCtGuaranteeReport(GetCtGuaranteeReportRequest request);

        [OperationContract]
        GetLocallyStoredCtcDeclarationDetailsResponse GetLocallyStoredCtcDeclarationDetails(GetLocallyStoredCtcDeclarationDetailsRequest request);
    }
}

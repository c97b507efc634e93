/*
 * Declares the WCF service contracts that clients use to call the job, licence and licence-update
 * services, plus a small key interface for list data contracts. Each operation takes one request
 * data contract and returns one response data contract, so inputs and outputs change inside those
 * types rather than in these signatures. Most operations carry TransactionFlow(Allowed), so a
 * caller's transaction can travel with the call when the binding enables transaction flow.
 * Operations without that attribute get WCF's default of NotAllowed. Operations that can report a
 * specific error declare it with FaultContract, so the error reaches the client as that typed
 * fault.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LicenceService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LicenceUpdateService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts;
using System;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts
{
    /// <summary>
    /// Job operations cover reading and creating jobs, linking and unlinking declarations and other
    /// records, costing and volume data, and reports. Because each method has a single request
    /// parameter, a new input is usually added as a data member on the request type. Older clients
    /// that omit that member can still call the operation, since data contract deserialisation
    /// tolerates missing optional members.
    /// </summary>
    [ServiceContract]
    public interface IJobService
    {
        /// <summary>
        /// Allowed means the service accepts a transaction the client flows in, and it also accepts
        /// calls that carry none. Whether the operation actually runs inside that transaction is
        /// decided by the implementation's operation behaviour, not by this attribute. The flow
        /// itself only happens over a binding configured with transaction flow enabled.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobResponse GetJob(GetJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobByReferenceResponse GetJobByReference(GetJobByReferenceRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobExternalReferenceResponse GetExternalReferences(GetJobExternalReferenceRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveJobExternalReferenceResponse SaveExternalReferences(SaveJobExternalReferenceRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LinkDeclarationResponse LinkDeclaration(LinkDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UnlinkDeclarationResponse UnlinkDeclaration(UnlinkDeclarationRequest request);

        /// <summary>
        /// This operation returns GetJobResponse, the same type as GetJob. Any change to that
        /// response type therefore affects both operations and every client of either one.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobResponse GetJobLinkedWithDeclaration(GetJobLinkedWithDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LinkStockHeaderResponse LinkJobToStockHeader(LinkStockHeaderRequest request);

        /// <summary>
        /// CreateJob is the only job operation that declares DuplicateJobReferenceFault. A
        /// service-side FaultException of that type reaches the client as a typed fault it can
        /// catch separately. A fault type not declared on the operation does not arrive as that
        /// typed fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(DuplicateJobReferenceFault))]
        CreateJobResponse CreateJob(CreateJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateJobResponse UpdateJob(UpdateJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobsByExternalReferenceResponse GetJobsByExternalReference(GetJobsByExternalReferenceRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        MapXmlToJobHeaderResponse MapXmlToJobHeader(MapXmlToJobHeaderRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LinkJobToCollectionNoteResponse LinkJobToCollectionNote(LinkJobToCollectionNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LinkJobToDeliveryNoteResponse LinkJobToDeliveryNote(LinkJobToDeliveryNoteRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationsLinkedToJobResponse GetDeclarationsLinkedToJob(GetDeclarationsLinkedToJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetMostProhibitiveCtStatusResponse GetMostProhibitiveCtStatus(GetMostProhibitiveCtStatusRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LinkJobCostingHeaderToJobResponse LinkJobCostingHeaderToJob(LinkJobCostingHeaderToJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetEntitiesRelatedToJobResponse GetEntitiesRelatedToJob(GetEntitiesRelatedToJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateJobCostingJobTaskCompletedStateResponse UpdateJobCostingJobTaskCompletedState(
            UpdateJobCostingJobTaskCompletedStateRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobsLinkedToParentResponse GetJobsLinkedToParent(GetJobsLinkedToParentRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        RemoveJobCostingHeaderApportionedChargeLinesResponse RemoveJobCostingHeaderApportionedChargeLines(RemoveJobCostingHeaderApportionedChargeLinesRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAllExternalJobReferenceTypesResponse GetAllExternalJobReferenceTypes(GetAllExternalJobReferenceTypesRequest request);

        /// <summary>
        /// ExternalJobReferenceAlreadyExistsFault is declared only on this save. A client that
        /// saves reference types through this operation can therefore distinguish an existing-type
        /// conflict from other failures.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(ExternalJobReferenceAlreadyExistsFault))]
        SaveExternalJobReferenceTypeResponse SaveExternalJobReferenceType(SaveExternalJobReferenceTypeRequest request);

        /// <summary>
        /// CannotDeleteDefaultExternalJobReferenceTypeFault gives the client a typed signal when
        /// this delete is refused, instead of a general fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CannotDeleteDefaultExternalJobReferenceTypeFault))]
        DeleteExternalJobReferenceTypeResponse DeleteExternalJobReferenceType(DeleteExternalJobReferenceTypeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetChargeableVolumeResponse GetChargeableVolume(GetChargeableVolumeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveChargeableVolumeResponse SaveChargeableVolume(SaveChargeableVolumeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetVolumeConversionsResponse GetVolumeConversions(GetVolumeConversionsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetVolumeCodesResponse GetVolumeCodes(GetVolumeCodesRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetChargeableDimensionsResponse GetChargeableDimensions(GetChargeableDimensionsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        FindMatchingJobsResponse FindMatchingJobs(FindMatchingJobsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobReportResponse GetJobReport(GetJobReportRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobSummariesResponse GetJobSummaries(GetJobSummariesRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        PrintJobReportResponse PrintJobReport(PrintJobReportRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GenerateJobReportResponse GenerateJobReport(GenerateJobReportRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LinkCdsDeclarationToJobResponse LinkCdsDeclarationToJob(LinkCdsDeclarationToJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UnlinkCdsDeclarationResponse UnlinkCdsDeclaration(UnlinkCdsDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetFrontierTypeDeclarationsAssociatedToJobResponse GetFrontierTypeDeclarationsAssociatedToJob(GetFrontierTypeDeclarationsAssociatedToJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetUnassignedChiefDeclarationsResponse GetUnassignedChiefDeclarations(GetUnassignedChiefDeclarationsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        FindJobsNotLinkedToAgentInventoryResponse FindJobsNotLinkedToAgentInventory(FindJobsNotLinkedToAgentInventoryRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        FindJobsNotLinkedToShipmentResponse FindJobsNotLinkedToShipment(FindJobsNotLinkedToShipmentRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SetCompletionStateOfJobTaskResponse SetCompletionStateOfJobTask(SetCompletionStateOfJobTaskRequest request);

        /// <summary>
        /// The import variant of the offline declaration link carries TransactionFlow. The export
        /// variant below does not.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LinkCdsOfflineImportDeclarationToJobResponse LinkCdsOfflineImportDeclarationToJob(LinkCdsOfflineImportDeclarationToJobRequest request);

        /// <summary>
        /// This operation has no TransactionFlow attribute, so WCF's default NotAllowed applies. A
        /// transaction on the caller is not flowed into this call, and work done here is not part
        /// of it.
        /// </summary>
        [OperationContract]
        LinkCdsOfflineExportDeclarationToJobResponse LinkCdsOfflineExportDeclarationToJob(LinkCdsOfflineExportDeclarationToJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UnlinkCdsOfflineImportDeclarationFromJobResponse UnlinkCdsOfflineImportDeclarationFromJob(UnlinkCdsOfflineImportDeclarationFromJobRequest request);

        /// <summary>
        /// The response type here is specific to this operation, unlike GetJobLinkedWithDeclaration
        /// above, which reuses GetJobResponse.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobLinkedWithCdsOfflineImportDeclarationResponse GetJobLinkedWithCdsOfflineImportDeclaration(
            GetJobLinkedWithCdsOfflineImportDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobsContainingUcnResponse GetJobsContainingUcn(GetJobsContainingUcnRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UnlinkDepHeaderFromJobResponse UnlinkDepHeaderFromJob(UnlinkDepHeaderFromJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DisassociateJobDucrsFromShipmentResponse DisassociateJobDucrsFromShipment(DisassociateJobDucrsFromShipmentRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAvailableJobsForCtcMovementResponse GetAvailableJobsForCtcMovement(GetAvailableJobsForCtcMovementRequest request);

        /// <summary>
        /// This operation has no TransactionFlow attribute, so it runs without any caller
        /// transaction even when it is called inside one.
        /// </summary>
        [OperationContract]
        GetJobLinkedWithCdsOfflineExportDeclarationResponse GetJobLinkedWithCdsOfflineExportDeclaration(GetJobLinkedWithCdsOfflineExportDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UnlinkCdsOfflineExportDeclarationFromJobResponse UnlinkCdsOfflineExportDeclarationFromJob(UnlinkCdsOfflineExportDeclarationFromJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateCdsDeclarationJobTaskCompletedStateResponse UpdateCdsDeclarationJobTaskCompletedState(UpdateCdsDeclarationJobTaskCompletedStateRequest request);

        /// <summary>
        /// This operation has no TransactionFlow attribute, unlike the neighbouring safety and
        /// security link, unlink and lookup operations, which all allow flow.
        /// </summary>
        [OperationContract]
        GetSafetyAndSecurityDeclarationsLinkedToJobResponse GetSafetyAndSecurityDeclarationsLinkedToJob(GetSafetyAndSecurityDeclarationsLinkedToJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LinkSafetyAndSecurityDeclarationToJobResponse LinkSafetyAndSecurityDeclarationToJob(LinkSafetyAndSecurityDeclarationToJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UnlinkSafetyAndSecurityDeclarationFromJobResponse UnlinkSafetyAndSecurityDeclarationFromJob(UnlinkSafetyAndSecurityDeclarationFromJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobLinkedWithSafetyAndSecurityDeclarationResponse GetJobLinkedWithSafetyAndSecurityDeclaration(GetJobLinkedWithSafetyAndSecurityDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsResponse GetJobsNotAssociatedWithSafetyAndSecurityDeclarations(
            GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LinkIcsDeclarationToJobResponse LinkIcsDeclarationToJob(LinkIcsDeclarationToJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UnlinkIcsDeclarationFromJobResponse UnlinkIcsDeclarationFromJob(UnlinkIcsDeclarationFromJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobLinkedWithIcsDeclarationResponse GetJobLinkedWithIcsDeclaration(GetJobLinkedWithIcsDeclarationRequest request);
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.LicenceService.ServiceContracts
{
    /// <summary>
    /// The licence contract groups licence lookup with the session operations Login, LogOut,
    /// KeepAlive and GetLoggedInUserInformation. Being a separate interface, it can be exposed at
    /// its own endpoint apart from the job service.
    /// </summary>
    [ServiceContract]
    public interface ILicenceService
    {
        /// <summary>
        /// GetLicence has no TransactionFlow attribute, so a caller's transaction is not flowed
        /// into it.
        /// </summary>
        [OperationContract]
        GetLicenceResponse GetLicence(GetLicenceRequest request);

        /// <summary>
        /// UnableToLoginFault lets a failed login reach the client as a typed fault rather than a
        /// generic one.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (UnableToLoginFault))]
        LoginResponse Login(LoginRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LogOutResponse LogOut(LogOutRequest request);

        /// <summary>
        /// TokenExpiredFault is declared only on KeepAlive among these operations, so it is the one
        /// call here through which a client receives that typed fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(TokenExpiredFault))]
        KeepAliveResponse KeepAlive(KeepAliveRequest request);

        /// <summary>
        /// In WCF's default wrapped messages, a parameter name becomes the XML element name inside
        /// the request body. Renaming this parameter, or any other in these contracts, changes what
        /// clients must send.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetLoggedInUserInformationResponse GetLoggedInUserInformation(GetLoggedInUserInformationRequest getLoggedInUserInformationRequest);
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.LicenceUpdateService.ServiceContracts
{
    /// <summary>
    /// The licence update contract holds a single operation and is separate from ILicenceService.
    /// UpdateLicence declares no TransactionFlow, so it never joins a caller's transaction.
    /// </summary>
    [ServiceContract]
    public interface ILicenceUpdateService
    {
        [OperationContract]
        UpdateLicenceResponse UpdateLicence(UpdateLicenceRequest request);
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts
{
    /// <summary>
    /// IRecordIdentifier is a plain interface with no service or data contract attributes. It lives
    /// among the list service data contracts so that record types can expose a common key.
    /// </summary>
    public interface IRecordIdentifier
    {
        /// <summary>
        /// Guid is a value type, so implementers cannot return null here. The interface requires
        /// only a getter, and an implementing class may still add a setter of its own.
        /// </summary>
        Guid PrimaryKey      {
            get;
        }
    }
}

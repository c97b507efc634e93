/*
 * Declares the WCF request-reply contract through which clients read, save, delete and report on
 * customs declarations and the data around them: templates, offline import and export
 * declarations, message logs, document uploads, goods locations, defaults, lookup lists and safety
 * and security declarations. Every operation takes a single request object and returns a single
 * response object, so adding an input or an output means changing those types rather than the
 * method signature. Most operations allow a caller's transaction to flow in, so a client can group
 * several calls into one unit of work when its binding flows transactions; a few declare no flow.
 * Write and delete operations list typed faults, which clients can catch as FaultException<T> to
 * tell one kind of refusal from another.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;



namespace CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts
{
    /// <summary>
    /// No Name or Namespace is set on ServiceContract or on any OperationContract, so WCF takes the
    /// contract name from the interface and each operation name from its method. Renaming the
    /// interface or any method therefore changes what existing clients call. Methods cannot be
    /// overloaded here, because two methods with the same name would produce clashing operation
    /// names.
    /// </summary>
    [ServiceContract]
    public interface ICdsDeclarationService
    {
        /// <summary>
        /// IsOneWay = false, written out on every operation, makes each call request-reply. The
        /// caller waits for a response or a fault, which is what lets the fault contracts below
        /// reach it. TransactionFlowOption.Allowed means a transaction sent by the client is joined
        /// when the binding flows one, and the call still works when none is sent.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationResponse GetDeclaration(GetDeclarationRequest request);

        /// <summary>
        /// SaveDeclaration can refuse a save in four typed ways: a validation fault, an update
        /// conflict, a UCR and part combination that is already used, and a failure to link to
        /// agent inventory. Callers can handle each type separately. Any further typed fault the
        /// implementation throws must also be listed here, or clients will not receive it as that
        /// type.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CdsDeclarationValidationFault))]
        [FaultContract(typeof(CdsDeclarationUpdateConflictFault))]
        [FaultContract(typeof(DeclarationUcrAndPartCombinationAlreadyUsedFault))]
        [FaultContract(typeof(UnableToLinkCdsDeclarationToAgentInventoryFault))]
        SaveDeclarationResultInformationResponse SaveDeclaration(SaveDeclarationRequest request);

        /// <summary>
        /// This and the following lookups each return a list or a value through their own request
        /// and response pair. Filters can be added to a request type later without touching this
        /// interface.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAvailableDeclarationTypesResponse GetAvailableDeclarationTypes(GetAvailableDeclarationTypesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsDeclarationInformationResponse GetCdsDeclarationInformation(GetCdsDeclarationInformationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsRepresentationsResponse GetRepresentations(GetCdsRepresentationsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetTransportModesResponse GetTransportModes(GetTransportModesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetTransportTypesResponse GetTransportTypes(GetTransportTypesRequest request);

        /// <summary>
        /// The CRM CFSP warehouse default is read here and written by the next operation. Both
        /// allow transaction flow, so a read and a save can sit inside one client transaction.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCrmCfspWarehouseDefaultResponse GetCrmCfspWarehouseDefault(GetCrmCfspWarehouseDefaultRequest request);

        /// <summary>
        /// The fault attribute comes before OperationContract here. The order of attributes has no
        /// effect, so this operation behaves like the others. A save that breaks the default's
        /// rules comes back as CdsCrmCfspWarehouseDefaultValidationFault.
        /// </summary>
        [FaultContract(typeof(CdsCrmCfspWarehouseDefaultValidationFault))]
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveCrmCfspWarehouseDefaultResponse SaveCrmCfspWarehouseDefault(SaveCrmCfspWarehouseDefaultRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDefermentPrefixesResponse GetDefermentPrefixes(GetDefermentPrefixesRequest request);

        /// <summary>
        /// The CRM declaration default is read here and saved by the next operation.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCrmDeclarationDefaultResponse GetCrmDeclarationDefault(GetCrmDeclarationDefaultRequest request);

        /// <summary>
        /// Besides a validation fault, a save can be refused with CdsDeclarantAlreadySetFault. A
        /// client that sets the declarant must be ready to handle that as a separate case from bad
        /// input.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CdsCrmDeclarationDefaultValidationFault))]
        [FaultContract(typeof(CdsDeclarantAlreadySetFault))]
        SaveCrmDeclarationDefaultResponse SaveCrmDeclarationDefault(SaveCrmDeclarationDefaultRequest request);

        /// <summary>
        /// A declaration's status can be changed here using whatever the request carries, or
        /// through the next operation by LRN. Neither declares a fault. Because both allow
        /// transaction flow, a status change can commit or roll back together with the caller's
        /// other work.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateCdsDeclarationStatusResponse UpdateCdsDeclarationStatus(UpdateCdsDeclarationStatusRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateCdsDeclarationStatusByLrnResponse UpdateCdsDeclarationStatusByLrn(UpdateCdsDeclarationStatusByLrnRequest request);

        /// <summary>
        /// The request carries the natural key and the response carries the declaration identifier.
        /// Clients that hold only the natural key can obtain the identifier from this call before
        /// calling operations that take it.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationIdentifierFromNaturalKeyResponse GetDeclarationIdentifierFromNaturalKey(GetDeclarationIdentifierFromNaturalKeyRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationDataElementsResponse GetDeclarationDataElements(GetDeclarationDataElementsRequest request);


        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetValuationMethodsResponse GetValuationMethods(GetValuationMethodsRequest request);

        /// <summary>
        /// GetAllCdsDeclarations, GetDeclarationsNotLinkedToJob, GetCfspDeclarations and
        /// FindDeclarations each return declarations. The selection each one makes is defined by
        /// its request type and the implementation, not by this contract.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAllCdsDeclarationsResponse GetAllCdsDeclarations(GetAllCdsDeclarationsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetNatureOfTransactionsResponse GetNatureOfTransactions(GetNatureOfTransactionsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAvailableGoodsLocationTypesResponse GetAvailableGoodsLocationTypes(GetAvailableGoodsLocationTypesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAvailableGoodsLocationQualifiersResponse GetAvailableGoodsLocationQualifiers(GetAvailableGoodsLocationQualifiersRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetGoodsLocationsResponse GetGoodsLocations(GetGoodsLocationsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetGoodsLocationResponse GetGoodsLocation(GetGoodsLocationRequest request);

        /// <summary>
        /// Saving and deleting a goods location can both raise
        /// UnableToAmendDefaultGoodsLocationFault, so a client needs to handle it on both paths.
        /// Only the save adds CdsGoodsLocationValidationFault.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UnableToAmendDefaultGoodsLocationFault))]
        [FaultContract(typeof(CdsGoodsLocationValidationFault))]
        SaveGoodsLocationResponse SaveGoodsLocation(SaveGoodsLocationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UnableToAmendDefaultGoodsLocationFault))]
        DeleteGoodsLocationResponse DeleteGoodsLocation(DeleteGoodsLocationRequest request);

        /// <summary>
        /// The request and response types alone decide how the next UCR part number is computed or
        /// returned. This contract only exposes the call.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetNextDeclarationUcrPartNumberResponse GetNextDeclarationUcrPartNumber(GetNextDeclarationUcrPartNumberRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationRegimesResponse GetDeclarationRegimes(GetDeclarationRegimesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetOptionalDataElementsResponse GetOptionalDataElements(GetOptionalDataElementsRequest request);

        /// <summary>
        /// A deletion can be refused with ReasonForDeletionRequiredFault when no reason is given,
        /// or with CdsDeclarationStateDoesNotAllowDeletionFault because of the declaration's state.
        /// A client can tell these apart by fault type.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(ReasonForDeletionRequiredFault))]
        [FaultContract(typeof(CdsDeclarationStateDoesNotAllowDeletionFault))]
        DeleteCdsDeclarationResponse DeleteCdsDeclaration(DeleteCdsDeclarationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSpecificCircumstanceTypesResponse GetSpecificCircumstanceTypes(GetSpecificCircumstanceTypesRequest request);

        /// <summary>
        /// The method name GetTransportChargesMethodOfPayments, not the request or response type
        /// name, becomes the operation name on the wire.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetTransportChargesMethodOfPaymentResponse GetTransportChargesMethodOfPayments(
            GetTransportChargesMethodOfPaymentRequest request);

        /// <summary>
        /// SaveCdsMessageLog, GetCdsMessages and GetRawMessage write and read the declaration
        /// message log. UpdateCdsMessageLogActionByMessageId and SetHeliosMessageIdOnCdsMessageLog
        /// below change existing entries.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveCdsMessageLogResponse SaveCdsMessageLog(SaveCdsMessageLogRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsMessagesResponse GetCdsMessages(GetCdsMessagesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetRawMessageResponse GetRawMessage(GetRawMessageRequest request);

        /// <summary>
        /// Import and export reports are produced by two separate operations with their own request
        /// and response types. A client must pick the one that matches the declaration.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GenerateImportDeclarationReportResponse GenerateImportDeclarationReport(
            GenerateImportDeclarationReportRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GenerateExportDeclarationReportResponse GenerateExportDeclarationReport(
          GenerateExportDeclarationReportRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetReportInformationResponse GetReportInformation(GetReportInformationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationsNotLinkedToJobResponse GetDeclarationsNotLinkedToJob(GetDeclarationsNotLinkedToJobRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        JobAssociationInformationResponse GetJobAssociationInformation(JobAssociationInformationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetMaximumNumberOfItemsAllowedResponse GetMaximumNumberOfDeclarationItemsAllowed(GetMaximumNumberOfItemsAllowedRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsDeclarationStateResponse GetCdsDeclarationState(GetCdsDeclarationStateRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveDeclarationNotificationMessageResponse SaveDeclarationNotificationMessage(SaveDeclarationNotificationMessageRequest request);

        /// <summary>
        /// The parameter here is not named request. With data-contract parameters, WCF uses the
        /// parameter name as the element name inside the wrapped message body, so renaming such a
        /// parameter can change the wire format.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeclarationErrorsFromMessageResponse GetDeclarationErrorsFromMessage(GetDeclarationErrorsFromMessageRequest getDeclarationErrorsFromMessageRequest);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsDeclarationTemplateInformationResponse GetCdsDeclarationTemplates(GetCdsDeclarationTemplateInformationRequest request);

        /// <summary>
        /// Saving a template can be refused with a validation fault, an update conflict, or
        /// CdsDeclarationTemplateNameMustBeUniqueFault. Each template name must therefore be unique
        /// before the save succeeds.
        /// </summary>
        [FaultContract(typeof(CdsDeclarationTemplateValidationFault))]
        [FaultContract(typeof(CdsDeclarationTemplateUpdateConflictFault))]
        [FaultContract(typeof(CdsDeclarationTemplateNameMustBeUniqueFault))]
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveDeclarationTemplateResultResponse SaveCdsDeclarationTemplate(SaveDeclarationTemplateRequest request);

        /// <summary>
        /// SaveOfflineImportDeclaration shares CdsDeclarationValidationFault and
        /// CdsDeclarationUpdateConflictFault with SaveDeclaration, so handlers for those types can
        /// be shared. It adds a duplicate movement reference number fault and a fault for an
        /// into-warehouse offline import whose job consignee is not set.
        /// </summary>
        [FaultContract(typeof(CdsDeclarationValidationFault))]
        [FaultContract(typeof(CdsDeclarationUpdateConflictFault))]
        [FaultContract(typeof(DeclarationDuplicateMovementReferenceNumberFault))]
        [FaultContract(typeof(IntoWarehouseOfflineImportRequiresJobConsigneeToBeSetFault))]
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveOfflineImportDeclarationResponse SaveOfflineImportDeclaration(SaveOfflineImportDeclarationRequest request);

        /// <summary>
        /// Deleting an offline import declaration can be refused with
        /// CdsOfflineImportDeclarationLinkedToStockRecordFault when the declaration is linked to a
        /// stock record.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CdsOfflineImportDeclarationLinkedToStockRecordFault))]
        DeleteOfflineImportDeclarationResponse DeleteOfflineImportDeclaration(DeleteOfflineImportDeclarationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetOfflineImportDeclarationResponse GetOfflineImportDeclaration(GetOfflineImportDeclarationRequest request);

        /// <summary>
        /// DeleteCdsDeclarationTemplate lists no fault contracts. Unlike the declaration delete, it
        /// has no typed way to report a refusal.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteCdsDeclarationTemplateResponse DeleteCdsDeclarationTemplate(DeleteCdsDeclarationTemplateRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsDeclarationTemplateResponse GetCdsDeclarationTemplate(GetCdsDeclarationTemplateRequest request);

        /// <summary>
        /// The same request and response types are used here and by
        /// GetCdsOfflineExportDeclarationInformation. The two operations differ only by name, so a
        /// change to either shared type affects both import and export callers.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsOfflineDeclarationInformationResponse GetCdsOfflineDeclarationInformation(GetCdsOfflineDeclarationInformationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsDocumentUploadsResponse GetCdsDocumentUploads(GetCdsDocumentUploadsResponseRequest request);

        /// <summary>
        /// An uploaded document can be refused deletion with
        /// UnableToDeleteSequoiaGeneratedDocumentFault or
        /// StatusPreventsDocumentFromBeingDeletedFault. UpdateDocumentUploadStatus below changes
        /// the status that the second fault checks, going by its name.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UnableToDeleteSequoiaGeneratedDocumentFault))]
        [FaultContract(typeof(StatusPreventsDocumentFromBeingDeletedFault))]
        DeleteCdsUploadDocumentResponse DeleteCdsUploadDocument(DeleteCdsUploadDocumentRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateDocumentUploadStatusResponse UpdateDocumentUploadStatus(UpdateDocumentUploadStatusRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCfspDeclarationsResponse GetCfspDeclarations(GetCfspDeclarationsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetFinalSupplementaryDeclarationReportResponse GetFinalSupplementaryDeclarationReport(GetFinalSupplementaryDeclarationReportRequest request);

        /// <summary>
        /// The offline imports returned here are those selected for upload to Helios. The Helios
        /// message ID is later recorded against the message log through
        /// SetHeliosMessageIdOnCdsMessageLog.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsOfflineImportDeclarationsToUploadToHeliosResponse GetCdsOfflineImportDeclarationsToUploadToHelios(GetCdsOfflineImportDeclarationsToUploadToHeliosRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsDeclarationReportDetailsResponse GetCdsDeclarationReports(GetCdsDeclarationReportDetailsRequest request);

        /// <summary>
        /// This operation has no TransactionFlow attribute, so it takes the default NotAllowed. It
        /// does not join a caller's transaction, unlike the operations around it.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetLastTaxNotificationMessageResponse GetLastTaxNotificationMessage(GetLastTaxNotificationMessageRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateCdsMessageLogActionByMessageIdResponse UpdateCdsMessageLogActionByMessageId(UpdateCdsMessageLogActionByMessageIdRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SetHeliosMessageIdOnCdsMessageLogResponse SetHeliosMessageIdOnCdsMessageLog(SetHeliosMessageIdOnCdsMessageLogRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAvailableCdsDeclarationsForCtcMovementResponse GetAvailableCdsDeclarationsForCtcMovement(GetAvailableCdsDeclarationsForCtcMovementRequest request);

        /// <summary>
        /// Saving an offline export declaration declares three typed faults: an existing unique
        /// consignment reference, a conflict and a validation fault. Like the other offline export
        /// operations down to GetSupplementaryExportDeclarationInformation, it has no
        /// TransactionFlow attribute, so it does not join a caller's transaction.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(CdsOfflineExportUniqueConsignmentReferenceAlreadyExistsFault))]
        [FaultContract(typeof(CdsOfflineExportDeclarationConflictFault))]
        [FaultContract(typeof(CdsOfflineExportDeclarationValidationFault))]
        SaveOfflineExportDeclarationResponse SaveOfflineExportDeclaration(SaveOfflineExportDeclarationRequest request);

        /// <summary>
        /// The offline export declaration can be read directly here or by movement reference number
        /// through the next operation.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCdsOfflineExportDeclarationResponse GetCdsOfflineExportDeclaration(GetCdsOfflineExportDeclarationRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsOfflineExportDeclarationByMovementReferenceNumberResponse GetCdsOfflineExportDeclarationByMovementReferenceNumber(GetCdsOfflineExportDeclarationByMovementReferenceNumberRequest request);

        /// <summary>
        /// DeleteCdsOfflineExportDeclaration lists no fault contracts.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        DeleteCdsOfflineExportDeclarationResponse DeleteCdsOfflineExportDeclaration(DeleteCdsOfflineExportDeclarationRequest request);

        /// <summary>
        /// This operation reuses the offline declaration information request and response types,
        /// and unlike its import counterpart its parameter is not named request.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsOfflineDeclarationInformationResponse GetCdsOfflineExportDeclarationInformation(
            GetCdsOfflineDeclarationInformationRequest getCdsOfflineDeclarationInformationRequest);

        /// <summary>
        /// These offline export message operations mirror the declaration message log ones: get
        /// raw, create, set the Helios message ID and list. None of them flows a transaction.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetRawOfflineExportMessageResponse GetRawOfflineExportMessage(GetRawOfflineExportMessageRequest getRawOfflineExportMessageRequest);

        [OperationContract(IsOneWay = false)]
        CreateOfflineExportMessageResponse CreateOfflineExportMessage(CreateOfflineExportMessageRequest request);

        [OperationContract(IsOneWay = false)]
        SetHeliosMessageIdOnOfflineExportMessageResponse SetHeliosMessageIdOnOfflineExportMessage(SetHeliosMessageIdOnOfflineExportMessageRequest request);

        [OperationContract(IsOneWay = false)]
        GetOfflineExportMessagesResponse GetOfflineExportMessages(GetOfflineExportMessagesRequest request);

        [OperationContract(IsOneWay = false)]
        GetSupplementaryExportDeclarationInformationResponse GetSupplementaryExportDeclarationInformation(GetSupplementaryExportDeclarationInformationRequest request);

        /// <summary>
        /// The response holds the declaration as it stood in its last known accepted state. The
        /// request type identifies which declaration.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsDeclarationInLastKnownAcceptedStateResponse GetCdsDeclarationInLastKnownAcceptedState(GetCdsDeclarationInLastKnownAcceptedStateRequest request);

        /// <summary>
        /// The request type determines which declarations this operation updates in the data
        /// warehouse.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateDataWarehouseCdsDeclarationsResponse UpdateDataWarehouseCdsDeclarations(UpdateDataWarehouseCdsDeclarationsRequest request);

        /// <summary>
        /// Both locally stored safety and security lookups return the same response type. One takes
        /// what its request carries and the other takes a movement reference number, so callers can
        /// share handling of the result.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetLocallyStoredSafetyAndSecurityDeclarationResponse GetLocallyStoredSafetyAndSecurityDeclaration(GetLocallyStoredSafetyAndSecurityDeclarationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetLocallyStoredSafetyAndSecurityDeclarationResponse GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumber(GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumberRequest request);

        /// <summary>
        /// SafetyAndSecurityDeclarationValidationFault is the one fault shared by the save, create,
        /// delete, amend and find operations for safety and security declarations. One handler can
        /// cover it across all of them.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(SafetyAndSecurityDeclarationValidationFault))]
        SaveSafetyAndSecurityDeclarationResultResponse SaveSafetyAndSecurityDeclaration(SaveSafetyAndSecurityDeclarationRequest safetyAndSecrityDeclaration);

        /// <summary>
        /// The parameter is named localReferenceNumber, but its type is the whole request object.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSafetyAndSecurityDeclarationResponse GetSafetyAndSecurityDeclaration(GetSafetyAndSecurityDeclarationRequest localReferenceNumber);

        /// <summary>
        /// Creation checks two uniqueness rules, each with its own fault: the local reference
        /// number and the trader reference. Both are listed apart from plain validation so that a
        /// client can report which value clashed.
        /// </summary>
        [FaultContract(typeof(SafetyAndSecurityDeclarationLocalReferenceNumberNotUniqueFault))]
        [FaultContract(typeof(SafetyAndSecurityDeclarationValidationFault))]
        [FaultContract(typeof(SafetyAndSecurityDeclarationTraderReferenceNotUniqueFault))]
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateSafetyAndSecurityDeclarationResponse CreateSafetyAndSecurityDeclaration(CreateSafetyAndSecurityDeclarationRequest request);

        /// <summary>
        /// UpdateLocalSafetyAndSecurityDeclaration lists no faults, unlike save, create and amend.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateLocalSafetyAndSecurityDeclarationResponse UpdateLocalSafetyAndSecurityDeclaration(UpdateLocalSafetyAndSecurityDeclarationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSafetyAndSecurityDeclarationsResponse GetSafetyAndSecurityDeclarations(GetSafetyAndSecurityDeclarationsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSafetyAndSecurityDeclarationErrorResponse GetSafetyAndSecurityDeclarationErrors(GetSafetyAndSecurityDeclarationErrorRequest request);

        /// <summary>
        /// Deletion reports refusal only through the shared validation fault.
        /// </summary>
        [FaultContract(typeof(SafetyAndSecurityDeclarationValidationFault))]
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteSafetyAndSecurityDeclarationResponse DeleteSafetyAndSecurityDeclaration(DeleteSafetyAndSecurityDeclarationRequest request);

        /// <summary>
        /// Amending adds SafetyAndSecurityDeclarationStateDoesNotAllowSendFault, so an amend can be
        /// refused because of the declaration's state even when its content is valid.
        /// </summary>
        [FaultContract(typeof(SafetyAndSecurityDeclarationValidationFault))]
        [FaultContract(typeof(SafetyAndSecurityDeclarationStateDoesNotAllowSendFault))]
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AmendSafetyAndSecurityDeclarationResultResponse AmendSafetyAndSecurityDeclaration(AmendSafetyAndSecurityDeclarationRequest safetyAndSecurityDeclaration);

        /// <summary>
        /// This is the only read operation that declares a fault. A find request can be rejected
        /// with the safety and security validation fault rather than returning an empty page.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(SafetyAndSecurityDeclarationValidationFault))]
        GetSafetyAndSecurityFindPageResponse GetFindSafetyAndSecurityPage(GetSafetyAndSecurityFindPageRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSafetyAndSecurityDeclarationsNotLinkedToJobResponse GetSafetyAndSecurityDeclarationsNotLinkedToJob(GetSafetyAndSecurityDeclarationsNotLinkedToJobRequest request);

        /// <summary>
        /// GetFindCdsOleDeclaration returns a find page of OLE declarations, and
        /// QueryDeclarationSummaries returns summaries. Their request types carry the search
        /// criteria.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsOleDeclarationFindPageResponse GetFindCdsOleDeclaration(GetCdsOleDeclarationFindPageRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        FindDeclarationsResponse FindDeclarations(FindDeclarationsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GenerateSafetyAndSecurityReportResponse GenerateSafetyAndSecurityReport(GenerateSafetyAndSecurityReportRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        QueryDeclarationSummariesResponse QueryDeclarationSummaries(QueryDeclarationSummariesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsOfflineExportAssociatedDeclarationResponse GetCdsOfflineExportAssociatedDeclaration(GetCdsOfflineExportAssociatedDeclarationRequest request);

        /// <summary>
        /// Saving an associated declaration reuses the CDS declaration validation and update
        /// conflict faults but has no TransactionFlow attribute. Unlike SaveDeclaration, it does
        /// not join a caller's transaction.
        /// </summary>
        [FaultContract(typeof(CdsDeclarationValidationFault))]
        [FaultContract(typeof(CdsDeclarationUpdateConflictFault))]
        [OperationContract(IsOneWay = false)]
        SaveCdsOfflineExportAssociatedDeclarationResponse SaveCdsOfflineExportAssociatedDeclaration(SaveCdsOfflineExportAssociatedDeclarationRequest request);

        /// <summary>
        /// The associated declaration can be read either through the earlier operation or by ID
        /// here. Both allow transaction flow, while the save between them does not.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsOfflineExportAssociatedDeclarationByIdResponse GetCdsOfflineExportAssociatedDeclarationById(GetCdsOfflineExportAssociatedDeclarationByIdRequest request);

    }
}

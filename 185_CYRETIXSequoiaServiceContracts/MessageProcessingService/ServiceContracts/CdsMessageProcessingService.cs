/*
 * Declares the WCF contract for sending, amending, cancelling and arriving CDS declarations and
 * for uploading their documents, plus two result-type enums in the response namespace. Callers
 * receive validation, state and inventory-linking problems as typed faults, so they can catch each
 * FaultException of that type separately.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts
{
    [ServiceContract]
    public interface ICdsMessageProcessingService
    {
        /// <summary>
        /// With no TransactionFlow attribute, this send does not join a caller's transaction,
        /// unlike the amendment send, which declares the same four faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CdsDeclarationValidationFault))]
        [FaultContract(typeof(CdsDeclarationStateDoesNotAllowSendFault))]
        [FaultContract(typeof(CdsDeclarationSendValidationFault))]
        [FaultContract(typeof(CdsExportInventoryLinkingFault))]
        SendCdsDeclarationResponse SendCdsDeclaration(SendCdsDeclarationRequest request);

        /// <summary>
        /// This delete takes a CancelCdsDeclarationRequest and returns a
        /// CancelCdsDeclarationResponse, and it declares only the general validation fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CdsDeclarationValidationFault))]
        CancelCdsDeclarationResponse DeleteCdsDeclaration(CancelCdsDeclarationRequest request);

        /// <summary>
        /// Besides sharing the send's fault list, this operation allows a caller's transaction to
        /// flow in.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CdsDeclarationValidationFault))]
        [FaultContract(typeof(CdsDeclarationStateDoesNotAllowSendFault))]
        [FaultContract(typeof(CdsDeclarationSendValidationFault))]
        [FaultContract(typeof(CdsExportInventoryLinkingFault))]
        SendCdsDeclarationAmendmentResponse SendCdsDeclarationAmendment(SendCdsDeclarationAmendmentRequest request);

        [OperationContract]
        UploadCdsDocumentsResponse UploadCdsDocuments(UploadCdsDocumentsRequest request);

        /// <summary>
        /// The state fault is the only typed error declared, so other failures reach the client as
        /// untyped faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CdsDeclarationStateDoesNotAllowArriveFault))]
        ArriveNonInventoryLinkedCdsDeclarationResponse ArriveNonInventoryLinkedCdsDeclaration(ArriveNonInventoryLinkedCdsDeclarationRequest arriveNonInventoryLinkedCdsDeclarationRequest);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SendSafetyAndSecurityDeclarationResponse SendSafetyAndSecurityDeclaration(SendSafetyAndSecurityDeclarationRequest declaration);
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// Members take the default values 0 to 3 in declaration order, so reordering them changes any
    /// stored numeric value.
    /// </summary>
    public enum CdsDeclarationMessageValidationResultType
    {
        Error,
        Warn,
        Info,
        NA
    }

    /// <summary>
    /// This enum has the same members in the same order as the enum above, so both map Error to 0
    /// and NA to 3.
    /// </summary>
    public enum ResultType
    {
        Error,
        Warn,
        Info,
        NA
    }
}

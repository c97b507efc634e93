/*
 * Declares the WCF contract for export messaging: DUCR and MUCR association, disassociation and
 * closure, air waybill and house messages, freight status updates, departure and arrival, the
 * airline export fallback switch and OLE queries. Most operations allow a caller's transaction to
 * flow in. The reference-based operations declare typed faults for a messaging badge that is not
 * configured and for invalid DUCR or MUCR values.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Export;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts
{
    [ServiceContract]
    public interface IExportMessageProcessingService
    {
        /// <summary>
        /// This operation names both a DUCR and a MUCR, so it declares both invalid-reference
        /// faults as well as the badge fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MessagingBadgeNotConfiguredFault))]
        [FaultContract(typeof(InvalidDucrSpecifiedFault))]
        [FaultContract(typeof(InvalidMucrSpecifiedFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SendAssociationResponse SendAssociation(SendAssociationRequest request);

        /// <summary>
        /// Only the DUCR fault is declared here, alongside the badge fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MessagingBadgeNotConfiguredFault))]
        [FaultContract(typeof(InvalidDucrSpecifiedFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SendDisassociationResponse SendDisassociation(SendDisassociationRequest request);

        /// <summary>
        /// Closure works on a MUCR alone, so the invalid-DUCR fault is absent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MessagingBadgeNotConfiguredFault))]
        [FaultContract(typeof(InvalidMucrSpecifiedFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SendMucrClosureResponse SendMucrClosure(SendMucrClosureRequest request);

        /// <summary>
        /// This is the only transaction-flowing message send in this contract without reference
        /// faults; it declares just the badge fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(MessagingBadgeNotConfiguredFault))]
        SendFwbMessageResponse SendFwbMessage(SendFwbMessageRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        ProcessFreightStatusUpdateResponse ProcessFreightStatusUpdate(ProcessFreightStatusUpdateRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        ProcessCimFmaMessageResponse ProcessCimFmaMessage(ProcessCimFmaMessageRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SendDepArrivalResponse SendDepArrival(SendDepArrivalRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetFreightStatusUpdateDetailsResponse GetFreightStatusUpdateDetails(GetFreightStatusUpdateDetailsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SendFhlMessageResponse SendFhlMessage(SendFhlMessageRequest request);

        /// <summary>
        /// The get and set operations for the fallback switch are separate calls. A read followed
        /// by a write is only atomic if both run inside one flowed transaction.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetIsAirlineExportFallbackEnabledResponse GetIsAirlineExportFallbackEnabled(GetIsAirlineExportFallbackEnabledRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SetIsAirlineExportFallbackEnabledResponse SetIsAirlineExportFallbackEnabled(SetIsAirlineExportFallbackEnabledRequest request);

        /// <summary>
        /// The single query returns a SendCdsOleDeclarationResponse. This query and the batch form
        /// below have no TransactionFlow attribute, so they stay outside any caller transaction.
        /// </summary>
        [OperationContract]
        SendCdsOleDeclarationResponse SendOleQuery(SendCdsOleDeclarationRequest request);

        [OperationContract]
        SendOleQueryBatchResponse SendOleQueryBatch(SendOleQueryBatchRequest request);
    }
}

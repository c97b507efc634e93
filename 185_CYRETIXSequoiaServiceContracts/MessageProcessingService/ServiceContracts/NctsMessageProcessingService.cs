/*
 * Declares the WCF contract for NCTS and CTC transit messages: declarations, cancellations,
 * arrivals and unloading remarks. Every operation except the CTC cancellation allows a caller's
 * transaction to flow in. The CTC operations, apart from the cancellation, also declare typed
 * validation faults.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ncts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Ncts;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts
{
    [ServiceContract]
    public interface INctsMessageProcessingService
    {
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SendNctsDeclarationResponse SendNctsDeclaration(SendNctsDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SendNctsDeclarationCancellationResponse SendNctsDeclarationCancellation(SendNctsDeclarationCancellationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SendNctsArrivalResponse SendNctsArrival(SendNctsArrivalRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SendNctsUnloadingRemarksResponse SendNctsUnloadingRemarks(SendNctsUnloadingRemarksRequest sendNctsUnloadingRemarksRequest);

        /// <summary>
        /// The fallback fault covers a declaration whose associated movement is in fallback, which
        /// is separate from the two validation faults.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CtcDeclarationSendValidationFault))]
        [FaultContract(typeof(CtcDeclarationValidationFault))]
        [FaultContract(typeof(DeclarationCannotBeSentWhenAssociatedMovementInFallbackFault))]
        SendCtcDeclarationResponse SendCtcDeclaration(SendCtcDeclarationRequest request);

        /// <summary>
        /// This is the only operation here without a TransactionFlow attribute, so it does not join
        /// a caller's transaction.
        /// </summary>
        [OperationContract]
        CancelCtcDeclarationResponse CancelCtcDeclaration(CancelCtcDeclarationRequest request);

        /// <summary>
        /// Arrival splits errors into a send-validation fault and a general validation fault,
        /// following the same pattern as the declaration send above.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CtcArrivalSendValidationFault))]
        [FaultContract(typeof(CtcArrivalValidationFault))]
        SendCtcArrivalResponse SendCtcArrival(SendCtcArrivalRequest request);

        /// <summary>
        /// Unloading remarks declare a single validation fault type.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CtcUnloadingRemarksValidationFault))]
        SendCtcUnloadingRemarksResponse SendCtcUnloadingRemarks(SendCtcUnloadingRemarksRequest request);
    }
}

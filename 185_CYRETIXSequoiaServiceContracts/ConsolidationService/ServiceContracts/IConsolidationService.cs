/*
 * Declares the WCF contract for consolidations: lookups, creation, update, deletion, linking of
 * shipments and ICS declarations, manifest output, finalisation, MUCR closure and task queries.
 * Each operation takes a single request message and returns a single response message. Every
 * operation carries TransactionFlow Allowed, so a caller's transaction may flow in without being
 * required. The operations that can be refused by a business rule each declare one or more typed
 * faults, so clients can handle each refusal reason separately. The remaining operations declare
 * no typed faults.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts
{
	/// <summary>
	/// The attribute has no arguments, so the default contract name and namespace apply.
	/// </summary>
	[ServiceContract()]
	public interface IConsolidationService
	{
		#region GetConsolidation
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetConsolidationResponse GetConsolidation(
			GetConsolidationRequest request);
		#endregion

		#region GetConsolidationBySequoiaQuery
		/// <summary>
		/// This lookup returns the same response type as GetConsolidation, so callers handle the
		/// result the same way whichever lookup they use.
		/// </summary>
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetConsolidationResponse GetConsolidationBySequoiaQuery(
			GetConsolidationByQueryRequest request);
		#endregion
		
		#region GetConfiguration
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetConfigurationResponse GetConfiguration(
			GetConfigurationRequest request);
		#endregion

		#region PrintManifest
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		PrintManifestResponse PrintManifest(
			PrintManifestRequest request);
		#endregion

		#region GenerateManifest
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GenerateManifestResponse GenerateManifest(
			GenerateManifestRequest request);
		#endregion

		#region GetCtStatus
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetCtStatusResponse GetCtStatus(
			GetCtStatusRequest request);
		#endregion

        #region PrintOceanConsolidationManifest
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		PrintOceanConsolidationManifestResponse PrintOceanConsolidationManifest(
			PrintOceanConsolidationManifestRequest request);
        #endregion

		#region GenerateOceanConsolidationManifest
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GenerateOceanConsolidationManifestResponse GenerateOceanConsolidationManifest(
			GenerateOceanConsolidationManifestRequest request);
		#endregion
		
		#region AfterConsolidationSaved
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		AfterConsolidationSavedResponse AfterConsolidationSaved(
			AfterConsolidationSavedRequest request);
		#endregion

		#region CreateConsolidation
		/// <summary>
		/// Creation can fail only with the declared validation fault as a typed fault.
		/// </summary>
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		[FaultContract(typeof(ConsolidationValidationFault))]
		CreateConsolidationResponse CreateConsolidation(
			CreateConsolidationRequest request);
		#endregion

		#region UpdateConsolidation
		/// <summary>
		/// Update has two typed failure cases: the input fails validation, or the consolidation
		/// cannot be updated. Clients should handle both faults separately.
		/// </summary>
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		[FaultContract(typeof(ConsolidationValidationFault))]
		[FaultContract(typeof(UnableToUpdateConsolidationFault))]
		UpdateConsolidationResponse UpdateConsolidation(
			UpdateConsolidationRequest request);
		#endregion

		#region GetFinalisableConsolidations
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetFinalisableConsolidationsResponse GetFinalisableConsolidations(
			GetFinalisableConsolidationsRequest request);
		#endregion

		#region DeleteConsolidation
		/// <summary>
		/// Deletion declares a single fault type for a consolidation that cannot be deleted.
		/// </summary>
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		[FaultContract(typeof(UnableToDeleteConsolidationFault))]
		DeleteConsolidationResponse DeleteConsolidation(
			DeleteConsolidationRequest request);
		#endregion

		#region LinkShipmentToConsolidation
		/// <summary>
		/// Linking declares five distinct typed faults. They cover the consolidation's status, the
		/// shipment's status, a shipment already linked to another consolidation, and mismatches in
		/// category or type. A client can catch each one to report the exact reason.
		/// </summary>
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		[FaultContract(typeof(ConsolidationStatusDoesNotAllowLinkingFault))]
		[FaultContract(typeof(ShipmentAlreadyLinkedToAnotherConsolidationFault))]
		[FaultContract(typeof(ShipmentAndConsolidationCategoryMustMatchFault))]
		[FaultContract(typeof(ShipmentStatusDoesNotAllowLinkingFault))]
		[FaultContract(typeof(ShipmentAndConsolidationTypeMustMatchFault))]
		LinkShipmentToConsolidationResponse LinkShipmentToConsolidation(
			LinkShipmentToConsolidationRequest request);
		#endregion

		#region FinaliseConsolidation
		/// <summary>
		/// Finalisation declares a typed fault for when the consolidation's state does not permit
		/// it.
		/// </summary>
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		[FaultContract(typeof(ConsolidationStateDoesNotAllowFinalisationFault))]
		FinaliseConsolidationResponse FinaliseConsolidation(
			FinaliseConsolidationRequest request);
		#endregion

		#region AfterConsolidationMucrClosed
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		AfterConsolidationMucrClosedResponse AfterConsolidationMucrClosed(
			AfterConsolidationMucrClosedRequest request);
		#endregion

		#region CloseConsolidationMucr
		/// <summary>
		/// Unlike finalisation, closing the MUCR declares no typed fault, so any failure reaches
		/// clients as an untyped fault.
		/// </summary>
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		CloseConsolidationMucrResponse CloseConsolidationMucr(
			CloseConsolidationMucrRequest request);
		#endregion

		#region GetAvailableConsolidationsForCtcMovement
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetAvailableConsolidationsForCtcMovementResponse GetAvailableConsolidationsForCtcMovement(
			GetAvailableConsolidationsForCtcMovementRequest request);
		#endregion		

		#region ProcessConsolidationFinalisationFailure
		/// <summary>
		/// No typed fault is declared here, so errors raised while processing the failure are not
		/// exposed as a typed fault.
		/// </summary>
		[OperationContract()]
        [TransactionFlow(TransactionFlowOption.Allowed)]
		ProcessConsolidationFinalisationFailureResponse ProcessConsolidationFinalisationFailure(
			ProcessConsolidationFinalisationFailureRequest request);
		#endregion

		#region GetConsolidationTasks
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetConsolidationTasksResponse GetConsolidationTasks(
			GetConsolidationTasksRequest request);
		#endregion

		#region GetConsolidationTasksForShipment
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetConsolidationTasksForShipmentResponse GetConsolidationTasksForShipment(
			GetConsolidationTasksForShipmentRequest request);
		#endregion

		#region LinkIcsDeclarationToConsolidation
		/// <summary>
		/// Linking an ICS declaration declares no typed faults, unlike the shipment-linking
		/// operation above.
		/// </summary>
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		LinkIcsDeclarationToConsolidationResponse LinkIcsDeclarationToConsolidation(
			LinkIcsDeclarationToConsolidationRequest request);
		#endregion

		#region GetConsolidationLinkedToIcsDeclaration
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetConsolidationLinkedToIcsDeclarationResponse GetConsolidationLinkedToIcsDeclaration(
			GetConsolidationLinkedToIcsDeclarationRequest request);
		#endregion

		#region UnlinkIcsDeclarationFromConsolidation
		/// <summary>
		/// The parameter name differs from the short request name used elsewhere, but it still
		/// takes the single request message.
		/// </summary>
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		UnlinkIcsDeclarationFromConsolidationResponse UnlinkIcsDeclarationFromConsolidation(
			UnlinkIcsDeclarationFromConsolidationRequest unlinkIcsDeclarationFromConsolidationRequest);
		#endregion
	}
}

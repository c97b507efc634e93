/*
 * Declares the WCF contract for shipment work, including creating, reading and updating shipments,
 * manifests and labels, status updates, MUCR and consolidation handling, finalisation and ICS
 * declaration links. Each operation is request-reply, so the caller waits until a response or
 * fault returns. Each operation also allows a client transaction to flow in, so several calls can
 * commit or roll back together when the binding supports transaction flow. Typed faults are
 * declared only on UpdateShipment and FinaliseShipment.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts
{
    /// <summary>
    /// Defines the functionality exposed by the Shipment Service.
    /// </summary>
    [ServiceContract]    
    public interface IShipmentService
    {
        /// <summary>
        /// TransactionFlowOption.Allowed means the service joins the client's transaction if one
        /// arrives and runs without one otherwise. Every operation in this contract uses Allowed
        /// rather than Mandatory.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateShipmentResponse CreateShipment(CreateShipmentRequest createShipmentRequest);

        /// <summary>
        /// GetShipment, GetShipmentById and GetShipmentBySequoiaQuery differ only in their request
        /// type. All three return GetShipmentResponse, so callers read the result the same way
        /// whichever lookup they use.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetShipmentResponse GetShipment(GetShipmentRequest getShipmentRequest);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetShipmentResponse GetShipmentById(GetShipmentByIdRequest getShipmentRequest);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetShipmentResponse GetShipmentBySequoiaQuery(GetShipmentByQueryRequest request);

        /// <summary>
        /// The two typed faults let a client tell rejected data apart from a shipment whose status
        /// blocks an update. The client can catch each one as a FaultException of that type.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(ShipmentValidationFault))]
        [FaultContract(typeof(ShipmentStatusDoesNotAllowUpdateFault))]
        UpdateShipmentResponse UpdateShipment(UpdateShipmentRequest updateShipmentRequest);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetLatestShipmentByAirWaybillNumberResponse GetLatestShipmentByAirWaybillNumber(GetLatestShipmentByAirWaybillNumberRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateFhlStatusrResponse UpdateFhlStatus(UpdateFhlStatusRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        PrintManifestResponse PrintManifest(PrintManifestRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GenerateManifestResponse GenerateManifest(GenerateManifestRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCtStatusResponse GetCtStatus(GetCtStatusRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetHouseBillOfLadingLabelResponse GetHouseBillOfLadingLabel(GetHouseBillOfLadingLabelRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AfterShipmentSavedResponse AfterShipmentSaved(AfterShipmentSavedRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveFallbackStatusResponse SaveFallbackStatus(SaveFallbackStatusRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetShipmentByMasterUcrResponse GetShipmentByMasterUcr(GetShipmentByMasterUcrRequest request);
        
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateFwbStatusResponse UpdateFwbStatus(UpdateFwbStatusRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetShipmentFallbackStatusResponse GetShipmentFallbackStatus(GetShipmentFallbackStatusRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetEnterpriseConfigurationResponse GetEnterpriseConfiguration(GetEnterpriseConfigurationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AfterShipmentRemovedFromConsolResponse AfterShipmentRemovedFromConsol(AfterShipmentRemovedFromConsolRequest request);

        /// <summary>
        /// The contract itself imposes no call order between GetFinalisableShipments,
        /// FinaliseShipment and ProcessShipmentFinalisationFailure, so each is a separate round
        /// trip.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetFinalisableShipmentsResponse GetFinalisableShipments(GetFinalisableShipmentsRequest request);

        /// <summary>
        /// This is the only finalisation call with a declared fault. It lets the service report a
        /// shipment whose state blocks finalisation as ShipmentStateDoesNotAllowFinalisationFault
        /// instead of an undeclared fault.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(ShipmentStateDoesNotAllowFinalisationFault))]
        FinaliseShipmentResponse FinaliseShipment(FinaliseShipmentRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DisassociatePendingShipmentDucrsFromConsolidationResponse DisassociatePendingShipmentDucrsFromConsolidation(DisassociatePendingShipmentDucrsFromConsolidationRequest request);

        /// <summary>
        /// AfterShipmentMucrClosed and CloseShipmentMucr are separate operations, so a client that
        /// needs both must call each one. Passing a single flowed transaction through both lets
        /// them succeed or fail together.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AfterShipmentMucrClosedResponse AfterShipmentMucrClosed(AfterShipmentMucrClosedRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CloseShipmentMucrResponse CloseShipmentMucr(CloseShipmentMucrRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateStateForShipmentsResponse UpdateStateForShipments(UpdateStateForShipmentsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAvailableShipmentsForCtcMovementResponse GetAvailableShipmentsForCtcMovement(GetAvailableShipmentsForCtcMovementRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        ProcessShipmentFinalisationFailureResponse ProcessShipmentFinalisationFailure(ProcessShipmentFinalisationFailureRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetShipmentTasksResponse GetShipmentTasks(GetShipmentTasksRequest request);
        
        /// <summary>
        /// ICS declaration links are handled by this operation and the two below it. Linking and
        /// unlinking can share a flowed transaction, so moving a declaration commits as one unit.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LinkIcsDeclarationToShipmentRequest LinkIcsDeclarationToShipment(LinkIcsDeclarationToShipmentRequest linkIcsDeclarationToShipmentRequest);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetShipmentLinkedToIcsDeclarationResponse GetShipmentLinkedToIcsDeclaration(GetShipmentLinkedToIcsDeclarationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UnlinkIcsDeclarationFromShipmentResponse UnlinkIcsDeclarationFromShipment(UnlinkIcsDeclarationFromShipmentRequest unlinkIcsDeclarationFromShipmentRequest);
    }
}

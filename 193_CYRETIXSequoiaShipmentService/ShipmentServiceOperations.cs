// Written for the build: the IShipmentService operations whose bodies the first commit holds only under other names
// (Handle*, *2: this version's bodies, kept apart from the other version's public methods in
// Shipment/CYRETIX.Sequoia.ShipmentService/ShipmentService.cs, which stays out). Each operation hands on to its body;
// ProcessShipmentFinalisationFailure, which has no such body, is written from that file's own (data-provider) version.
using System;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;

namespace CYRETIX.Sequoia.ShipmentService
{
    public partial class ShipmentService
    {
        /// <summary>
        /// Parsed once when the type is first used and shared by every per-call instance.
        /// ProcessShipmentFinalisationFailure writes it as the shipment's new state.
        /// </summary>
        private static readonly Guid FinalisationFailedShipmentStateId = Guid.Parse("5C2D379A-696A-4C35-90D1-9F4900711996");

        /// <summary>
        /// Each operation in this group only forwards the request to its handler and returns that
        /// handler's response unchanged. The attribute alone decides whether WCF wraps the call in
        /// a transaction scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetFinalisableShipmentsResponse GetFinalisableShipments(GetFinalisableShipmentsRequest request)
        {
            return GetFinalisableShipments2(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public FinaliseShipmentResponse FinaliseShipment(FinaliseShipmentRequest request)
        {
            return FinaliseShipment2(request);
        }

        /// <summary>
        /// WCF is not asked to run this operation in a transaction scope, unlike
        /// GetFinalisableShipments and FinaliseShipment above.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public DisassociatePendingShipmentDucrsFromConsolidationResponse DisassociatePendingShipmentDucrsFromConsolidation(DisassociatePendingShipmentDucrsFromConsolidationRequest request)
        {
            return DisassociatePendingShipmentDucrsFromConsolidation2(request);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public AfterShipmentMucrClosedResponse AfterShipmentMucrClosed(AfterShipmentMucrClosedRequest request)
        {
            return AfterShipmentMucrClosed2(request);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public CloseShipmentMucrResponse CloseShipmentMucr(CloseShipmentMucrRequest request)
        {
            return HandleCloseShipmentMucr(request);
        }

        /// <summary>
        /// Requires a transaction scope again, like FinaliseShipment, while the surrounding
        /// operations do not.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateStateForShipmentsResponse UpdateStateForShipments(UpdateStateForShipmentsRequest request)
        {
            return HandleUpdateStateForShipments(request);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAvailableShipmentsForCtcMovementResponse GetAvailableShipmentsForCtcMovement(GetAvailableShipmentsForCtcMovementRequest request)
        {
            return HandleGetAvailableShipmentsForCtcMovement(request);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetShipmentTasksResponse GetShipmentTasks(GetShipmentTasksRequest request)
        {
            return HandleGetShipmentTasks(request);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public LinkIcsDeclarationToShipmentRequest LinkIcsDeclarationToShipment(LinkIcsDeclarationToShipmentRequest request)
        {
            return LinkIcsDeclarationToShipment2(request);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetShipmentLinkedToIcsDeclarationResponse GetShipmentLinkedToIcsDeclaration(GetShipmentLinkedToIcsDeclarationRequest request)
        {
            return GetShipmentLinkedToIcsDeclaration2(request);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public UnlinkIcsDeclarationFromShipmentResponse UnlinkIcsDeclarationFromShipment(UnlinkIcsDeclarationFromShipmentRequest request)
        {
            return UnlinkIcsDeclarationFromShipment2(request);
        }

        /// <summary>
        /// Marks the shipment of the MUCR as failed finalisation, tells the listeners and reports the errors.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public ProcessShipmentFinalisationFailureResponse ProcessShipmentFinalisationFailure(ProcessShipmentFinalisationFailureRequest request)
        {
            // Finds the shipment by the master UCR from the request; this same record is the one
            // written back below.
            var shipmentData = m_DataProvider.GetShipmentByMasterUcr(request.Mucr);
            // One test covers both a missing shipment and a shipment whose MasterUcr is null or
            // empty. Either way the operation fails before anything is written. The conditional
            // expression avoids reading MasterUcr from null.
            if (string.IsNullOrEmpty(shipmentData != null ? shipmentData.MasterUcr : null))
            {
                // The message does not include the requested Mucr value.
                throw new NullReferenceException("Master-Ucr not found.");
            }

            // Only the state id and the latest message log id change; every other field is written
            // back exactly as it was read.
            shipmentData.ShipmentStateId = FinalisationFailedShipmentStateId;
            shipmentData.LatestMessageLogId = request.LatestMessageLogId;
            // Written before the notification and the report are produced, all within the
            // operation's transaction scope.
            m_DataProvider.UpdateShipment(shipmentData);

            // Listeners get an entity identifier built from the ShipmentId just updated, under the
            // event name "shipmentFinalisationStateUpdated".
            PublishShipmentUpdated(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipmentData.ShipmentId), "shipmentFinalisationStateUpdated");
            // Receives both the original request and the record with its new state.
            GenerateCdsFinalisationErrorReport(request, shipmentData);

            // The response carries no data; success is signalled by returning without an
            // exception.
            return new ProcessShipmentFinalisationFailureResponse();
        }
    }
}

/*
 * Exposes the shipment service operations as WCF endpoints that do no work themselves: each
 * forwards its request to the matching Do-prefixed method and returns that method's response
 * unchanged. Each public operation carries the [TransactionallyScoped] aspect, so whatever that
 * aspect adds is applied around this wrapper rather than inside the Do method. The ServiceBehavior
 * tells WCF to build a new ShipmentService for every call, to allow concurrent calls, and to
 * include exception details in faults sent to clients. Because an instance lives for one call
 * only, no instance field value carries over from one request to the next.
 */
using System;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common;
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Client.UserMessages;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.MessageParser;
using CYRETIX.Sequoia.Common.ServiceUtilityProvider;
using CYRETIX.Sequoia.Common.Services;
using CYRETIX.Sequoia.Common.Services.Client.Managers.Notification;
using CYRETIX.Sequoia.Common.Services.Cms;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DeclarationValidationService.Protocol;
using CYRETIX.Sequoia.DocumentGenerationModule;
using CYRETIX.Sequoia.Legacy.Contracts;
using CYRETIX.Sequoia.Legacy.Contracts.ObjectModel;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.EventHandlers;
using CYRETIX.Sequoia.Service.Contracts.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TaskService.DataContracts;
using CYRETIX.Sequoia.ShipmentService.FinaliseShipmentImpl;
using CYRETIX.Sequoia.ShipmentService.MucrCloseProcessor;
using PostSharp.Extensibility;
 
namespace CYRETIX.Sequoia.ShipmentService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public partial class ShipmentService : MarshalByRefObject, IShipmentService
    {      
        /// <summary>
        /// Each wrapper is virtual and passes the request on exactly as received, so a null or
        /// invalid request reaches DoCreateShipment and is handled there. Internal code that needs
        /// the aspect must call this public method, because calling DoCreateShipment directly skips
        /// it.
        /// </summary>
        [TransactionallyScoped]
        public virtual CreateShipmentResponse CreateShipment(CreateShipmentRequest request) {
            return DoCreateShipment(request);
        }
 
        /// <summary>
        /// Lookups carry the same attribute as updates, and every wrapper shown here applies it
        /// without exception.
        /// </summary>
        [TransactionallyScoped]
        public virtual GetShipmentResponse GetShipment(GetShipmentRequest request) {
            return DoGetShipment(request);
        }
 
        [TransactionallyScoped]
        public virtual GetShipmentByIdResponse GetShipmentById(GetShipmentByIdRequest request) {
            return DoGetShipmentById(request);
        }
 
        /// <summary>
        /// GetShipmentById and GetShipmentBySequoiaQuery differ only in their request type and
        /// target Do method, and the wrapper adds no lookup logic of its own.
        /// </summary>
        [TransactionallyScoped]
        public virtual GetShipmentByQueryResponse GetShipmentBySequoiaQuery(GetShipmentByQueryRequest request) {
            return DoGetShipmentBySequoiaQuery(request);
        }
 
        /// <summary>
        /// The update result comes back exactly as DoUpdateShipment produces it, because the
        /// wrapper neither inspects nor changes the response.
        /// </summary>
        [TransactionallyScoped]
        public virtual UpdateShipmentResponse UpdateShipment(UpdateShipmentRequest request) {
            return DoUpdateShipment(request);
        }
 
        [TransactionallyScoped]
        public virtual GetLatestShipmentByAirWaybillNumberResponse GetLatestShipmentByAirWaybillNumber(GetLatestShipmentByAirWaybillNumberRequest request) {
            return DoGetLatestShipmentByAirWaybillNumber(request);
        }
 
        [TransactionallyScoped]
        public virtual UpdateFhlStatusResponse UpdateFhlStatus(UpdateFhlStatusRequest request) {
            return DoUpdateFhlStatus(request);
        }
 
        /// <summary>
        /// PrintManifest and GenerateManifest are separate operations with their own request types,
        /// and each forwards to its own Do method.
        /// </summary>
        [TransactionallyScoped]
        public virtual PrintManifestResponse PrintManifest(PrintManifestRequest request)
        {
            return DoPrintManifest(request);
        }

        [TransactionallyScoped]
        public virtual GenerateManifestResponse GenerateManifest(GenerateManifestRequest request)
        {
            return DoGenerateManifest(request);
        }

        /// <summary>
        /// AfterShipmentSaved is a separate call from UpdateShipment and nothing here triggers it,
        /// so a caller that needs both must invoke each one.
        /// </summary>
        [TransactionallyScoped]
        public virtual AfterShipmentSavedResponse AfterShipmentSaved(AfterShipmentSavedRequest request)
        {
            return DoAfterShipmentSaved(request);
        }
 
        [TransactionallyScoped]
        public virtual SaveFallbackStatusResponse SaveFallbackStatus(SaveFallbackStatusRequest request) {
            return DoSaveFallbackStatus(request);
        }
 
        [TransactionallyScoped]
        public virtual GetShipmentByMasterUcrResponse GetShipmentByMasterUcr(GetShipmentByMasterUcrRequest request) {
            return DoGetShipmentByMasterUcr(request);
        }
 
        [TransactionallyScoped]
        public virtual UpdateFwbStatusResponse UpdateFwbStatus(UpdateFwbStatusRequest request) {
            return DoUpdateFwbStatus(request);
        }
 
        [TransactionallyScoped]
        public virtual GetShipmentFallbackStatusResponse GetShipmentFallbackStatus(GetShipmentFallbackStatusRequest request) {
            return DoGetShipmentFallbackStatus(request);
        }
 
        [TransactionallyScoped]
        public virtual GetEnterpriseConfigurationResponse GetEnterpriseConfiguration(GetEnterpriseConfigurationRequest request) {
            return DoGetEnterpriseConfiguration(request);
        }
 
        [TransactionallyScoped]
        public virtual AfterShipmentRemovedFromConsolResponse AfterShipmentRemovedFromConsol(AfterShipmentRemovedFromConsolRequest request) {
            return DoAfterShipmentRemovedFromConsol(request);
        }
 
        /// <summary>
        /// GetFinalisableShipments and FinaliseShipment are independent calls, and FinaliseShipment
        /// does not call the former here.
        /// </summary>
        [TransactionallyScoped]
        public virtual GetFinalisableShipmentsResponse GetFinalisableShipments(GetFinalisableShipmentsRequest request) {
            return DoGetFinalisableShipments(request);
        }
 
        [TransactionallyScoped]
        public virtual FinaliseShipmentResponse FinaliseShipment(FinaliseShipmentRequest request) {
            return DoFinaliseShipment(request);
        }
 
        /// <summary>
        /// The signature only wraps across several lines because of its length, and the method has
        /// the same forward-and-return shape as the others.
        /// </summary>
        [TransactionallyScoped]
        public virtual DisassociatePendingShipmentDucrsFromConsolidationResponse
            DisassociatePendingShipmentDucrsFromConsolidation(
                DisassociatePendingShipmentDucrsFromConsolidationRequest request) {
            return DoDisassociatePendingShipmentDucrsFromConsolidation(request);
        }
 
        [TransactionallyScoped]
        public virtual AfterShipmentMucrClosedResponse AfterShipmentMucrClosed(AfterShipmentMucrClosedRequest request) {
            return DoAfterShipmentMucrClosed(request);
        }
 
        /// <summary>
        /// CloseShipmentMucr and AfterShipmentMucrClosed are forwarded independently, so any
        /// ordering between them is left to the caller or the Do methods.
        /// </summary>
        [TransactionallyScoped]
        public virtual CloseShipmentMucrResponse CloseShipmentMucr(CloseShipmentMucrRequest request) {
            return DoCloseShipmentMucr(request);
        }

        /// <summary>
        /// One request yields one response, and any per-shipment handling happens inside
        /// DoUpdateStateForShipments.
        /// </summary>
        [TransactionallyScoped]
        public virtual UpdateStateForShipmentsResponse UpdateStateForShipments(UpdateStateForShipmentsRequest request) {
            return DoUpdateStateForShipments(request);
        }
 
        [TransactionallyScoped]
        public virtual GetAvailableShipmentsForCtcMovementResponse GetAvailableShipmentsForCtcMovement(GetAvailableShipmentsForCtcMovementRequest request) {
            return DoGetAvailableShipmentsForCtcMovement(request);
        }

        [TransactionallyScoped]
        public virtual GetShipmentTasksResponse GetShipmentTasks(GetShipmentTasksRequest request)
        {
            return DoGetShipmentTasks(request);
        }

        /// <summary>
        /// The ICS declaration link, lookup and unlink operations mirror one another, each being a
        /// single forward to its Do method under the same attribute.
        /// </summary>
        [TransactionallyScoped]
        public virtual LinkIcsDeclarationToShipmentResponse LinkIcsDeclarationToShipment(LinkIcsDeclarationToShipmentRequest request)
        {
            return DoLinkIcsDeclarationToShipment(request);
        }

        [TransactionallyScoped]
        public virtual GetShipmentLinkedToIcsDeclarationResponse GetShipmentLinkedToIcsDeclaration(GetShipmentLinkedToIcsDeclarationRequest request)
        {
            return DoGetShipmentLinkedToIcsDeclaration(request);
        }

        [TransactionallyScoped]
        public virtual UnlinkIcsDeclarationFromShipmentResponse UnlinkIcsDeclarationFromShipment(UnlinkIcsDeclarationFromShipmentRequest request)
        {
            return DoUnlinkIcsDeclarationFromShipment(request);
        }
    }
}

/*
 * Exposes the entity-linking operations as a WCF service by forwarding each request unchanged to a
 * dedicated handler object and returning that handler's response as is. Each method builds a new
 * handler on every call, so these methods share no state between requests and need no call order.
 * Every operation has TransactionScopeRequired set, so WCF runs the handler's work inside an
 * ambient transaction. That transaction completes when the method returns normally and rolls back
 * if an exception escapes. Linking and unlinking for the same target use separate handler classes.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Service;
using CYRETIX.Sequoia.EntityLinkingService.Controllers;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DataProviderService;
using CYRETIX.Sequoia.Service.Contracts.DataProviderService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Common.AopPatterns.Transaction;
using CYRETIX.Sequoia.EntityLinkingService.Bll.Entity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    /// <summary>
    ///   Implementation of <see cref="IEntityLinkingService"/>
    /// </summary>
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        ///  Operation GetJobLinkedToStockHeader.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public GetJobLinkedToStockHeaderResponse GetJobLinkedToStockHeader(GetJobLinkedToStockHeaderRequest request)
        {
            // Reads the job linked to a stock header. The request is not checked here, so any
            // validation, including of a null request, is the handler's job. Any exception it
            // throws leaves this method and aborts the operation's transaction.
            return new EntryLinkage().GetJobLinkedToStockHeader(request);
        }

        /// <summary>
        ///  Operation GetJobLinkedToDeclaration.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public GetJobLinkedToDeclarationResponse GetJobLinkedToDeclaration(GetJobLinkedToDeclarationRequest request)
        {
            // Uses the same handler class as the stock-header lookup but a separate instance, so
            // nothing cached by the earlier call is visible here.
            return new EntryLinkage().GetJobLinkedToDeclaration(request);
        }
        
        /// <summary>
        ///  Operation LinkDeclarationItemToRemovals.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public LinkDeclarationItemToRemovalsResponse LinkDeclarationItemToRemovals(LinkDeclarationItemToRemovalsRequest request)
        {
            // Although this operation changes data, it goes through the same handler class as the
            // two lookups. Its writes join the ambient transaction, so a failure partway through
            // commits nothing.
            return new EntryLinkage().LinkDeclarationItemToRemovals(request);
        }

        /// <summary>
        ///  Operation LinkCollectionNoteToQuanebexInventory.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public LinkCollectionNoteToQuanebexInventoryResponse LinkCollectionNoteToQuanebexInventory(LinkCollectionNoteToQuanebexInventoryRequest request)
        {
            // Quanebex inventory linking goes through its own handler class. Its reverse,
            // UnlinkCollectionNoteFromQuanebexInventory, uses a different class, so a change to
            // how links are stored must be made in both.
            return new QuanebexLinkage().Link(request);
        }

        /// <summary>
        ///  Operation LinkCollectionNoteToAgentInventory.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public LinkCollectionNoteToAgentInventoryResponse LinkCollectionNoteToAgentInventory(LinkCollectionNoteToAgentInventoryRequest request)
        {
            // Agent inventory links are handled apart from Quanebex links, even though both attach
            // a collection note to inventory. The response comes straight from the handler.
            return new AgentLinkage().Link(request);
        }        

        /// <summary>
        ///  Operation LinkDeliveryNoteToShipment.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public LinkDeliveryNoteToShipmentResponse LinkDeliveryNoteToShipment(LinkDeliveryNoteToShipmentRequest request)
        {
            // Links a delivery note to a shipment. If the handler throws, the transaction scope is
            // not completed and nothing is written.
            return new ShipmentLinkage().LinkDeliveryNoteToShipment(request);
        }

        /// <summary>
        ///  Operation LinkDeliveryNoteToConsolidation.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public LinkDeliveryNoteToConsolidationResponse LinkDeliveryNoteToConsolidation(LinkDeliveryNoteToConsolidationRequest request)
        {
            // Consolidation linking has its own handler, separate from shipment linking. Its
            // reverse is handled by ConsolidationUnlinkage.
            return new ConsolidationLinkage().LinkDeliveryNoteToConsolidation(request);
        }

        /// <summary>
        ///  Operation UnlinkCollectionNoteFromQuanebexInventory.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public UnlinkCollectionNoteFromQuanebexInventoryResponse UnlinkCollectionNoteFromQuanebexInventory(UnlinkCollectionNoteFromQuanebexInventoryRequest request)
        {
            // Reverses LinkCollectionNoteToQuanebexInventory. It runs in a transaction of its own,
            // so a link made in an earlier call stays in place if this unlink fails.
            return new QuanebexUnlinkage().Unlink(request);
        }   

        /// <summary>
        ///  Operation UnlinkCollectionNoteFromAgentInventory.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public UnlinkCollectionNoteFromAgentInventoryResponse UnlinkCollectionNoteFromAgentInventory(UnlinkCollectionNoteFromAgentInventoryRequest request)
        {
            // Reverses the agent inventory link through AgentUnlinkage rather than the class that
            // created the link.
            return new AgentUnlinkage().Unlink(request);
        }

        /// <summary>
        ///  Operation UnlinkDeliveryNoteFromShipment.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public UnlinkDeliveryNoteFromShipmentResponse UnlinkDeliveryNoteFromShipment(UnlinkDeliveryNoteFromShipmentRequest request)
        {
            // Reverses LinkDeliveryNoteToShipment. The handler's method name matches the operation
            // name, unlike the Link/Unlink naming used by the inventory handlers.
            return new ShipmentUnlinkage().UnlinkDeliveryNoteFromShipment(request);
        }

        /// <summary>
        ///  Operation UnlinkDeliveryNoteFromConsolidation.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public UnlinkDeliveryNoteFromConsolidationResponse UnlinkDeliveryNoteFromConsolidation(UnlinkDeliveryNoteFromConsolidationRequest request)
        {
            // Reverses LinkDeliveryNoteToConsolidation within this operation's own transaction
            // scope.
            return new ConsolidationUnlinkage().UnlinkDeliveryNoteFromConsolidation(request);
        }

        /// <summary>
        ///  Operation UnlinkDeliveryNoteFromJob.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public UnlinkDeliveryNoteFromJobResponse UnlinkDeliveryNoteFromJob(UnlinkDeliveryNoteFromJobRequest request)
        {
            // Removing a delivery note from a job uses a handler of its own, apart from the
            // shipment and consolidation unlink handlers.
            return new DeliveryNoteUnlinkage().Unlink(request);
        }

        /// <summary>
        ///  Operation UnlinkCollectionNoteFromJob.
        ///  See interface description for details.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [AddLogMessageToStackTraceOnException]
        public UnlinkCollectionNoteFromJobResponse UnlinkCollectionNoteFromJob(UnlinkCollectionNoteFromJobRequest request)
        {
            // Removing a collection note from a job uses its own handler, apart from the Quanebex
            // and agent inventory unlink paths.
            return new CollectionNoteUnlinkage().Unlink(request);
        }
    }
}

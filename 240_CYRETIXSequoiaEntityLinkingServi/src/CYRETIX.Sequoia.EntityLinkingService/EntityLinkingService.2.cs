using System;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using System.ServiceModel;
using System.Linq;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.EntityLinkingService
{
	public partial class EntityLinkingService : IEntityLinkingService
	{
        private LinkDeclarationItemToRemovalsResponse ProcessLinkDeclarationItemToRemovals(LinkDeclarationItemToRemovalsRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to LinkDeclarationItemToRemovals for stock removal(s) with id: [{0}]",                 String.Join(", ", request.RemovalsIdentifiers.Select(y => y.EntityId).ToList())));

            m_DataProvider.LinkDeclarationItemToRemovals(request.DeclarationIdentifier.EntityId,
                                                                request.DeclarationItemIdentifier.EntityId,
                                                                request.RemovalsIdentifiers.Select(x => x.EntityId).ToList());

            return new LinkDeclarationItemToRemovalsResponse();
        }

        /// <summary>
        /// Links a Collection Note to a QUANEBEX inventory
        /// </summary>
        /// <param name="request">Contains the Collection Note identifier and QUANEBEX to link</param>
        private LinkCollectionNoteToQuanebexInventoryResponse ProcessLinkCollectionNoteToQuanebexInventory(LinkCollectionNoteToQuanebexInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to LinkCollectionNoteToQuanebexInventory with CollectionNote ID: [{0}] and QuanebexInventory ID: [{1}]",
                request.CollectionNoteIdentifier.EntityId, request.QuanebexInventoryIdentifier.EntityId));

            m_DataProvider.LinkCollectionNoteToQuanebexInventory(request.CollectionNoteIdentifier.EntityId, request.QuanebexInventoryIdentifier.EntityId);

            return new LinkCollectionNoteToQuanebexInventoryResponse();
        }

        /// <summary>
        /// Links a Collection Note to a Agent inventory
        /// </summary>
        /// <param name="request">Contains the Collection Note identifier and Agent to link</param>
        private LinkCollectionNoteToAgentInventoryResponse ProcessLinkCollectionNoteToAgentInventory(LinkCollectionNoteToAgentInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to LinkCollectionNoteToAgentInventory with CollectionNote ID: [{0}] and AgentInventory ID: [{1}]",
                request.CollectionNoteIdentifier.EntityId, request.AgentInventoryToLinkTo.EntityId));

            m_DataProvider.LinkCollectionNoteToAgentInventory(request.CollectionNoteIdentifier.EntityId, request.AgentInventoryToLinkTo.EntityId);

            return new LinkCollectionNoteToAgentInventoryResponse();
        }

        /// <summary>
        /// Links a Delivery Note to a Shipment
        /// </summary>
        /// <param name="request">Contains the Delivery Note identifier and Shipment to link</param>
        private LinkDeliveryNoteToShipmentResponse ProcessLinkDeliveryNoteToShipment(LinkDeliveryNoteToShipmentRequest request)
        {
            Logger.Debug(x => x.Message("Received request to LinkDeliveryNoteToShipment with DeliveryNote ID: [{0}] and Shipment ID: [{1}]", 
                request.DeliveryNoteIdentifier.EntityId, request.ShipmentToLinkTo.EntityId));

            m_DataProvider.LinkDeliveryNoteToShipment(request.DeliveryNoteIdentifier.EntityId, request.ShipmentToLinkTo.EntityId);

            return new LinkDeliveryNoteToShipmentResponse();
        }

        /// <summary>
        /// Links a Delivery Note to a Consolidation
        /// </summary>
        /// <param name="request">Contains the Delivery Note identifier and Consolidation to link</param>
        private LinkDeliveryNoteToConsolidationResponse ProcessLinkDeliveryNoteToConsolidation(LinkDeliveryNoteToConsolidationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to LinkDeliveryNoteToColsolidation with DeliveryNote ID: [{0}] and Consolidation ID: [{1}]",
                request.DeliveryNoteIdentifier, request.ConsolidationToLinkTo));

            m_DataProvider.LinkDeliveryNoteToConsolidation(request.DeliveryNoteIdentifier.EntityId, request.ConsolidationToLinkTo.EntityId);

            return new LinkDeliveryNoteToConsolidationResponse();
        }

        /// <summary>
        /// Unlinks a Collection Note to a QUANEBEX inventory
        /// </summary>
        /// <param name="request">Contains the Collection Note identifier and QUANEBEX to unlink</param>
        private UnlinkCollectionNoteFromQuanebexInventoryResponse ProcessUnlinkCollectionNoteFromQuanebexInventory(UnlinkCollectionNoteFromQuanebexInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to UnlinkCollectionNoteFromQuanebexInventory with CollectionNote ID: [{0}] and QuanebexInventory ID: [{1}]",
                request.CollectionNoteIdentifier, request.QuanebexInventoryToUnlinkFrom));

            m_DataProvider.UnlinkColectionNoteFromQuanebexInventory(request.CollectionNoteIdentifier.EntityId, request.QuanebexInventoryToUnlinkFrom.EntityId);

            return new UnlinkCollectionNoteFromQuanebexInventoryResponse();
        }

        /// <summary>
        /// Unlinks a Collection Note to a Agent inventory
        /// </summary>
        /// <param name="request">Contains the Collection Note identifier and Agent inventory to unlink</param>
        private UnlinkCollectionNoteFromAgentInventoryResponse ProcessUnlinkCollectionNoteFromAgentInventory(UnlinkCollectionNoteFromAgentInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to UnlinkCollectionNoteToAgentInventory with CollectionNote ID: [{0}] and AgentInventory ID: [{1}]",
                request.CollectionNoteIdentifier.EntityId, request.AgentInventoryToUnlinkFrom.EntityId));

            m_DataProvider.UnlinkCollectionNoteFromAgentInventory(request.CollectionNoteIdentifier.EntityId, request.AgentInventoryToUnlinkFrom.EntityId);

            return new UnlinkCollectionNoteFromAgentInventoryResponse();
        }
	}
}

/*
 * Links a CDS declaration to an agent inventory record under one-to-one rules, unlinks it again,
 * and unlinks a shipment from a consolidation after confirming the link. Linking runs its checks
 * in order: a Chief declaration on the inventory is a fault, a different CDS declaration on the
 * inventory is a fault, the same CDS declaration already there returns without writing, and the
 * CDS declaration linked to a different inventory is a fault. Only when every check passes is the
 * link written.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.EntityLinkingService.Properties;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
namespace CYRETIX.Sequoia.EntityLinkingService
{
    public partial class EntityLinkingService
    {
        public LinkCdsDeclarationToAgentInventoryResponse LinkCdsDeclarationToAgentInventory(LinkCdsDeclarationToAgentInventoryRequest request)
        {
            var agentInventoryIdentifier = request.AgentInventoryId.ToDomain(m_DomainEntitiesProvider);
            var cdsDeclarationIdentifier = request.CdsDeclarationId.ToDomain(m_DomainEntitiesProvider);
            Logger.Info(x => x.Message("Processing request to link Cds Declaration with ID [{0}] to AgentInventory [{1}]", cdsDeclarationIdentifier.Id, agentInventoryIdentifier.Id));
            // Any Chief declaration on the inventory blocks the link, whichever CDS declaration is
            // requested.
            var chiefDeclarationId = m_DataProvider.GetDeclarationIdLinkedToAgentInventory(agentInventoryIdentifier.Id);
            if (chiefDeclarationId != null)
            {
                Logger.Error(x => x.Message("AgentInventory with ID [{0}] is currently linked to Chief Declaration with ID [{1}]", agentInventoryIdentifier.Id, chiefDeclarationId));
                throw new FaultException<AgentInventoryAlreadyAssociatedToDeclarationFault>(new AgentInventoryAlreadyAssociatedToDeclarationFault() 
                { ValidationErrors = { Resources.AgentInventoryAlreadyAssociatedToDeclarationErrorMessage } }, 
                new FaultReason("Link CdsDeclaration To AgentInventory Validation"));
            }
            var cdsAssociatedToAgentInventory = m_DataProvider.GetCdsDeclarationIdAssociatedToAgentInventory(agentInventoryIdentifier.Id);
            // For example, with inventory A linked to CDS X, a request for CDS Y faults here,
            // while a request for X passes to the early return below.
            if (cdsAssociatedToAgentInventory != null && !cdsAssociatedToAgentInventory.Value.Equals(cdsDeclarationIdentifier.Id))
            {
                Logger.Error(x => x.Message("AgentInventory with ID [{0}] is currently linked to Cds Declaration with ID [{1}]", agentInventoryIdentifier.Id, cdsAssociatedToAgentInventory));
                throw new FaultException<AgentInventoryAlreadyAssociatedToDeclarationFault>(new AgentInventoryAlreadyAssociatedToDeclarationFault() 
                { ValidationErrors = { Resources.AgentInventoryAlreadyAssociatedToDeclarationErrorMessage } }, 
                new FaultReason("Link CdsDeclaration To AgentInventory Validation"));
            }
            // The response is created before the repeat check, so the repeat path and the write
            // path return the same empty response.
            LinkCdsDeclarationToAgentInventoryResponse result = new LinkCdsDeclarationToAgentInventoryResponse();
            // A repeated request for an existing link returns without calling the data provider
            // again, so linking is idempotent.
            if (cdsAssociatedToAgentInventory != null && cdsAssociatedToAgentInventory.Value.Equals(cdsDeclarationIdentifier.Id))
            {
                Logger.Debug(x => x.Message("AgentInventoryID [{0}] is already associated with Cds DeclarationID {1}", agentInventoryIdentifier.Id, cdsDeclarationIdentifier.Id));
                return result;
            }
            // This checks the reverse direction: the CDS declaration must not already be linked to
            // another inventory.
            var agentInventoryIdAssociatedToCds = m_DataProvider.GetAgentInventoryIdAssociatedToCdsDeclaration(cdsDeclarationIdentifier.Id);
            if (agentInventoryIdAssociatedToCds != null && !agentInventoryIdAssociatedToCds.Value.Equals(agentInventoryIdentifier.Id))
            {
                Logger.Error(x=>x.Message(" Cds Declaration with ID [{0}] is currently linked to AgentInventory with ID [{1}]", cdsDeclarationIdentifier.Id, agentInventoryIdAssociatedToCds));
                // A different fault type from the inventory-side checks, so clients can tell which
                // side of the link was already taken.
                throw new FaultException<DeclarationAlreadyAssociatedToAgentInventoryFault>(new DeclarationAlreadyAssociatedToAgentInventoryFault() 
                { ValidationErrors = { Resources.AgentInventoryAlreadyAssociatedToDeclarationErrorMessage } }, 
                new FaultReason("Link CdsDeclaration To AgentInventory Validation"));
            }
            // The CDS declaration Id is passed first, then the agent inventory Id.
            m_DataProvider.LinkCdsDeclarationToAgentInventory(cdsDeclarationIdentifier.Id, agentInventoryIdentifier.Id);
            return result;
        }
        /// <summary>
        /// Only the CDS declaration Id is given, so the unlink is identified by the declaration
        /// alone.
        /// </summary>
        public UnlinkCdsDeclarationFromAgentInventoryResponse UnlinkCdsDeclarationFromAgentInventory(UnlinkCdsDeclarationFromAgentInventoryRequest request)
        {
            var cdsDeclarationIdentifier = request.CdsDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Info(x => x.Message("Processing request to unlink Cds Declaration [{0}] from AgentInventory", cdsDeclarationIdentifier.Id));
            m_DataProvider.UnlinkCdsDeclarationFromAgentInventory(cdsDeclarationIdentifier.Id);
            Logger.Debug(x => x.Message(string.Format("Cds declaration with ID [{0}] successfully unlink from agent inventory record",cdsDeclarationIdentifier.Id)));
            return new UnlinkCdsDeclarationFromAgentInventoryResponse();
        }
        public UnlinkShipmentFromConsolidationResponse UnlinkShipmentFromConsolidation(UnlinkShipmentFromConsolidationRequest unlinkShipmentFromConsolidationRequest)
        {
            var shipmentIdentifier = unlinkShipmentFromConsolidationRequest.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider);
            var consolidationIdentifier = unlinkShipmentFromConsolidationRequest.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received request to UnlinkShipmentFromConsolidationResponse with Shipment ID: [{0}] and ConsolidationID: [{1}]",
                                        shipmentIdentifier.Id, consolidationIdentifier.Id));
            // The current link is read first, so only the consolidation the shipment is actually
            // linked to can be named in the unlink.
            var linkedConsolidationId = m_DataProvider.GetConsolidationAssociatedToShipment(shipmentIdentifier.Id);
            // For example, a shipment linked to C1 with a request naming C2, or a shipment with no
            // link, throws InvalidOperationException, not a FaultException, and nothing is
            // unlinked.
            if (linkedConsolidationId == null || linkedConsolidationId.Value != consolidationIdentifier.Id)
            {
                throw new InvalidOperationException("Shipment is not linked to this Consolidation");
            }
            m_DataProvider.UnlinkShipmentFromConsolidation(shipmentIdentifier.Id, consolidationIdentifier.Id);
            return new UnlinkShipmentFromConsolidationResponse();
        }
    }
}

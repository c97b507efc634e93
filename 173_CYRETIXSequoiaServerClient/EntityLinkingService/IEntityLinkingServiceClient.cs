/*
 * Declares the client contract for creating, removing and querying links between records such as
 * jobs, declarations, agent inventory, collection and delivery notes, shipments, consolidations,
 * air waybills, barcode labels, ocean documents and job costing headers. The Guid-based members at
 * the top identify records by raw Guid, and a few lookups take string reference fields, while most
 * members pass IEntityIdentifier values in and out. Link and unlink members return void. Lookups
 * return one identifier, an IList of identifiers, a string, or a domain interface such as
 * IAgentInventory, IJobHeader, ICollectionNote or IDeliveryNote. The contract itself imposes no
 * call order; each member takes only the identifiers it needs.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.EntityLinkingService
{
    /// <summary>
    /// Extends IServiceClient, so an implementer must meet that base contract as well as every link
    /// and lookup member declared here.
    /// </summary>
    public interface IEntityLinkingServiceClient : IServiceClient
    {
        /// <summary>
        /// Links an Unload with Agent Inventory continue.
        /// </summary>
        void LinkAgentInventoryToJob(Guid agentInventoryId, Guid jobHeaderId);

        /// <summary>
        /// Links a Job to a Declaration.
        /// </summary>
        void LinkJobToDeclaration(Guid jobHeaderId, Guid declarationId);

        /// <summary>
        /// Links the agent inventory to declaration.
        /// </summary>
        void LinkAgentInventoryToDeclaration(Guid agentInventoryId, Guid declarationId);

        /// <summary>
        /// Unlinks an Unload from Agent Inventory continue.
        /// </summary>
        void UnlinkAgentInventoryFromJob(Guid? agentInventoryId, Guid? jobHeaderId);

        /// <summary>
        /// Unlinks a job from the declaration
        /// </summary>
        void UnlinkJobFromDeclaration(Guid declarationId);

        /// <summary>
        /// Unlinks the agent inventory from the declaration
        /// </summary>
        void UnlinkAgentInventoryFromDeclaration(Guid? declarationId);


        /// <summary>
        /// Unlike its neighbours, this takes the job and shipment as string references rather than
        /// Guid or IEntityIdentifier values, so callers pass the references as text.
        /// </summary>
        void LinkJobToShipment(string jobReference, string shipmentReference);

        /// <summary>
        /// Returns the whole IAgentInventory domain object, keyed by a raw Guid.
        /// GetDeclarationLinkedToAgentInventory goes the other way but yields only an
        /// IEntityIdentifier.
        /// </summary>
        IAgentInventory GetAgentInventoryLinkedToDeclaration(Guid declarationId);

        /// <summary>
        /// The agent inventory is named by these seven strings instead of an identifier, so callers
        /// need its field values. The linked job comes back as a string, not an identifier or
        /// IJobHeader.
        /// </summary>
        string GetJobLinkedToAgentInventory(string nominatedAgentCode, string shedCode, string airportCode, string prefix, string master, string house, string splitReference);

        /// <summary>
        /// Reverse direction of GetJobLinkedToAgentInventory: a job reference string goes in and
        /// the linked IAgentInventory object comes out.
        /// </summary>
        IAgentInventory GetAgentInventoryLinkedToJob(string jobReference);

        /// <summary>
        /// Returns the full IJobHeader. GetStockHeaderLinkedToJob is the reverse lookup and returns
        /// only an identifier.
        /// </summary>
        IJobHeader GetJobLinkedToStockHeader(IEntityIdentifier stockHeaderIdentifier);

        /// <summary>
        /// Gets the header of the Job linked to the declaration.
        /// </summary>
        IJobHeader GetJobLinkedToDeclaration(IEntityIdentifier declarationIdentifier);

        /// <summary>
        /// Associated the Declaration Item with a IRemovals instance.
        /// </summary>
        void LinkDeclarationItemToRemovals(IEntityIdentifier declarationIdentifier, IEntityIdentifier declarationItemIdentifier, IList<IEntityIdentifier> removals);

        /// <summary>
        /// Creates the QUANEBEX to Collection Note association records. Used in Central Inventory, when stocking from QUANEBEX.
        /// </summary>
        void LinkCollectionNoteToQuanebexInventory(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier quanebexInventoryIdentifier);

        /// <summary>
        /// Creates the Agent Inventory to Collection Note association records. Used in Central Inventory, when stocking from Agent Inventory.
        /// </summary>
        void LinkCollectionNoteToAgentInventory(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier agentInventoryIdentifier);

        /// <summary>
        /// Delivery notes pair with a shipment or a consolidation, and each pairing has its own
        /// Link, Unlink and GetDeliveryNoteFor member. These unlink members take both identifiers,
        /// while the air waybill and barcode unlinks take only the child's identifier.
        /// </summary>
        void LinkDeliveryNoteToShipment(IEntityIdentifier deliveryNoteIdentifier, IEntityIdentifier shipmentIdentifier);

        void LinkDeliveryNoteToConsolidation(IEntityIdentifier deliveryNoteIdentifier, IEntityIdentifier consolidationIdentifier);

        void UnlinkCollectionNoteFromQuanebexInventory(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier quanebexInventoryIdentifier);

        void UnlinkCollectionNoteFromAgentInventory(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier agentInventoryIdentifier);

        void UnlinkDeliveryNoteFromShipment(IEntityIdentifier deliveryNoteIdentifier, IEntityIdentifier shipmentIdentifier);

        void UnlinkDeliveryNoteFromConsolidation(IEntityIdentifier deliveryNoteIdentifier, IEntityIdentifier consolidationIdentifier);

        /// <summary>
        /// The delivery-note and collection-note unlinks from a job both take the note and the job
        /// identifiers.
        /// </summary>
        void UnlinkDeliveryNoteFromJob(IEntityIdentifier deliveryNoteIdentifier, IEntityIdentifier jobIdentifier);

        void UnlinkCollectionNoteFromJob(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier jobIdentifier);

        /// <summary>
        /// The note getters are keyed by the identifier of the other end and return the note
        /// object. The Get…RelatedTo… members below map back from a note to that end as an
        /// identifier.
        /// </summary>
        ICollectionNote GetCollectionNoteForQuanebexInventory(IEntityIdentifier identifier);
        
        ICollectionNote GetCollectionNoteForAgentInventory(IEntityIdentifier identifier);

        IDeliveryNote GetDeliveryNoteForShipment(IEntityIdentifier identifier);

        IDeliveryNote GetDeliveryNoteForConsolidation(IEntityIdentifier identifier);

        ICollectionNote GetCollectionNoteForJob(IEntityIdentifier identifier);

        IDeliveryNote GetDeliveryNoteForJob(IEntityIdentifier identifier);

        IEntityIdentifier GetQuanebexInventoryIdentifierRelatedToCollectionNote(IEntityIdentifier collectionNoteIdentifier);

        IEntityIdentifier GetAgentInventoryIdentifierRelatedToCollectionNote(IEntityIdentifier collectionNoteIdentifier);

        IEntityIdentifier GetJobHeaderIdentifierRelatedToCollectionNote(IEntityIdentifier collectionNoteIdentifier);

        IEntityIdentifier GetJobHeaderIdentifierRelatedToDeliveryNote(IEntityIdentifier deliveryNoteIdentifier);

        IEntityIdentifier GetShipmentIdentifierRelatedToDeliveryNote(IEntityIdentifier deliveryNoteIdentifier);

        IEntityIdentifier GetConsolidationIdentifierRelatedToDeliveryNote(IEntityIdentifier deliveryNoteIdentifier);

        /// <summary>
        /// Fully qualifying the type is equivalent to the IList used elsewhere, since
        /// System.Collections.Generic is already imported. A list is returned because a
        /// consolidation can have several shipments, while GetConsolidationAssociatedToShipment
        /// returns one identifier.
        /// </summary>
        System.Collections.Generic.IList<IEntityIdentifier> GetShipmentsAssociatedToConsolidation(IEntityIdentifier consolidationIdentifier);
        
        IEntityIdentifier GetMasterAirWaybillAssociatedToConsolidation(IEntityIdentifier consolidationIdentifier);
        
        IEntityIdentifier GetMasterHouseAirWaybillAssociatedToConsolidation(IEntityIdentifier consolidationIdentifier);
        
        IEntityIdentifier GetMasterAirWaybillAssociatedToShipment(IEntityIdentifier shipmentIdentifier);
        
        IEntityIdentifier GetHouseAirWaybillAssociatedToShipment(IEntityIdentifier shipmentIdentifier);

        void LinkAirWaybillToConsolidation(IEntityIdentifier airWaybillIdentifier, IEntityIdentifier consolidationIdentifier);

        void LinkAirWaybillToShipment(IEntityIdentifier airWaybillIdentifier, IEntityIdentifier shipmentIdentifier);

        /// <summary>
        /// Both air waybill unlinks take only the air waybill identifier, so the link is named from
        /// that side alone. The two getters below read it back the same way.
        /// </summary>
        void UnLinkAirWaybillFromConsolidation(IEntityIdentifier airWaybillIdentifier);

        void UnLinkAirWaybillFromShipment(IEntityIdentifier airWaybillIdentifier);

        IEntityIdentifier GetShipmentLinkedToAirWaybill(IEntityIdentifier airWaybillIdentifier);

        IEntityIdentifier GetConsolidationLinkedToAirWaybill(IEntityIdentifier airWaybillIdentifier);

        void LinkBarcodeLabelToShipment(IEntityIdentifier barcodeIdentifier, IEntityIdentifier shipmentIdentifier);

        void UnlinkBarcodeLabelFromShipment(IEntityIdentifier barcodeIdentifier);

        /// <summary>
        /// The isMaster flag is passed with the shipment identifier, so the lookup is qualified by
        /// both values and returns a single identifier.
        /// </summary>
        IEntityIdentifier GetBarcodeLabelLinkedToShipment(IEntityIdentifier shipmentIdentifier, bool isMaster);

        void LinkBarcodeLabelToConsolidation(IEntityIdentifier barcodeIdentifier, IEntityIdentifier consolidationIdentifier);
        
        void UnlinkBarcodeLabelFromConsolidation(IEntityIdentifier barcodeIdentifier);
        
        IEntityIdentifier GetBarcodeLabelLinkedToConsolidation(IEntityIdentifier consolidationIdentifier, bool isMaster);

        IEntityIdentifier GetConsolidationAssociatedToShipment(IEntityIdentifier shipmentIdentifier);

        /// <summary>
        /// Security declarations link to a shipment or a consolidation. Both unlinks take only the
        /// declaration identifier, and both getters are keyed by the shipment or the consolidation.
        /// </summary>
        void LinkConsignmentSecurityDeclarationToShipment(IEntityIdentifier consignmentSecurityDeclarationIdenitIdentifier, IEntityIdentifier shipmentIdentifier);
        
        void UnlinkConsignmentSecurityDeclarationFromShipment(IEntityIdentifier consignmentSecurityDeclarationIdenitIdentifier);
        
        void LinkConsignmentSecurityDeclarationToConsolidation(IEntityIdentifier consignmentSecurityDeclaration, IEntityIdentifier consolidationIdentifier);
        
        void UnlinkConsignmentSecurityDeclarationFromConsolidation(IEntityIdentifier consignmentSecurityDeclarationIdenitIdentifier);

        IEntityIdentifier GetConsignmentSecurityDeclarationLinkedToShipment(IEntityIdentifier shipmentIdentifier);

        IEntityIdentifier GetConsignmentSecurityDeclarationLinkedToConsolidation(IEntityIdentifier consolidationIdentifer);

        /// <summary>
        /// Returns a list, so one shipment can have several jobs under this contract, whereas
        /// GetShipmentAssociatedToJob returns a single identifier.
        /// </summary>
        IList<IEntityIdentifier> GetJobsLinkedToShipment(IEntityIdentifier shipmentIdentifier);
        
        IEntityIdentifier GetCfspFrontierDeclarationLinkedToJob(IEntityIdentifier jobIdentifier);

        void LinkOceanDocumentToShipment(IEntityIdentifier oceanDocumentIdentifier, IEntityIdentifier shipmentIdentifier);

        void LinkOceanDocumentToConsolidation(IEntityIdentifier oceanDocumentIdentifier, IEntityIdentifier consolidationIdentifier);

        /// <summary>
        /// Ocean document unlinks, like the air waybill ones, take only the document identifier.
        /// </summary>
        void UnlinkOceanDocumentFromShipment(IEntityIdentifier oceanDocumentIdentifier);

        void UnlinkOceanDocumentFromConsolidation(IEntityIdentifier oceanDocumentIdentifier);

        IEntityIdentifier GetOceanDocumentLinkedToShipment(IEntityIdentifier shipmentIdentifier);
        
        IEntityIdentifier GetOceanDocumentLinkedToConsolidation(IEntityIdentifier consolidationIdentifier);

        IList<IEntityIdentifier> GetDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier);

        /// <summary>
        /// Job costing headers are linked by the members below to a shipment, a consolidation or a
        /// Quanebex inventory. The parent getters return one IEntityIdentifier without a type that
        /// says which of these it is.
        /// </summary>
        IEntityIdentifier GetJobCostingHeaderIdentifierAssociatedToParent(IEntityIdentifier parent);

        IEntityIdentifier GetShipmentAssociatedToJob(IEntityIdentifier jobIdentifier);

        IEntityIdentifier GetParentAssociatedToJobCostingHeader(IEntityIdentifier jobCostingHeader);
        
        void LinkJobCostingHeaderToShipment(IEntityIdentifier jobCostingIdentifier, IEntityIdentifier shipmentIdentifier);
        
        void LinkJobCostingHeaderToConsolidation(IEntityIdentifier jobCostingIdentifier, IEntityIdentifier consolidationIdentifier);

        /// <summary>
        /// Each Ncts lookup is keyed by the same nctsIdentifier and returns one related identifier.
        /// </summary>
        IEntityIdentifier GetNctsDeclarationAssociatedToNctsMovement(IEntityIdentifier nctsIdentifier);

        IEntityIdentifier GetNctsArrivalAssociatedToNctsMovement(IEntityIdentifier nctsIdentifier);

        IEntityIdentifier GetNctsUnloadingRemarksAssociatedToNctsMovement(IEntityIdentifier nctsIdentifier);

        IEntityIdentifier GetJobHeaderLinkedToAgentInventory(IEntityIdentifier agentInventoryIdentifier);
        
        void LinkJobCostingHeaderToQuanebexInventory(IEntityIdentifier jobCostingIdentifier, IEntityIdentifier quanebexInventoryIdentifier);
        
        /// <summary>
        /// Takes only the header identifier, so it removes the link to whichever parent it has
        /// without the caller naming that parent.
        /// </summary>
        void UnlinkJobCostingHeaderFromParent(IEntityIdentifier jobCostingHeaderIdentifier);

        IEntityIdentifier GetJobHeaderIdentifierLinkedToDeclaration(IEntityIdentifier declarationIdentifier);

        /// <summary>
        /// Generic counterparts of the specific note-to-parent getters, returning one
        /// IEntityIdentifier for the parent.
        /// </summary>
        IEntityIdentifier GetParentAssociatedToCollectionNote(IEntityIdentifier collectionNoteIdentifier);
        
        IEntityIdentifier GetParentAssociatedToDeliveryNote(IEntityIdentifier deliveryNoteIdentifier);

        /// <summary>
        /// Link and UnlinkShipmentFromConsolidation both take the shipment and the consolidation
        /// identifiers.
        /// </summary>
        void LinkShipmentToConsolidation(IEntityIdentifier shipmentIdentifier, IEntityIdentifier consolidationIdentifier);

        IEntityIdentifier GetRemovalDeclarationAssociatedToAgentInventory(IEntityIdentifier agentInventoryIdentifier);
        
        IEntityIdentifier GetStockHeaderLinkedToJob(IEntityIdentifier jobHeaderIdentifier);
        
        IEntityIdentifier GetJobLinkedToCdsDeclaration(IEntityIdentifier declarationIdentifier);

        IEntityIdentifier GetDeclarationLinkedToAgentInventory(IEntityIdentifier agentInventoryIdentifier);

        void LinkDepHeaderToDeclaration(IEntityIdentifier depHeaderIdentifier, IEntityIdentifier declarationIdentifier);

        /// <summary>
        /// Unlike LinkDepHeaderToDeclaration, this also takes associatedDeclarationIdentifier
        /// alongside the job.
        /// </summary>
        void LinkDepHeaderToJob(IEntityIdentifier depHeaderIdentifier, IEntityIdentifier jobIdentifier, IEntityIdentifier associatedDeclarationIdentifier);
        
        IEntityIdentifier GetCdsDeclarationAssociatedToAgentInventory(IEntityIdentifier agentInventoryIdentifier);
        
        void LinkCdsDeclarationToAgentInventory(IEntityIdentifier cdsDeclarationIdentifier, IEntityIdentifier agentInventoryIdentifier);

        /// <summary>
        /// Takes only the declaration identifier, while the matching link member takes both ends.
        /// </summary>
        void UnlinkCdsDeclarationFromAgentInventory(IEntityIdentifier declarationIdentifier);

        IList<IEntityIdentifier> GetCdsDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier);

        /// <summary>
        /// Returns strings rather than identifiers, one per reference linked to the job.
        /// </summary>
        IList<string> GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(IEntityIdentifier jobIdentifier);

        
        void UnlinkShipmentFromConsolidation(IEntityIdentifier shipmentIdentifier, IEntityIdentifier consolidationIdentifier);

        IEntityIdentifier GetQuanebexInventoryAssociatedToAgentInventory(IEntityIdentifier agentInventoryIdentifier);

        /// <summary>
        /// Returns a collection of Identifiers of Cds Offline Import declaration linked to job.
        /// </summary>
        IList<IEntityIdentifier> GetOfflineCdsDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier);

        /// <summary>
        /// Keyed by cdsOliIdentifier; returns a single identifier.
        /// </summary>
        IEntityIdentifier GetStockRecordAssociatedWithCdsOfflineImportDeclaration(IEntityIdentifier cdsOliIdentifier);

        /// <summary>
        /// Takes only the dep header identifier; GetDepHeaderIdentifiersLinkedToCdsDecalration
        /// returns a list, so a Cds declaration can have several dep headers.
        /// </summary>
        void UnlinkCdsDeclarationFromDep(IEntityIdentifier depHeaderIdentifier);

        IList<IEntityIdentifier> GetDepHeaderIdentifiersLinkedToCdsDecalration(IEntityIdentifier cdsDeclarationIdentifier);

        /// <summary>
        /// Returns a collection of Identifiers for Cds Offline Export declaration linked to job.
        /// </summary>
        IList<IEntityIdentifier> GetOfflineCdsExportDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier);
        
        /// <summary>
        /// Lookup and link for the safety and security declaration of a Cds declaration, each
        /// taking one identifier per end.
        /// </summary>
        IEntityIdentifier GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier);
        void LinkSafetyAndSecurityDeclarationToCdsDeclaration(IEntityIdentifier safetyAndSecurityDeclarationIdentifier, IEntityIdentifier cdsDeclarationIdentifier);

        /// <summary>
        /// One call links an Ics declaration to a whole list of Cds declarations, and the unlink
        /// takes only the Ics identifier. The getters below return single identifiers in either
        /// direction.
        /// </summary>
        void LinkIcsDeclarationToCdsDeclarations(IEntityIdentifier icsDeclarationIdentifier, IList<IEntityIdentifier> cdsDeclarationIdentifiers);
        void UnlinkIcsDeclarationFromCdsDeclarations(IEntityIdentifier icsDeclarationIdentifier);
        IEntityIdentifier GetIcsDeclarationLinkedToCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier);
        IEntityIdentifier GetJobLinkedToIcsDeclaration(IEntityIdentifier declarationIdentifier);
        IEntityIdentifier GetCdsDeclarationLinkedToIcsDeclaration(IEntityIdentifier icsDeclarationIdentifier);
        /// <summary>
        /// These return lists, keyed by a job header, a shipment or a consolidation.
        /// </summary>
        IList<IEntityIdentifier> GetIcsDeclarationsLinkedToJobHeader(IEntityIdentifier jobIdentifier);
        IList<IEntityIdentifier> GetIcsDeclarationsLinkedToShipment(IEntityIdentifier shipmentIdentifier);
        IList<IEntityIdentifier> GetIcsDeclarationsLinkedToConsolidation(IEntityIdentifier consolidationIdentifier);
    }
}

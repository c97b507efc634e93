/*
 * Declares operations that create, remove and look up links between records identified by Guid,
 * such as jobs, agent inventory, declarations, shipments, consolidations, collection and delivery
 * notes, air waybills, barcode labels and job costing headers. Link methods take the ids of both
 * ends, but many unlink methods take only one id, so the other end has to be found from that one
 * record. Lookups return Guid?, a plain Guid or a list; a plain Guid cannot be null. Some link and
 * unlink calls also take a userId, and a few address records by string references instead of
 * Guids.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Members come in link, unlink and lookup groups for each pair of record kinds, and the two
    /// directions of a pair differ in signature: UnlinkAgentInventoryFromJob takes the inventory
    /// id, while UnlinkJobFromAgentInventory takes the job id.
    /// </summary>
    public interface IEntityLinkingDataProvider
    {
        /// <summary>
        /// Parameter order varies between link methods. Here the inventory id comes first and the
        /// job second, while LinkJobToDeclaration takes the declaration first. Because every
        /// argument is a Guid, swapping them still compiles.
        /// </summary>
        void LinkAgentInventoryToJob(Guid agentInventoryId, Guid jobHeaderId, Guid userId);

        void LinkJobToDeclaration(Guid declarationId, Guid jobHeaderId, Guid userId);

        void LinkAgentInventoryToDeclaration(Guid agentInventoryId, Guid declarationId, Guid userId);

        /// <summary>
        /// Only the inventory end is passed, so the link is identified from that side alone. The
        /// userId is passed here just as it is on the matching link call.
        /// </summary>
        void UnlinkAgentInventoryFromJob(Guid agentInventoryId, Guid userId);

        void UnlinkJobFromAgentInventory(Guid jobHeaderId, Guid userId);

        void UnlinkJobFromDeclaration(Guid declarationId, Guid userId);

        void UnlinkAgentInventoryFromDeclaration(Guid agentInventoryId, Guid userId);

        void UnlinkDeclarationFromAgentInventory(Guid declarationId, Guid userId);

        /// <summary>
        /// The nullable result lets a caller tell an absent link apart from an id, so check
        /// HasValue before using Value.
        /// </summary>
        Guid? GetDeclarationIdLinkedToAgentInventory(Guid agentInventoryId);

        Guid? GetAgentInventoryIdLinkedToDeclaration(Guid declarationId);

        /// <summary>
        /// Both ends are named by string references rather than Guids, unlike the other link
        /// methods in this contract.
        /// </summary>
        void LinkJobToShipment(string jobReference, string shipmentReference, Guid userId);

        /// <summary>
        /// The timestamp comes from the caller, so the caller decides which clock and time zone the
        /// stored value reflects.
        /// </summary>
        void UpdateAgentInventoryModifiedOn(Guid agentInventoryId, DateTime modifiedOn);

        /// <summary>
        /// The inventory is identified by seven strings instead of its Guid. The result is a string
        /// reference, and as a reference type it can be null.
        /// </summary>
        string GetJobReferenceLinkedToAgentInventory(string nominatedAgentCode, string shedCode, string airportCode, string prefix, string master, string house, string splitReference);

        Guid? GetAgentInventoryIdLinkedToJob(string jobReference);

        Guid? GetJobLinkedToStockHeader(Guid stockHeaderId);

        Guid? GetJobHeaderIdLinkedToDeclaration(Guid declarationId);

        /// <summary>
        /// One declaration item is linked to several removals in one call. Callers should not
        /// assume how an empty list is handled, because the contract does not fix it.
        /// </summary>
        void LinkDeclarationItemToRemovals(Guid declarationId, Guid declarationItemId, IList<Guid> removalIds);

        void LinkCollectionNoteToQuanebexInventory(Guid collectionNoteId, Guid quanebexInventorytoryId);

        void LinkCollectionNoteToAgentInventory(Guid collectionNoteId, Guid agentInventoryId);

        void LinkDeliveryNoteToShipment(Guid deliveryNoteId, Guid shipmentId);

        void LinkDeliveryNoteToConsolidation(Guid deliveryNoteId, Guid consolidationId);

        void UnlinkColectionNoteFromQuanebexInventory(Guid collectionNoteId, Guid quanebexInventoryId);

        void UnlinkCollectionNoteFromAgentInventory(Guid collectionNoteId, Guid agentInventoryId);

        void UnlinkDeliveryNoteFromConsolidation(Guid deliveryNoteId, Guid consolidationId);

        void UnlinkDeliveryNoteFromShipment(Guid deliveryNoteId, Guid shipmentId);

        /// <summary>
        /// Only the note id and the userId are taken, with no job id, so the job end is resolved
        /// from the note.
        /// </summary>
        void UnlinkDeliveryNoteFromJob(Guid deliveryNoteId, Guid userId);

        void UnlinkCollectionNoteFromJob(Guid collectionNoteId, Guid userId);

        /// <summary>
        /// The result is a non-nullable Guid, so the signature has no null for a missing link.
        /// Compare the Guid? lookups such as GetJobHeaderAssociatedToCollectionNote further down.
        /// </summary>
        Guid GetQuanebexInventoryIdentifierRelatedToCollectionNote(Guid collectionNoteId);

        Guid GetAgentInventoryIdentifierRelatedToCollectionNote(Guid collectionNoteId);

        Guid GetJobHeaderIdentifierRelatedToCollectionNote(Guid collectionNoteId);

        Guid GetJobHeaderIdentifierRelatedToDeliveryNote(Guid deliveryNoteId);

        Guid GetShipmentIdentifierRelatedToDeliveryNote(Guid deliveryNoteId);

        Guid GetConsolidationIdentifierRelatedToDeliveryNote(Guid deliveryNoteId);

        Guid GetCollectionNoteForAgentInventory(Guid agentInventoryId);

        Guid GetDeliveryNoteForConsolidation(Guid consolidationId);

        Guid GetDeliveryNoteForShipment(Guid shipmentId);

        Guid GetCollectionNoteForQuanebexInventory(Guid quanebexInventoryId);

        Guid GetCollectionNoteForJob(Guid jobHeaderId);

        Guid GetDeliveryNoteForJob(Guid jobHeaderId);

        /// <summary>
        /// A consolidation's shipments come back as a list, so the signature allows more than one
        /// shipment per consolidation.
        /// </summary>
        IList<Guid> GetShipmentIdsRelatedToConsolidation(Guid consolidationId);

        Guid GetMasterAirWaybillAssociatedToConsolidation(Guid consolidationId);

        Guid GetMasterHouseAirWaybillAssociatedToConsolidation(Guid consolidationId);

        Guid GetMasterAirWaybillAssociatedToShipment(Guid shipmentId);

        Guid GetHouseAirWaybillAssociatedToShipment(Guid shipmentId);

        void LinkAirWaybillToConsolidation(Guid airWaybillId, Guid consolidationId);

        void LinkAirWaybillToShipment(Guid airWaybillId, Guid shipmentId);

        /// <summary>
        /// Only the air waybill id is taken, so the consolidation link is identified from the air
        /// waybill side.
        /// </summary>
        void UnLinkAirWaybillFromConsolidation(Guid airWaybillId);

        void UnLinkAirWaybillFromShipment(Guid airWaybillId);

        Guid? GetShipmentAssociatedWithAirWaybill(Guid airWaybillId);

        Guid? GetConsolidationAssociatedWithAirWaybill(Guid airWaybillId);

        void LinkBarcodeLabelToShipment(Guid barcodeLabelId, Guid shipmentId);

        /// <summary>
        /// The bool flag is part of the lookup together with the shipment id, so the same shipment
        /// id can be queried with either value.
        /// </summary>
        Guid? GetBarcodeLabelLinkedToShipment(Guid shipmentId, bool ismaster);

        Guid? GetConsolidationAssociatedWithBarcodeLabel(Guid barcodeLabelId);

        void UnlinkBarcodeLabelFromShipment(Guid barcodeLabelId);

        void LinkBarcodeLabelToConsolidation(Guid barcodeLabelId, Guid consolidationId);

        void UnlinkBarcodeLabelFromConsolidation(Guid barcodeLabelId);

        Guid? GetShipmentAssociatedWithBarcodeLabel(Guid barcodeLabelId);

        Guid? GetBarcodeLabelLinkedToConsolidation(Guid consolidationId, bool isMaster);

        Guid? GetConsolidationAssociatedToShipment(Guid shipmentId);

        Guid? GetShipmentLinkedToConsignmentSecurityDeclaration(Guid consignmentSecurityDeclarationid);

        Guid? GetConsolidationLinkedToConsignmentSecurityDeclaration(Guid consignmentSecurityDeclarationid);

        void LinkConsignmentSecurityDeclarationToShipment(Guid consignmentSecurityDeclarationid, Guid shipmentId);

        void LinkConsignmentSecurityDeclarationToConsolidation(Guid consignmentSecurityDeclarationid, Guid consolidationId);

        void UnlinkConsignmentSecurityDeclarationFromShipment(Guid consignmentSecurityDeclarationId);

        void UnlinkConsignmentSecurityDeclarationFromConsolidation(Guid consignmentSecurityDeclarationId);

        Guid? GetConsignmentSecurityDeclarationLinkedToShipment(Guid shipmentId);

        Guid? GetConsignmentSecurityDeclarationLinkedToConsolidation(Guid consolidationId);

        /// <summary>
        /// The signature allows several job headers per shipment, while GetShipmentAssociatedToJob
        /// returns at most one shipment per job.
        /// </summary>
        IList<Guid> GetJobHeaderIdsRelatedToShipment(Guid shipmentId);
            
        void LinkOceanDocumentToShipment(Guid oceanDocumentId, Guid shipmentId);

        void LinkOceanDocumentToConsolidation(Guid oceanDocumentId, Guid consolidationId);

        void UnlinkOceanDocumentFromShipment(Guid oceanDocumentId);

        void UnlinkOceanDocumentFromConsolidation(Guid oceanDocumentId);

        Guid? GetOceanDocumentLinkedToShipment(Guid shipmentId);

        Guid? GetOceanDocumentLinkedToConsolidation(Guid consolidationId);

        IList<Guid> GetDeclarationsLinkedToJob(Guid jobIdentifier);

        /// <summary>
        /// The result is a list of strings, not Guids, gathered for one job header.
        /// </summary>
        IList<String> GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(Guid jobHeaderId);

        Guid? GetJobCostingHeaderAssociatedToJobHeader(Guid jobHeaderId);

        Guid? GetJobCostingHeaderAssociatedToShipment(Guid shipmentId);

        Guid? GetJobCostingHeaderAssociatedToConsolidation(Guid consolidationId);

        Guid? GetJobCostingHeaderAssociatedToQuanebexInventory(Guid quanebexInventoryId);

        Guid? GetShipmentAssociatedToJob(Guid jobHeaderId);

        Guid? GetJobHeaderAssociatedToJobCostingHeader(Guid jobCostingHeaderId);

        Guid? GetShipmentAssociatedToJobCostingHeader(Guid jobCostingHeaderId);

        Guid? GetConsolidationAssociatedToJobCostingHeader(Guid jobCostingHeaderId);

        void LinkJobCostingHeaderToShipment(Guid jobCostingHeaderId, Guid shipmentId);

        void LinkJobCostingHeaderToConsolidation(Guid jobCostingHeaderId, Guid consolidationId);

        Guid? GetNctsDeclarationAssociatedToNctsMovement(Guid movementId);

        Guid? GetNctsArrivalAssociatedToNctsMovement(Guid movementId);

        Guid? GetNctsUnloadingRemarksAssociatedToNctsMovement(Guid movementId);

        Guid? GetJobHeaderLinkedToAgentInventory(Guid agentInventoryId);

        void LinkJobCostingHeaderToQuanebexInventory(Guid jobCostingHeaderId, Guid quanebexInventoryId);

        Guid? GetQuanebexInventoryAssociatedToJobCostingHeader(Guid jobCostingHeaderId);

        /// <summary>
        /// Unlike most unlink methods, the costing unlinks name both ends, with the other record
        /// first and the costing header second. This is the reverse of the order used by
        /// LinkJobCostingHeaderToShipment and LinkJobCostingHeaderToConsolidation.
        /// </summary>
        void UnlinkJobCostingHeaderFromJobHeader(Guid jobHeaderId, Guid jobCostingHeaderId);

        void UnlinkJobCostingHeaderFromShipment(Guid shipmentId, Guid jobCostingHeaderId);

        void UnlinkJobCostingHeaderFromConsolidation(Guid consolidationId, Guid jobCostingHeaderId);

        void UnlinkJobCostingHeaderFromQuanebexInventory(Guid quanebexInventoryId, Guid jobCostingHeaderId);

        Guid? GetJobHeaderAssociatedToCollectionNote(Guid collectionNoteId);

        Guid? GetQuanebexInventoryAssociatedToCollectionNote(Guid collectionNoteId);

        Guid? GetAgentInventoryAssociatedToCollectionNote(Guid collectionNoteId);

        Guid? GetJobHeaderAssociatedToDeliveryNote(Guid deliveryNoteId);

        Guid? GetShipmentAssociatedToDeliveryNote(Guid deliveryNoteId);

        Guid? GetConsolidationAssociatedToDeliveryNote(Guid deliveryNoteId);

        void LinkShipmentToConsolidation(Guid shipmentId, Guid consolidationId);

        Guid? GetRemovalDeclarationAssociatedToAgentInventory(Guid agentInventoryId);

        Guid? GetStockHeaderLinkedToJob(Guid jobHeaderId);

        Guid? GetJobHeaderIdLinkedToCdsDeclaration(Guid cdsDeclarationId);

        Guid? GetJobHeaderIdLinkedToIcsDeclaration(Guid icsDeclarationId);

        void LinkDepHeaderToDeclaration(Guid depHeaderId, Guid declarationId);

        /// <summary>
        /// Besides both ends, this takes a declaration id and a userId. LinkDepHeaderToDeclaration,
        /// by contrast, takes only two ids.
        /// </summary>
        void LinkDepHeaderToJob(Guid depHeaderId, Guid jobHeaderId, Guid associatedDeclarationId, Guid userId);

        Guid GetJobTaskStatusDepHeaderRecordAssociatedToDepHeader(Guid depHeaderId);

        Guid? GetCdsDeclarationIdAssociatedToAgentInventory(Guid agentInventoryId);

        Guid? GetAgentInventoryIdAssociatedToCdsDeclaration(Guid cdsDeclarationId);

        void LinkCdsDeclarationToAgentInventory(Guid cdsDeclarationId, Guid agentInventoryId);

        void UnlinkCdsDeclarationFromAgentInventory(Guid cdsDeclarationId);

        /// <summary>
        /// The return type is List&lt;Guid&gt; rather than the IList&lt;Guid&gt; used by
        /// GetDeclarationsLinkedToJob, so implementations must produce that concrete type. The same
        /// applies to the two offline lookups below.
        /// </summary>
        List<Guid> GetCdsDeclarationsLinkedToJob(Guid jobIdentifier);

        void UnlinkShipmentFromConsolidation(Guid shipmentId, Guid consolidationId);

        Guid? GetQuanebexInventoryIdAssociatedToAgentInventory(Guid agentInventoryId);

        List<Guid> GetOfflineCdsDeclarationsLinkedToJob(Guid jobIdentifier);
        
        List<Guid> GetOfflineExportCdsDeclarationsLinkedToJob(Guid jobIdentifier);

        Guid? GetStockHeaderLinkedToCdsOfflineImportDeclaration(Guid cdsOliId);

        /// <summary>
        /// Only the Dep header id is passed, so every Cds link for that header is addressed from
        /// its side.
        /// </summary>
        void UnlinkCdsDeclarationFromDep(Guid depHeaderId);

        IList<Guid> GetDepHeaderIdsLinkedToCdsDecalration(Guid cdsDeclarationId);

        void LinkSafetyAndSecurityDeclarationToCdsDeclaration(Guid cdsDeclarationId, Guid safetyAndSecurityDeclarationId);

        Guid? GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(Guid cdsDeclarationId);

        /// <summary>
        /// The Ics id comes first here, while LinkSafetyAndSecurityDeclarationToCdsDeclaration puts
        /// the Cds id first.
        /// </summary>
        void LinkIcsDeclarationToCdsDeclaration(Guid icsDeclarationId, Guid cdsDeclarationId);

        void UnlinkIcsDeclarationFromCdsDeclarations(Guid icsDeclarationId);

        /// <summary>
        /// The signatures let each Cds declaration map to at most one Ics declaration, while the
        /// reverse lookup below returns a list of Cds ids for one Ics declaration.
        /// </summary>
        Guid? GetIcsDeclarationLinkedToCdsDeclaration(Guid cdsDeclarationId);
        
        IList<Guid> GetCdsDeclarationLinkedToIcsDeclaration(Guid icsDeclarationId);

        /// <summary>
        /// These three lookups return Ics ids as lists for a job header, shipment or consolidation,
        /// so each of those may relate to several Ics declarations.
        /// </summary>
        IList<Guid> GetIcsDeclarationIdsLinkedToJobHeader(Guid jobHeaderId);

        IList<Guid> GetIcsDeclarationIdsLinkedToShipment(Guid shipmentId);

        IList<Guid> GetIcsDeclarationIdsLinkedToConsolidation(Guid consolidationId);
    }
}

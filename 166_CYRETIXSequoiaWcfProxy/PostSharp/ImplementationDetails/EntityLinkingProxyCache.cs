// Written for the build: what the PostSharp weaver generated for the woven proxy files (the aspect instances and
// method handles their calls hand on, and the method bindings); no file held it. Each aspect is the product's
// ProxyAspectAttribute, which forwards the call to the service behind the endpoint named after its contract.

using System.Reflection;
using CYRETIX.Sequoia.WcfProxy;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;

namespace PostSharp.ImplementationDetails
{
    /// <summary>
    /// Every field is static readonly and is set once by the type initializer on first use of the
    /// class. The contract is written by its short name IEntityLinkingService throughout, so each
    /// line relies on the using directive for the ServiceContracts namespace. If any one
    /// initializer throws, the whole class fails with a TypeInitializationException and none of its
    /// fields can be read.
    /// </summary>
    internal static class EntityLinkingProxyCache
    {
        /// <summary>
        /// GetMethod matches the bare name case-sensitively against the public members declared on
        /// IEntityLinkingService itself, not against members of interfaces it extends. It yields
        /// null when nothing matches. It throws AmbiguousMatchException when the name is
        /// overloaded, which would take the whole class down.
        /// </summary>
        internal static readonly MethodBase GetDeliveryNoteForJobMethod = typeof(IEntityLinkingService).GetMethod("GetDeliveryNoteForJob");
        /// <summary>
        /// Every aspect in this class gets typeof IEntityLinkingService and "EntityLinkingService",
        /// the contract name without its leading I. Each entry builds its own instance.
        /// </summary>
        internal static readonly ProxyAspectAttribute ProxyAspect438 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetQuanebexInventoryIdentifierRelatedToCollectionNoteMethod = typeof(IEntityLinkingService).GetMethod("GetQuanebexInventoryIdentifierRelatedToCollectionNote");
        internal static readonly ProxyAspectAttribute ProxyAspect439 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        /// <summary>
        /// This name and the one above differ in a single word. Each string has to match its member
        /// in full, so a line copied from its neighbour must have that word changed. Otherwise both
        /// handles point at the same member.
        /// </summary>
        internal static readonly MethodBase GetAgentInventoryIdentifierRelatedToCollectionNoteMethod = typeof(IEntityLinkingService).GetMethod("GetAgentInventoryIdentifierRelatedToCollectionNote");
        internal static readonly ProxyAspectAttribute ProxyAspect440 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetJobHeaderIdentifierRelatedToCollectionNoteMethod = typeof(IEntityLinkingService).GetMethod("GetJobHeaderIdentifierRelatedToCollectionNote");
        internal static readonly ProxyAspectAttribute ProxyAspect441 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        /// <summary>
        /// The name string is the only tie to the interface member. A rename on the contract still
        /// compiles here but leaves this handle null at run time.
        /// </summary>
        internal static readonly MethodBase GetJobHeaderIdentifierRelatedToDeliveryNoteMethod = typeof(IEntityLinkingService).GetMethod("GetJobHeaderIdentifierRelatedToDeliveryNote");
        internal static readonly ProxyAspectAttribute ProxyAspect442 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetShipmentIdentifierRelatedToDeliveryNoteMethod = typeof(IEntityLinkingService).GetMethod("GetShipmentIdentifierRelatedToDeliveryNote");
        internal static readonly ProxyAspectAttribute ProxyAspect443 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetConsolidationIdentifierRelatedToDeliveryNoteMethod = typeof(IEntityLinkingService).GetMethod("GetConsolidationIdentifierRelatedToDeliveryNote");
        internal static readonly ProxyAspectAttribute ProxyAspect444 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        /// <summary>
        /// GetMethod compares the string character for character. It stays exactly as written
        /// unless the member on IEntityLinkingService is renamed together with it.
        /// </summary>
        internal static readonly MethodBase GetShipmentIdentifersRelatedToConsolidationMethod = typeof(IEntityLinkingService).GetMethod("GetShipmentIdentifersRelatedToConsolidation");
        internal static readonly ProxyAspectAttribute ProxyAspect445 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetMasterAirWaybillAssociatedToConsolidationMethod = typeof(IEntityLinkingService).GetMethod("GetMasterAirWaybillAssociatedToConsolidation");
        internal static readonly ProxyAspectAttribute ProxyAspect446 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        /// <summary>
        /// GetMethod compares whole names. This longer name and
        /// GetMasterAirWaybillAssociatedToConsolidation above each find only their own member, even
        /// though one contains most of the other.
        /// </summary>
        internal static readonly MethodBase GetMasterHouseAirWaybillAssociatedToConsolidationMethod = typeof(IEntityLinkingService).GetMethod("GetMasterHouseAirWaybillAssociatedToConsolidation");
        internal static readonly ProxyAspectAttribute ProxyAspect447 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetMasterAirWaybillAssociatedToShipmentMethod = typeof(IEntityLinkingService).GetMethod("GetMasterAirWaybillAssociatedToShipment");
        internal static readonly ProxyAspectAttribute ProxyAspect448 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        /// <summary>
        /// typeof binds the contract at compile time, so a type name that does not exist fails the
        /// build. A wrong method-name string only shows up as a null at run time.
        /// </summary>
        internal static readonly MethodBase GetHouseAirWaybillAssociatedToShipmentMethod = typeof(IEntityLinkingService).GetMethod("GetHouseAirWaybillAssociatedToShipment");
        internal static readonly ProxyAspectAttribute ProxyAspect449 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase LinkAirWaybillToConsolidationMethod = typeof(IEntityLinkingService).GetMethod("LinkAirWaybillToConsolidation");
        internal static readonly ProxyAspectAttribute ProxyAspect450 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        /// <summary>
        /// The aspect numbering jumps from 450 to 493 here and returns to 451 at
        /// LinkAirWaybillToShipment further down. The order in the class does not follow the
        /// numbers; the compiler only needs each field name to be unique.
        /// </summary>
        internal static readonly MethodBase GetRemovalDeclarationAssociatedToAgentInventoryMethod = typeof(IEntityLinkingService).GetMethod("GetRemovalDeclarationAssociatedToAgentInventory");
        internal static readonly ProxyAspectAttribute ProxyAspect493 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetStockHeaderLinkedToJobMethod = typeof(IEntityLinkingService).GetMethod("GetStockHeaderLinkedToJob");
        internal static readonly ProxyAspectAttribute ProxyAspect494 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetDeclarationLinkedToAgentInventoryMethod = typeof(IEntityLinkingService).GetMethod("GetDeclarationLinkedToAgentInventory");
        internal static readonly ProxyAspectAttribute ProxyAspect495 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetJobLinkedToCdsDeclarationMethod = typeof(IEntityLinkingService).GetMethod("GetJobLinkedToCdsDeclaration");
        internal static readonly ProxyAspectAttribute ProxyAspect496 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase LinkDepHeaderToDeclarationMethod = typeof(IEntityLinkingService).GetMethod("LinkDepHeaderToDeclaration");
        internal static readonly ProxyAspectAttribute ProxyAspect497 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase LinkDepHeaderToJobMethod = typeof(IEntityLinkingService).GetMethod("LinkDepHeaderToJob");
        internal static readonly ProxyAspectAttribute ProxyAspect498 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        /// <summary>
        /// This entry and the Cds entries around it go to "EntityLinkingService" even though they
        /// concern CDS declarations. The aspect's endpoint comes only from the contract type and
        /// name passed to its constructor, never from the method name.
        /// </summary>
        internal static readonly MethodBase GetCdsDeclarationAssociatedToAgentInventoryMethod = typeof(IEntityLinkingService).GetMethod("GetCdsDeclarationAssociatedToAgentInventory");
        internal static readonly ProxyAspectAttribute ProxyAspect499 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase LinkCdsDeclarationToAgentInventoryMethod = typeof(IEntityLinkingService).GetMethod("LinkCdsDeclarationToAgentInventory");
        internal static readonly ProxyAspectAttribute ProxyAspect500 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase UnlinkCdsDeclarationFromAgentInventoryMethod = typeof(IEntityLinkingService).GetMethod("UnlinkCdsDeclarationFromAgentInventory");
        internal static readonly ProxyAspectAttribute ProxyAspect501 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetCdsDeclarationsLinkedToJobMethod = typeof(IEntityLinkingService).GetMethod("GetCdsDeclarationsLinkedToJob");
        internal static readonly ProxyAspectAttribute ProxyAspect502 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobMethod = typeof(IEntityLinkingService).GetMethod("GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob");
        internal static readonly ProxyAspectAttribute ProxyAspect503 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase UnlinkShipmentFromConsolidationMethod = typeof(IEntityLinkingService).GetMethod("UnlinkShipmentFromConsolidation");
        internal static readonly ProxyAspectAttribute ProxyAspect504 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetQuanebexInventoryAssociatedToAgentInventoryMethod = typeof(IEntityLinkingService).GetMethod("GetQuanebexInventoryAssociatedToAgentInventory");
        internal static readonly ProxyAspectAttribute ProxyAspect505 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetOfflineCdsDeclarationsLinkedToJobMethod = typeof(IEntityLinkingService).GetMethod("GetOfflineCdsDeclarationsLinkedToJob");
        internal static readonly ProxyAspectAttribute ProxyAspect506 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        /// <summary>
        /// From this pair on, the names go back to the 451 numbering. Where a pair sits in the
        /// class changes nothing but its place in the initializer order.
        /// </summary>
        internal static readonly MethodBase LinkAirWaybillToShipmentMethod = typeof(IEntityLinkingService).GetMethod("LinkAirWaybillToShipment");
        internal static readonly ProxyAspectAttribute ProxyAspect451 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        /// <summary>
        /// UnLinkAirWaybillFromConsolidation and UnLinkAirWaybillFromShipment use a capital L,
        /// unlike UnlinkCdsDeclarationFromAgentInventory and the barcode label entries. The lookup
        /// is case-sensitive, so each string must keep the casing its interface member has.
        /// Changing all of them to one casing would turn the non-matching handles null.
        /// </summary>
        internal static readonly MethodBase UnLinkAirWaybillFromConsolidationMethod = typeof(IEntityLinkingService).GetMethod("UnLinkAirWaybillFromConsolidation");
        internal static readonly ProxyAspectAttribute ProxyAspect452 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase UnLinkAirWaybillFromShipmentMethod = typeof(IEntityLinkingService).GetMethod("UnLinkAirWaybillFromShipment");
        internal static readonly ProxyAspectAttribute ProxyAspect453 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetShipmentLinkedToAirWaybillMethod = typeof(IEntityLinkingService).GetMethod("GetShipmentLinkedToAirWaybill");
        internal static readonly ProxyAspectAttribute ProxyAspect454 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetConsolidationLinkedToAirWaybillMethod = typeof(IEntityLinkingService).GetMethod("GetConsolidationLinkedToAirWaybill");
        internal static readonly ProxyAspectAttribute ProxyAspect455 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        /// <summary>
        /// Link, Unlink and Get for barcode labels on shipments each get their own handle and their
        /// own aspect instance, even though the three aspects carry identical constructor
        /// arguments.
        /// </summary>
        internal static readonly MethodBase LinkBarcodeLabelToShipmentMethod = typeof(IEntityLinkingService).GetMethod("LinkBarcodeLabelToShipment");
        internal static readonly ProxyAspectAttribute ProxyAspect456 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase UnlinkBarcodeLabelFromShipmentMethod = typeof(IEntityLinkingService).GetMethod("UnlinkBarcodeLabelFromShipment");
        internal static readonly ProxyAspectAttribute ProxyAspect457 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetBarcodeLabelLinkedToShipmentMethod = typeof(IEntityLinkingService).GetMethod("GetBarcodeLabelLinkedToShipment");
        internal static readonly ProxyAspectAttribute ProxyAspect458 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase LinkBarcodeLabelToConsolidationMethod = typeof(IEntityLinkingService).GetMethod("LinkBarcodeLabelToConsolidation");
        internal static readonly ProxyAspectAttribute ProxyAspect459 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase UnlinkBarcodeLabelFromConsolidationMethod = typeof(IEntityLinkingService).GetMethod("UnlinkBarcodeLabelFromConsolidation");
        internal static readonly ProxyAspectAttribute ProxyAspect460 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetBarcodeLabelLinkedToConsolidationMethod = typeof(IEntityLinkingService).GetMethod("GetBarcodeLabelLinkedToConsolidation");
        internal static readonly ProxyAspectAttribute ProxyAspect461 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase GetConsolidationAssociatedToShipmentMethod = typeof(IEntityLinkingService).GetMethod("GetConsolidationAssociatedToShipment");
        /// <summary>
        /// The aspect constructor is never handed the handle above it, so a null handle does not
        /// stop this aspect from being created.
        /// </summary>
        internal static readonly ProxyAspectAttribute ProxyAspect462 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        internal static readonly MethodBase LinkConsignmentSecurityDeclarationToShipmentMethod = typeof(IEntityLinkingService).GetMethod("LinkConsignmentSecurityDeclarationToShipment");
        internal static readonly ProxyAspectAttribute ProxyAspect463 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
        /// <summary>
        /// New pairs can be appended after this one. No field reads another, so text order matters
        /// only for which initializers have already run when an earlier one throws.
        /// </summary>
        internal static readonly MethodBase UnlinkConsignmentSecurityDeclarationFromShipmentMethod = typeof(IEntityLinkingService).GetMethod("UnlinkConsignmentSecurityDeclarationFromShipment");
        internal static readonly ProxyAspectAttribute ProxyAspect464 = new ProxyAspectAttribute(typeof(IEntityLinkingService), "EntityLinkingService");
    }
}

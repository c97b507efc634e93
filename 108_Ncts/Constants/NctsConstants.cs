// Written for the build: the grid builder, subscription message, list converter and error code names that the
// module's presenters and NctsModule use under CYRETIX.Sequoia.Client.Ncts.Constants (no file of the first commit declares them);
// laid out as the other client modules' Constants (e.g. 055's ModuleConstants.cs). Subscription names are the event names the
// orchestration engine and the NCTS service publish.
namespace CYRETIX.Sequoia.Client.Ncts.Constants
{
    internal static class GridBuilderNames
    {
        /// <summary>
        /// Plain strings, so the compiler cannot catch a mistyped value; callers match by the exact
        /// text.
        /// </summary>
        internal const string MovementGuaranteeItemsGridBuilder = "grid://movementGuaranteeItems";
        internal const string NctsContainerGridBuilderName = "grid://nctsContainer";
        internal const string NctsDeclarationItemsGridBuilderName = "grid://nctsDeclarationItems";
        internal const string NctsEventGridBuilderName = "grid://nctsEvent";
        internal const string NctsFindTransitDeclarationGridBuilderName = "grid://nctsFindTransitDeclaration";
        internal const string NctsGuaranteeGridBuilderName = "grid://nctsGuarantee";
        internal const string NctsGuaranteeTypeLookupDomainGridBuilderName = "grid://nctsGuaranteeTypeLookupDomain";
        internal const string NctsGuaranteeTypeLookupGridBuilderName = "grid://nctsGuaranteeTypeLookup";
        internal const string NctsIncidentSealsGridBuilderName = "grid://nctsIncidentSeals";
        internal const string NctsMovementArrivalsListGridBuilderName = "grid://nctsMovementArrivalsList";
        internal const string NctsMovementConsignmentListGridBuilderName = "grid://nctsMovementConsignmentList";
        internal const string NctsMovementDeclarationsListGridBuilderName = "grid://nctsMovementDeclarationsList";
        internal const string NctsMovementListGridBuilderName = "grid://nctsMovementList";
        internal const string NctsPackageKindLookupGridBuilderName = "grid://nctsPackageKindLookup";
        internal const string NctsPackagesGridBuilderName = "grid://nctsPackages";
        internal const string NctsPreviousDocumentGridBuilderName = "grid://nctsPreviousDocument";
        internal const string NctsProducedDocumentCodeLookupBuilderName = "grid://nctsProducedDocumentCodeLookup";
        internal const string NctsProducedDocumentGridBuilderName = "grid://nctsProducedDocument";
        internal const string NctsSealsGridBuilderName = "grid://nctsSeals";
        internal const string NctsSensitiveGoodsGridBuilderName = "grid://nctsSensitiveGoods";
        internal const string NctsSpecialMentionsGridBuilderName = "grid://nctsSpecialMentions";
        /// <summary>
        /// Several fields end in GridBuilder rather than GridBuilderName, but the value follows the
        /// same pattern.
        /// </summary>
        internal const string NctsStatusGridBuilder = "grid://nctsStatus";
        internal const string NctsStatusHistoryGridBuilder = "grid://nctsStatusHistory";
        internal const string NctsTranshipmentContainerGridBuilderName = "grid://nctsTranshipmentContainer";
        internal const string NctsTransitGuaranteeAmountListGridBuilder = "grid://nctsTransitGuaranteeAmountList";
        internal const string NctsTransitGuaranteeListGridBuilder = "grid://nctsTransitGuaranteeList";
        internal const string NctsTransitOfficesGridBuilderName = "grid://nctsTransitOffices";
        internal const string NctsUnassignedAgentInventoryGridBuilderName = "grid://nctsUnassignedAgentInventory";
        internal const string NctsUnassignedConsolidationGridBuilderName = "grid://nctsUnassignedConsolidation";
        internal const string NctsUnassignedShipmentGridBuilderName = "grid://nctsUnassignedShipment";
        internal const string NctsUnloadingItemGridBuilder = "grid://nctsUnloadingItem";
        internal const string NctsUnloadingSealsGridBuilder = "grid://nctsUnloadingSeals";
    }

    /// <summary>
    /// The field name and its value need not agree, and the value is the text that gets matched.
    /// </summary>
    internal static class SubscriptionMessageNames
    {
        internal const string MovementStatusChangeMessageName = "movementStatusChanged";
        /// <summary>
        /// Holds "nctsMovementStatusChanged", not a name built from Updated.
        /// </summary>
        internal const string NctsMovementUpdatedName = "nctsMovementStatusChanged";
        internal const string MovementGuaranteeSaved = "movementGuaranteeSaved";
    }

    internal static class ListConverterNames
    {
        /// <summary>
        /// Only one converter key is declared here.
        /// </summary>
        internal const string NctsMethodOfPayment = "listConverterService://ncts/methodOfPayment";
    }

    /// <summary>
    /// Six-digit codes kept as strings, running in sequence from 810000 to 810005.
    /// </summary>
    internal static class ErrorCodes
    {
        /// <summary>
        /// Codes are compared as text, so "810000" and the number 810000 are different keys.
        /// </summary>
        internal const string NctsMovementGuaranteeFetchError = "810000";
        internal const string NctsTransitGuaranteeFetchError = "810001";
        internal const string NctsTransitGuaranteeSummaryFetchDataError = "810002";
        internal const string EuCustomsOfficeFetchFailedErrorCode = "810003";
        internal const string NctsMovementStatusHistorySetupError = "810004";
        internal const string NctsUnassignedInventoryRecordsFetchErrorCode = "810005";
    }
}

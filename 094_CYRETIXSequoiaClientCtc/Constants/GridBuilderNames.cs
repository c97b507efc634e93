namespace CYRETIX.Sequoia.Client.Ctc.Constants
{
    internal class GridBuilderNames
    {
        internal static string FindCtcDeclarationGridBuilderName = "grid://findCtcDeclarationGridBuilder";
        internal static string FindCtcDeclarationTemplateGridBuilderName = "grid://findCtcDeclarationTemplateGridBuilder";
        internal static string FindCtcArrivalTemplateGridBuilderName = "grid://findCtcArrivalTemplateGridBuilder";
        internal static string CtcMovementGoodsGridBuilderName = "grid://ctcMovementGoodsGridBuilder";
        internal static string CtcArrivalAuthorisationGridBuilderName = "grid://ctcArrivalAuthorisationGridBuilder";
        internal static string CtcDeclarationAuthorisationGridBuilderName = "grid://ctcDeclarationAuthorisationGridBuilder";
        internal static string CtcDeclarationCustomsOfficeOfTransitGridBuilderName = "grid://ctcDeclarationCustomsOfficeOfTransitGridBuilder";
        internal static string CtcDeclarationCustomsOfficeOfExitGridBuilderName = "grid://ctcDeclarationCustomsOfficeOfExitGridBuilder";
        internal static string CtcDeclarationGuaranteeGridBuilderName = "grid://ctcDeclarationGuaranteeGridBuilder";
        internal static string CtcDeclarationHouseItemPreviousDocumentsGridBuilderName = "grid://ctcDeclarationHouseItemPreviousDocumentsGridBuilder";
        internal static string CtcDeclarationPreviousDocumentsGridBuilderName = "grid://ctcDeclarationPreviousDocumentsGridBuilder";
        internal static string CtcDeclarationSupportingDocumentsGridBuilderName = "grid://ctcDeclarationSupportingDocumentsGridBuilder";
        internal static string CtcHouseConsignmentGridBuilderName = "grid://ctcHouseConsignmentGridBuilder";
        internal static string CtcHouseItemConsignmentGridBuilderName = "grid://ctcHouseItemConsignmentGridBuilder";
        internal static string CtcUnloadingRemarksHouseConsignmentGridBuilderName = "grid://ctcUnloadingRemarksHouseConsignmentGridBuilder";
        internal static string CtcUnloadingRemarksHouseItemConsignmentGridBuilderName = "grid://ctcUnloadingRemarksHouseItemConsignmentGridBuilder";

        /// <summary>
        /// These three are public const, so switch case labels and attribute arguments can use
        /// them, unlike the static fields around them. The internal class still bounds who can
        /// reach them.
        /// </summary>
        public const string CtcDeclarationReportsGridBuilderName = "grid://ctcDeclarationReportsGridBuilder";
        /// <summary>
        /// Unlike its neighbours, this member name drops the Name suffix, though the value still
        /// names a grid builder.
        /// </summary>
        public const string CtcDeclarationValidationGridBuilder = "grid://ctcDeclarationValidationGridBuilder";
        public const string CtcMovementExternalReferencesGridBuilderName = "grid://ctcMovementExternalReferencesGridBuilder";
        /// <summary>
        /// Value and member name differ here and on the next line: both values omit Declaration, as
        /// in ctcTransportDocumentsGridBuilder.
        /// </summary>
        internal static string CtcDeclarationTransportsDocumentGridBuilderName = "grid://ctcTransportDocumentsGridBuilder";
        internal static string CtcDeclarationAdditionalReferencesGridBuilderName = "grid://ctcAdditionalReferencesGridBuilder";
        internal static string CtcTransportEquipmentGridBuilderName = "grid://ctcTransportEquipmentGridBuilder";
        internal static string CtcAdditionalSealsGridBuilderName ="grid://ctcAdditionalSealsGridBuilder";
        internal static string CtcApplicableItemNumberGridBuilderName ="grid://ctcApplicableItemNumberGridBuilder";
        internal static string CtcPackagesGridBuilderName="grid://ctcPackagesGridBuilder";
        internal static string CtcAdditionalInformationGridBuilderName = "grid://ctcAdditionalInformationGridBuilder";
        internal static string CtcSupplyChainActorGridBuilderName = "grid://ctcSupplyChainActorGridBuilder";
        internal static string CtcDangerousGoodsGridBuilderName = "grid://ctcDangerousGoodsGridBuilder";
        internal static string CtcMeansOfTransportGridBuilderName = "grid://ctcMeansOfTransportGridBuilder";
        internal static string CtcRoutingCountriesGridBuilderName = "grid://ctcRoutingCountriesridBuilder";
        /// <summary>
        /// This value, like several below, keeps the GridBuilderName ending inside the string, so
        /// it is not simply the member name with Name dropped.
        /// </summary>
        internal static string CtcDeclarationActiveBorderTransportMeansGridBuilderName    = "grid://ctcDeclarationActiveBorderTransportMeansGridBuilderName";
        internal static string AvailableCdsDeclarationsForMovementGridBuilderName = "grid://availableCdsDeclarationsForMovementGridBuilderName";
        /// <summary>
        /// These available-item and template keys have no Name suffix on the member, while their
        /// values end in plain GridBuilder.
        /// </summary>
        internal static string AvailableFinalisedConsolidationForCtcMovementGridBuilder = "grid://availableFinalisedConsolidationForCtcMovementGridBuilder";
        internal static string AvailableFinalisedShipmentsForCtcMovementGridBuilder = "grid://availableFinalisedShipmentsForCtcMovementGridBuilder";
        internal static string AvailableJobsForCtcMovementGridBuilder = "grid://availableJobsForCtcMovementGridBuilder";
        internal static string CreateCtcDeclarationFromTemplateGridBuilder = "grid://createCtcDeclarationFromTemplateGridBuilder";
        internal static string CreateCtcArrivalFromTemplateGridBuilder = "grid://createCtcArrivalFromTemplateGridBuilder";
        internal static string AvailableAgentInventoryForCtcMovementGridBuilderName = "grid://availableAgentInventoryForCtcMovementGridBuilder";
        internal static string CtcOfficeOfDepartureLookupGridBuilderName = "grid://ctcOfficeOfDepartureLookupGridBuilderName";
        internal static string CtcUnloadingRemarksSupportingDocumentsGridBuilderName ="grid://ctcUnloadingRemarksSupportingDocumentsGridBuilderName";
        internal static string CtcUnloadingRemarksExpectedTransportEquipmentGridBuilderName = "grid://ctcUnloadingRemarksExpectedTransportEquipmentGridBuilder";
        /// <summary>
        /// After the scheme, this value starts with a capital letter, so a case-sensitive
        /// comparison must use exactly this casing.
        /// </summary>
        internal static string AccountLookupGridBuilderName = "grid://AccountLookupGridBuilder";


        internal static string UnboundColumnApplicableItemNumber = "UnboundColumnApplicableItemNumber";
        internal static string UnboundColumnAdditionalSeals = "UnboundColumnAdditionalSeals";

        internal static string MessagesGridBuilderName = "CtcMessagesGridBuilder";
    }
}

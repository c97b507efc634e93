namespace CYRETIX.Sequoia.Client.Ics.Constants
{
	public class GridBuilderNames
	{
        public GridBuilderNames()
        {
        }

        /// <summary>
        /// Unlike most neighbours, this value starts with a capital letter after the scheme;
        /// callers use it exactly as written.
        /// </summary>
        internal static string FindIcsDeclarationGridBuilderName = "grid://FindIcsDeclarationGridBuilder";
        internal static string FindIcsDeclarationTemplateGridBuilderName = "grid://findIcsDeclarationTemplateGridBuilder";
        internal static string IcsDeclarationHeaderSupportingDocumentsGridBuilderName = "grid://icsDeclarationHeaderSupportingDocumentsGridBuilder";
        internal static string IcsDeclarationHeaderRoutingCountriesGridBuilderName = "grid://icsDeclarationHeaderRoutingCountriesGridBuilder";
        internal static string IcsDeclarationHouseItemAdditionalInformationGridBuilderName = "grid://icsDeclarationHouseItemAdditionalInformationGridBuilder";
        internal static string IcsDeclarationHeaderAdditionalSupplyChainActorsGridBuilderName = "grid://icsDeclarationHeaderAdditionalSupplyChainActorsGridBuilder";
        internal static string IcsDeclarationHouseItemSupportingDocumentsGridBuilderName = "grid://icsDeclarationHouseItemSupportingDocumentsGridBuilder";
        internal static string IcsDeclarationHouseAdditionalInformationGridBuilderName = "grid://icsDeclarationHouseAdditionalInformationGridBuilder";
        internal static string IcsDeclarationHouseSupportingDocumentsGridBuilderName = "grid://icsDeclarationHouseSupportingDocumentsGridBuilder";
        internal static string IcsDeclarationHouseSupplyChainActorsGridBuilderName = "grid://icsDeclarationHouseSupplyChainActorsGridBuilder";
        internal static string IcsDeclarationHousePassiveBorderTransportMeansGridBuilderName = "grid://icsDeclarationHousePassiveBorderTransportMeansGridBuilder";
        internal static string IcsDeclarationHouseItemSealsGridBuilderName = "grid://icsDeclarationHouseItemSealsGridBuilder";
        internal static string IcsDeclarationHouseSealsGridBuilderName = "grid://icsDeclarationHouseSealsGridBuilder";
        internal static string IcsDeclarationHouseItemTransportEquipmentGridBuilderName = "grid://icsDeclarationHouseItemTransportEquipmentGridBuilder";
        internal static string IcsDeclarationHouseTransportEquipmentGridBuilderName = "grid://icsDeclarationHouseTransportEquipmentGridBuilder";
        internal static string IcsDeclarationHouseItemPackagingGridBuilderName = "grid://icsDeclarationHouseItemPackagingGridBuilder";
        internal static string UnboundColumnAdditionalSeals = "UnboundColumnAdditionalSeals";
        internal static string IcsDeclarationHouseItemAdditionalSupplyChainActorsGridBuilderName = "grid://icsDeclarationHouseItemAdditionalSupplyChainActorsGridBuilder";
        internal static string IcsDeclarationHouseItemDangerousGoodsGridBuilderName = "grid://icsDeclarationHouseItemDangerousGoodsGridBuilder";
        internal static string IcsDeclarationHouseRoutingCountriesGridBuilderName = "grid://icsDeclarationHouseRoutingCountriesGridBuilder";
        /// <summary>
        /// The value ends in "Grid" rather than "GridBuilder", unlike its field name, so the
        /// builder must be registered under this exact text.
        /// </summary>
        internal static string IcsDeclarationHouseItemPassiveBorderTransportMeansGridBuilderName = "grid://icsDeclarationHouseItemPassiveBorderTransportMeansGrid";
        internal static string IcsHouseConsignmentGridBuilderName = "grid://icsHouseConsignmentGridBuilder";
        internal static string IcsHouseItemConsignmentGridBuilderName = "grid://icsHouseItemConsignmentGridBuilder";
        /// <summary>
        /// The value ends in "GridBuilderName", repeating the field name's suffix.
        /// </summary>
        internal static string IcsDeclarationPartyContactDetailsGridBuilderName = "grid://icsDeclarationPartyContactDetailsGridBuilderName";
        internal static string IcsCustomsOfficeFirstEntryGridBuilderName = "grid://icsCustomsOfficeFirstEntryGridBuilder";
        internal static string IcsDocumentTypeCommonLookupGridBuilderName = "grid://icsDocumentTypeCommonLookupGridBuilder";
        /// <summary>
        /// The field name drops "Grid" but the value keeps "GridBuilder".
        /// </summary>
        internal static string IcsTypeOfMeansOfTransportBuilderName = "grid://icsTypeOfMeansOfTransportGridBuilder";
        internal static string IcsPackageLookupGridBuilderName = "grid://icsPackageLookupGridBuilder";
        internal static string IcsPlaceOfLoadingUnlocationLookupGridBuilderName = "grid://icsPlaceOfLoadingUnlocationLookupGridBuilder";
        internal static string IcsPlaceOfUnloadingUnlocationLookupGridBuilderName = "grid://icsPlaceOfUnloadingUnlocationLookupGridBuilder";
        internal static string IcsPlaceOfDeliveryUnlocationLookupGridBuilderName = "grid://icsPlaceOfDeliveryUnlocationLookupGridBuilder";
        internal static string IcsPlaceOfAcceptanceUnlocationLookupGridBuilderName = "grid://icsPlaceOfAcceptanceUnlocationLookupGridBuilder";
        internal static string IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilderName = "grid://icsHousePlaceOfAcceptanceUnlocationLookupGridBuilder";
        internal static string IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderName = "grid://icsHousePlaceOfDeliveryUnlocationLookupGridBuilder";
        internal static string IcsUnDangerousGoodsCodeLookupGridBuilderName = "grid://icsUnDangerousGoodsCodeLookupGridBuilder";
        internal static string IcsAdditionalSupplyChainActorsRoleLookupGridBuilderName = "grid://icsAdditionalSupplyChainActorsRoleLookupGridBuilder";
        internal static string IcsTypeOfIdentificationOfMeansOfTransportBuilderName = "grid://icsTypeOfIdentificationOfMeansOfTransportGridBuilder";
        internal static string IcsAdditionalInformationCodeLookupGridBuilderName = "grid://icsAdditionalInformationCodeLookupGridBuilder";
        internal static string IcsContainerSizeAndTypeIdentificationGridBuilderName = "grid://icsContainerSizeAndTypeIdentificationGridBuilder";
        internal static string IcsContainerSupplierTypeCodeGridBuilderName = "grid://icsContainerSupplierTypeCodeGridBuilder";
        internal static string IcsContainerPackedStatusGridBuilderName = "grid://icsContainerPackedStatusGridBuilder";

		#region For Send Declaration
		/// <summary>
		/// Builders for the lookup dialogs used when sending a declaration: accounts, and
		/// amendment, clarification and document requests.
		/// </summary>
		internal static string AccountLookupGridBuilderName = "grid://AccountLookupGridBuilder";

		/// <summary>
		/// The value uses the plural "Requests" while the field name is singular.
		/// </summary>
		internal static string AmendmentRequestLookupGridBuilderName = "grid://amendmentRequestsLookupGridBuilder";

		internal static string ClarificationRequestLookupGridBuilderName = "grid://clarificationRequestsLookupGridBuilder";

		internal static string DocumentRequestLookupGridBuilderName = "grid://documentRequestsLookupGridBuilder";
        #endregion

	    /// <summary>
	    /// Being const, this value is compiled into every referencing assembly and can appear in
	    /// attribute arguments or switch cases, unlike the static fields here.
	    /// </summary>
	    public const string IcsDeclarationReportsGridBuilderName = "grid://icsDeclarationReportsGridBuilder";
	    internal static string UnboundColumnAdditionalText = "UnboundColumnAdditionalText";
	    internal static string MessagesGridBuilderName = "IcsMessagesGridBuilder";
	    /// <summary>
	    /// The field name omits the "Name" suffix its neighbours carry.
	    /// </summary>
	    internal static string IcsDeclarationValidationGridBuilder = "grid://icsDeclarationValidationGridBuilder";
	    /// <summary>
	    /// Used by IcsDeclarationTemplateLookupPresenter.Initialize to build the template selection
	    /// grid.
	    /// </summary>
	    internal static string CreateDeclarationFromTemplateGridBuilder = "grid://createIcsDeclarationFromTemplateGridBuilder";
    }
}

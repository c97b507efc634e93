#pragma warning disable 1591

namespace CYRETIX.Sequoia.Client.Customs.CDS.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AccountSpecificAccountNotesListPresenterNodeName {
            get {
                return ResourceManager.GetString("AccountSpecificAccountNotesListPresenterNodeName", resourceCulture);
            }
        }
        
        internal static string AccountSpecificAdditionInformationListPresenterNodeName {
            get {
                return ResourceManager.GetString("AccountSpecificAdditionInformationListPresenterNodeName", resourceCulture);
            }
        }
        
        internal static string AccountSpecificAiStatementsListPresenterNodeName {
            get {
                return ResourceManager.GetString("AccountSpecificAiStatementsListPresenterNodeName", resourceCulture);
            }
        }
        
        internal static string AccountSpecificCfspDeclarationDefaultPresenterNodeName {
            get {
                return ResourceManager.GetString("AccountSpecificCfspDeclarationDefaultPresenterNodeName", resourceCulture);
            }
        }
        
        internal static string AccountSpecificDeclarationDefaultsPresenterNodeName {
            get {
                return ResourceManager.GetString("AccountSpecificDeclarationDefaultsPresenterNodeName", resourceCulture);
            }
        }
        
        internal static string AccountSpecificItemFavouritesListPresenterNodeName {
            get {
                return ResourceManager.GetString("AccountSpecificItemFavouritesListPresenterNodeName", resourceCulture);
            }
        }
        
        internal static string AccountSpecificProducedDocumentsListPresenterNodeName {
            get {
                return ResourceManager.GetString("AccountSpecificProducedDocumentsListPresenterNodeName", resourceCulture);
            }
        }
        
        internal static string AccountSpecificProductsPresenterNodeName {
            get {
                return ResourceManager.GetString("AccountSpecificProductsPresenterNodeName", resourceCulture);
            }
        }
        
        internal static string AccountSpecificRelationshipListPresenterNodeName {
            get {
                return ResourceManager.GetString("AccountSpecificRelationshipListPresenterNodeName", resourceCulture);
            }
        }
        
        internal static string AccountSpecificTemplateListPresenterNodeName {
            get {
                return ResourceManager.GetString("AccountSpecificTemplateListPresenterNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Add {
            get {
                object obj = ResourceManager.GetObject("Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap add1 {
            get {
                object obj = ResourceManager.GetObject("add1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AddCaption {
            get {
                return ResourceManager.GetString("AddCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddFromCrm {
            get {
                object obj = ResourceManager.GetObject("AddFromCrm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AdditionalFiscalReferenceEntityFriendlyName {
            get {
                return ResourceManager.GetString("AdditionalFiscalReferenceEntityFriendlyName", resourceCulture);
            }
        }
        
        internal static string AdditionalInformationEntityFriendlyName {
            get {
                return ResourceManager.GetString("AdditionalInformationEntityFriendlyName", resourceCulture);
            }
        }
        
        internal static string AdditionalInformationGridBuilderCodeColumnCaption {
            get {
                return ResourceManager.GetString("AdditionalInformationGridBuilderCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string AdditionalInformationGridBuilderDescriptionColumnCaption {
            get {
                return ResourceManager.GetString("AdditionalInformationGridBuilderDescriptionColumnCaption", resourceCulture);
            }
        }
        
        internal static string AdditionalInformationGridCaption {
            get {
                return ResourceManager.GetString("AdditionalInformationGridCaption", resourceCulture);
            }
        }
        
        internal static string AdditionalInformationTypeCodeColumnCaption {
            get {
                return ResourceManager.GetString("AdditionalInformationTypeCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string AdditionalInformationWindowCaption {
            get {
                return ResourceManager.GetString("AdditionalInformationWindowCaption", resourceCulture);
            }
        }
        
        internal static string AdditionalSupplyChainActorEntityFriendlyName {
            get {
                return ResourceManager.GetString("AdditionalSupplyChainActorEntityFriendlyName", resourceCulture);
            }
        }
        
        internal static string AdditionDeductionEntityFriendlyName {
            get {
                return ResourceManager.GetString("AdditionDeductionEntityFriendlyName", resourceCulture);
            }
        }
        
        internal static string AdditionsAndDeductionsGridBuilderCodeColumnCaption {
            get {
                return ResourceManager.GetString("AdditionsAndDeductionsGridBuilderCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string AdditionsAndDeductionsGridBuilderCodeColumnCaptionAmountColumnCaption {
            get {
                return ResourceManager.GetString("AdditionsAndDeductionsGridBuilderCodeColumnCaptionAmountColumnCaption", resourceCulture);
            }
        }
        
        internal static string AdditionsAndDeductionsGridBuilderCodeColumnCaptionCurrencyCaption {
            get {
                return ResourceManager.GetString("AdditionsAndDeductionsGridBuilderCodeColumnCaptionCurrencyCaption", resourceCulture);
            }
        }
        
        internal static string AlertLevel {
            get {
                return ResourceManager.GetString("AlertLevel", resourceCulture);
            }
        }
        
        internal static string ApplyToAllItemsContextMenuCaption {
            get {
                return ResourceManager.GetString("ApplyToAllItemsContextMenuCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Associated_Removals {
            get {
                object obj = ResourceManager.GetObject("Associated_Removals", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AuthorisationHolderEntityFriendlyName {
            get {
                return ResourceManager.GetString("AuthorisationHolderEntityFriendlyName", resourceCulture);
            }
        }
        
        internal static string AuthorisationHolderGridBuilderIdentifierColumnCaption {
            get {
                return ResourceManager.GetString("AuthorisationHolderGridBuilderIdentifierColumnCaption", resourceCulture);
            }
        }
        
        internal static string AuthorisationHolderGridBuilderTypeColumnCaption {
            get {
                return ResourceManager.GetString("AuthorisationHolderGridBuilderTypeColumnCaption", resourceCulture);
            }
        }
        
        internal static string AuthorisationHolderGridCaption {
            get {
                return ResourceManager.GetString("AuthorisationHolderGridCaption", resourceCulture);
            }
        }
        
        internal static string BranchReferenceGridBuilderCodeColumnCaption {
            get {
                return ResourceManager.GetString("BranchReferenceGridBuilderCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string BranchReferenceGridBuilderCustomerColumnCaption {
            get {
                return ResourceManager.GetString("BranchReferenceGridBuilderCustomerColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bullet_cross {
            get {
                object obj = ResourceManager.GetObject("bullet_cross", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BuyerPartiesControlCaption {
            get {
                return ResourceManager.GetString("BuyerPartiesControlCaption", resourceCulture);
            }
        }
        
        internal static string C21DeclarationShouldNotContainMultipleItemsCaption {
            get {
                return ResourceManager.GetString("C21DeclarationShouldNotContainMultipleItemsCaption", resourceCulture);
            }
        }
        
        internal static string C21DeclarationShouldNotContainMultipleItemsExplanation {
            get {
                return ResourceManager.GetString("C21DeclarationShouldNotContainMultipleItemsExplanation", resourceCulture);
            }
        }
        
        internal static string C21DeclarationShouldNotContainMultipleItemsMessage {
            get {
                return ResourceManager.GetString("C21DeclarationShouldNotContainMultipleItemsMessage", resourceCulture);
            }
        }
        
        internal static string C21PreviousDocumentGridBuilderCategoryColumnCaption {
            get {
                return ResourceManager.GetString("C21PreviousDocumentGridBuilderCategoryColumnCaption", resourceCulture);
            }
        }
        
        internal static string CalculateValidationBranchDialogCaption {
            get {
                return ResourceManager.GetString("CalculateValidationBranchDialogCaption", resourceCulture);
            }
        }
        
        internal static string CalculateValidationBranchDialogInstruction {
            get {
                return ResourceManager.GetString("CalculateValidationBranchDialogInstruction", resourceCulture);
            }
        }
        
        internal static string CalculateValidationBranchDialogMessage {
            get {
                return ResourceManager.GetString("CalculateValidationBranchDialogMessage", resourceCulture);
            }
        }
        
        internal static string CalculateValidationDialogCaption {
            get {
                return ResourceManager.GetString("CalculateValidationDialogCaption", resourceCulture);
            }
        }
        
        internal static string CalculateValidationDialogInstruction {
            get {
                return ResourceManager.GetString("CalculateValidationDialogInstruction", resourceCulture);
            }
        }
        
        internal static string CalculateValidationDialogMessage {
            get {
                return ResourceManager.GetString("CalculateValidationDialogMessage", resourceCulture);
            }
        }
        
        internal static string CarrierPartiesControlCaption {
            get {
                return ResourceManager.GetString("CarrierPartiesControlCaption", resourceCulture);
            }
        }
        
        internal static string CdsAccountNotesCaption {
            get {
                return ResourceManager.GetString("CdsAccountNotesCaption", resourceCulture);
            }
        }
        
        internal static string CdsAirImportCustomsActionTaskCaption {
            get {
                return ResourceManager.GetString("CdsAirImportCustomsActionTaskCaption", resourceCulture);
            }
        }
        
        internal static string CdsCommodityDocumentSelectionPresenterConfirmCancelCaption {
            get {
                return ResourceManager.GetString("CdsCommodityDocumentSelectionPresenterConfirmCancelCaption", resourceCulture);
            }
        }
        
        internal static string CdsCommodityDocumentSelectionPresenterConfirmCancelMessage {
            get {
                return ResourceManager.GetString("CdsCommodityDocumentSelectionPresenterConfirmCancelMessage", resourceCulture);
            }
        }
        
        internal static string CdsCommodityDocumentSelectionPresenterConfirmRemoveDocumentCaption {
            get {
                return ResourceManager.GetString("CdsCommodityDocumentSelectionPresenterConfirmRemoveDocumentCaption", resourceCulture);
            }
        }
        
        internal static string CdsCommodityDocumentSelectionPresenterConfirmRemoveDocumentDetail {
            get {
                return ResourceManager.GetString("CdsCommodityDocumentSelectionPresenterConfirmRemoveDocumentDetail", resourceCulture);
            }
        }
        
        internal static string CdsCommodityDocumentSelectionPresenterConfirmRemoveDocumentMessage {
            get {
                return ResourceManager.GetString("CdsCommodityDocumentSelectionPresenterConfirmRemoveDocumentMessage", resourceCulture);
            }
        }
        
        internal static string CdsCommodityDocumentSelectionPresenterNoDocumentsSelectedDetail {
            get {
                return ResourceManager.GetString("CdsCommodityDocumentSelectionPresenterNoDocumentsSelectedDetail", resourceCulture);
            }
        }
        
        internal static string CdsCommodityDocumentSelectionPresenterNoDocumentsSelectedMessageCaption {
            get {
                return ResourceManager.GetString("CdsCommodityDocumentSelectionPresenterNoDocumentsSelectedMessageCaption", resourceCulture);
            }
        }
        
        internal static string CdsCommodityDocumentSelectionViewCaption {
            get {
                return ResourceManager.GetString("CdsCommodityDocumentSelectionViewCaption", resourceCulture);
            }
        }
        
        internal static string CdsCreateDeclarationPermissionMessage {
            get {
                return ResourceManager.GetString("CdsCreateDeclarationPermissionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CdsCrmApplication_Edit {
            get {
                object obj = ResourceManager.GetObject("CdsCrmApplication_Edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CdsDataMenuCaption {
            get {
                return ResourceManager.GetString("CdsDataMenuCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationAmendmentCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationAmendmentCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationDeletionCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationDeletionCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationDocumentUploadMainInstruction {
            get {
                return ResourceManager.GetString("CdsDeclarationDocumentUploadMainInstruction", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationDocumentUploadMessageText {
            get {
                return ResourceManager.GetString("CdsDeclarationDocumentUploadMessageText", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationDocumentUploadWindowCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationDocumentUploadWindowCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationDucrCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationDucrCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterArriveCdsDeclarationCommandHandlerDeclarationIsDirtyCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterArriveCdsDeclarationCommandHandlerDeclarationIsDirtyCaption" +
                        "", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterArriveCdsDeclarationCommandHandlerDeclarationIsDirtyDetail {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterArriveCdsDeclarationCommandHandlerDeclarationIsDirtyDetail" +
                        "", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterArriveCdsDeclarationCommandHandlerDeclarationIsDirtyMessage {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterArriveCdsDeclarationCommandHandlerDeclarationIsDirtyMessage" +
                        "", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterDeclarationAmendedCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterDeclarationAmendedCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterDeclarationAmendedExplanation {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterDeclarationAmendedExplanation", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterDeclarationAmendedMessage {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterDeclarationAmendedMessage", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterNewIcsDeclarationCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterNewIcsDeclarationCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterNewIcsDeclarationMessage {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterNewIcsDeclarationMessage", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterRevertDeclarationCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterRevertDeclarationCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterRevertDeclarationDetail {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterRevertDeclarationDetail", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterRevertDeclarationInstruction {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterRevertDeclarationInstruction", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterRevertDeclarationMessage {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterRevertDeclarationMessage", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterRevertDeclarationText {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterRevertDeclarationText", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterTraderTestDeclarationCaptionSuffix {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterTraderTestDeclarationCaptionSuffix", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterTransmitUserCreatedDeclarationCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterTransmitUserCreatedDeclarationCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationEditorHostPresenterTransmitUserCreatedDeclarationDetail {
            get {
                return ResourceManager.GetString("CdsDeclarationEditorHostPresenterTransmitUserCreatedDeclarationDetail", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationErrorsViewCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationErrorsViewCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationHostViewDefaultCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationHostViewDefaultCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationMenuCategory {
            get {
                return ResourceManager.GetString("CdsDeclarationMenuCategory", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationMessagesHostDialogPresenterFetchDeclarationActivityName {
            get {
                return ResourceManager.GetString("CdsDeclarationMessagesHostDialogPresenterFetchDeclarationActivityName", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationMessagesHostDialogPresenterFetchDeclarationErrorMessage {
            get {
                return ResourceManager.GetString("CdsDeclarationMessagesHostDialogPresenterFetchDeclarationErrorMessage", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationMessagesHostDialogViewCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationMessagesHostDialogViewCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationNoRevenueInformationCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationNoRevenueInformationCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationNoRevenueInformationInformation {
            get {
                return ResourceManager.GetString("CdsDeclarationNoRevenueInformationInformation", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationPrintReportAction {
            get {
                return ResourceManager.GetString("CdsDeclarationPrintReportAction", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationPrintReportCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationPrintReportCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationPrintReportMessage {
            get {
                return ResourceManager.GetString("CdsDeclarationPrintReportMessage", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderAcceptanceDateColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderAcceptanceDateColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderAdditionalCommodityCodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderAdditionalCommodityCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderAdditionalCommodityCodesColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderAdditionalCommodityCodesColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderAdditionalProcedureCodesColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderAdditionalProcedureCodesColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderAirportOfLoadingColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderAirportOfLoadingColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderAirTransportCostsColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderAirTransportCostsColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderAiStatementsColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderAiStatementsColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderBuyerEoriColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderBuyerEoriColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderBuyerNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderBuyerNameColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderBuyerShortCodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderBuyerShortCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderCommodityCodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderCommodityCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderConsigneeNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderConsigneeNameColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderConsigneeShortCodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderConsigneeShortCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderContainersColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderContainersColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderCreatedByColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderCreatedByColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderCreatedColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderCreatedColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderCreationDateColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderCreationDateColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderCustomerNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderCustomerNameColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderCustomerShortCodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderCustomerShortCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDeclarantEoriColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDeclarantEoriColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDeclarantNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDeclarantNameColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDeclarantRepresentationColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDeclarantRepresentationColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDeclarantShortCodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDeclarantShortCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDeclarationTypeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDeclarationTypeColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDeclarationUcrColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDeclarationUcrColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDeclarationUcrPartColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDeclarationUcrPartColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDeliveryTermsColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDeliveryTermsColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDeliveryTermsUnLocationColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDeliveryTermsUnLocationColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDestinationColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDestinationColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDestinationCountryColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDestinationCountryColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDiscountAmountColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDiscountAmountColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDiscountCurrencyColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDiscountCurrencyColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDiscountExchangeRateColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDiscountExchangeRateColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDiscountPercentageColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDiscountPercentageColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDispatchCountryColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDispatchCountryColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderDocumentsColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderDocumentsColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderEntryTypeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderEntryTypeColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderExitOfficeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderExitOfficeColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderExporterEoriColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderExporterEoriColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderExporterNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderExporterNameColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderExporterShortCodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderExporterShortCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderFirstDefermentColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderFirstDefermentColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderFreightApportionmentColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderFreightApportionmentColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderFreightChargesColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderFreightChargesColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderFreightChargesCurrencyColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderFreightChargesCurrencyColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderFreightChargesExchangeRateColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderFreightChargesExchangeRateColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderGoodsDescriptionColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderGoodsDescriptionColumnCaption", resourceCulture);
            }
        }
        
        internal static string CdsDeclarationReportGridBuilderGoodsLocationColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderGoodsLocationColumnCaption", resourceCulture);
            }
        }
    }
}

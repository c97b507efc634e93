namespace CYRETIX.Sequoia.Client.Customs.CDS.Properties {
    internal partial class Resources {
        
        /// <summary>
        ///   Returns the string value of property &apos;RemoveDefermentDetailsButtonCaptionRemove&apos;.
        /// </summary>
        internal static string RemoveDefermentDetailsButtonCaptionRemove {
            get {
                return ResourceManager.GetString("RemoveDefermentDetailsButtonCaptionRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;RemoveGuaranteeDetailsMainInstructions&apos;.
        /// </summary>
        internal static string RemoveGuaranteeDetailsMainInstructions {
            get {
                return ResourceManager.GetString("RemoveGuaranteeDetailsMainInstructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;RemoveGuaranteeDetailsMessage&apos;.
        /// </summary>
        internal static string RemoveGuaranteeDetailsMessage {
            get {
                return ResourceManager.GetString("RemoveGuaranteeDetailsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;RemoveGuaranteeDetailsWindowCaption&apos;.
        /// </summary>
        internal static string RemoveGuaranteeDetailsWindowCaption {
            get {
                return ResourceManager.GetString("RemoveGuaranteeDetailsWindowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the bitmap of property &apos;Reports&apos;.
        /// </summary>
        internal static System.Drawing.Bitmap Reports {
            get {
                object obj = ResourceManager.GetObject("Reports", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;RepresentativePartiesControlCaption&apos;.
        /// </summary>
        internal static string RepresentativePartiesControlCaption {
            get {
                return ResourceManager.GetString("RepresentativePartiesControlCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;RetrieveDocumentFailureCaption&apos;.
        /// </summary>
        internal static string RetrieveDocumentFailureCaption {
            get {
                return ResourceManager.GetString("RetrieveDocumentFailureCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;RetrieveDocumentFailureMessage&apos;.
        /// </summary>
        internal static string RetrieveDocumentFailureMessage {
            get {
                return ResourceManager.GetString("RetrieveDocumentFailureMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;RetrieveDocumentFailureText&apos;.
        /// </summary>
        internal static string RetrieveDocumentFailureText {
            get {
                return ResourceManager.GetString("RetrieveDocumentFailureText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the bitmap of property &apos;Revenue_small&apos;.
        /// </summary>
        internal static System.Drawing.Bitmap Revenue_small {
            get {
                object obj = ResourceManager.GetObject("Revenue_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap of property &apos;Revert&apos;.
        /// </summary>
        internal static System.Drawing.Bitmap Revert {
            get {
                object obj = ResourceManager.GetObject("Revert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;RoutingCountriesGridCaption&apos;.
        /// </summary>
        internal static string RoutingCountriesGridCaption {
            get {
                return ResourceManager.GetString("RoutingCountriesGridCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;RoutingCountryEntityFriendlyName&apos;.
        /// </summary>
        internal static string RoutingCountryEntityFriendlyName {
            get {
                return ResourceManager.GetString("RoutingCountryEntityFriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;RoutingCountryGridBuilderCountryCodeColumnCaption&apos;.
        /// </summary>
        internal static string RoutingCountryGridBuilderCountryCodeColumnCaption {
            get {
                return ResourceManager.GetString("RoutingCountryGridBuilderCountryCodeColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SadBoxNumberCaption&apos;.
        /// </summary>
        internal static string SadBoxNumberCaption {
            get {
                return ResourceManager.GetString("SadBoxNumberCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafdetyAndDeclarationValidationCaption&apos;.
        /// </summary>
        internal static string SafdetyAndDeclarationValidationCaption {
            get {
                return ResourceManager.GetString("SafdetyAndDeclarationValidationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafdetyAndDeclarationValidationDialogDescription&apos;.
        /// </summary>
        internal static string SafdetyAndDeclarationValidationDialogDescription {
            get {
                return ResourceManager.GetString("SafdetyAndDeclarationValidationDialogDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafdetyAndDeclarationValidationDialogTitle&apos;.
        /// </summary>
        internal static string SafdetyAndDeclarationValidationDialogTitle {
            get {
                return ResourceManager.GetString("SafdetyAndDeclarationValidationDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationCreationGroupName&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationCreationGroupName {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationCreationGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToMrnSetCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToMrnSetCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToMrnSetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToMrnSetDetail&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToMrnSetDetail {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToMrnSetDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToMrnSetMessage&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToMrnSetMessage {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToMrnSetMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToStatusCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToStatusCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToStatusCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToStatusDetail&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToStatusDetail {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToStatusDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToStatusMessage&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToStatusMessage {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToStatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationEditorHostPresenterFailedActivityName&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationEditorHostPresenterFailedActivityName {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationEditorHostPresenterFailedActivityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationEditorHostPresenterFailedMessage&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationEditorHostPresenterFailedMessage {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationEditorHostPresenterFailedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationEditorHostViewCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationEditorHostViewCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationEditorHostViewCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationPrintReportAction&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationPrintReportAction {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationPrintReportAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationPrintReportCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationPrintReportCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationPrintReportCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationPrintReportMessage&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationPrintReportMessage {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationPrintReportMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationReportCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationReportCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationReportCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationReportDateColumnCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationReportDateColumnCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationReportDateColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationReportNameColumnCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationReportNameColumnCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationReportNameColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationReportsCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationReportsCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationReportsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationReportsDialogErrorActivityName&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationReportsDialogErrorActivityName {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationReportsDialogErrorActivityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationReportsDialogErrorMessage&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationReportsDialogErrorMessage {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationReportsDialogErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationReportsEmailReportMessage&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationReportsEmailReportMessage {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationReportsEmailReportMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationValidationDescriptionGridDescription&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationValidationDescriptionGridDescription {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationValidationDescriptionGridDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationValidationNoFailuresMessageInstruction&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationValidationNoFailuresMessageInstruction {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationValidationNoFailuresMessageInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationValidationNoFailuresMessageText&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationValidationNoFailuresMessageText {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationValidationNoFailuresMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationValidationResultsView&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationValidationResultsView {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationValidationResultsView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationValidationRuleCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationValidationRuleCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationValidationRuleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationValidationRuleExplanation&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationValidationRuleExplanation {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationValidationRuleExplanation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityDeclarationValidationRuleMessage&apos;.
        /// </summary>
        internal static string SafetyAndSecurityDeclarationValidationRuleMessage {
            get {
                return ResourceManager.GetString("SafetyAndSecurityDeclarationValidationRuleMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityProducedDocumentsAndCertifcatesLookupCodeColumnCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecurityProducedDocumentsAndCertifcatesLookupCodeColumnCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecurityProducedDocumentsAndCertifcatesLookupCodeColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityProducedDocumentsAndCertifcatesLookupDescriptionColumnCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecurityProducedDocumentsAndCertifcatesLookupDescriptionColumnCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecurityProducedDocumentsAndCertifcatesLookupDescriptionColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecuritySpecialMentionsLookupCodeColumnCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecuritySpecialMentionsLookupCodeColumnCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecuritySpecialMentionsLookupCodeColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecuritySpecialMentionsLookupDescriptionColumnCaption&apos;.
        /// </summary>
        internal static string SafetyAndSecuritySpecialMentionsLookupDescriptionColumnCaption {
            get {
                return ResourceManager.GetString("SafetyAndSecuritySpecialMentionsLookupDescriptionColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityValidationNoFailuresMessageInstruction&apos;.
        /// </summary>
        internal static string SafetyAndSecurityValidationNoFailuresMessageInstruction {
            get {
                return ResourceManager.GetString("SafetyAndSecurityValidationNoFailuresMessageInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SafetyAndSecurityValidationNoFailuresMessageText&apos;.
        /// </summary>
        internal static string SafetyAndSecurityValidationNoFailuresMessageText {
            get {
                return ResourceManager.GetString("SafetyAndSecurityValidationNoFailuresMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaftyAndSecuritySummaryViewTitle&apos;.
        /// </summary>
        internal static string SaftyAndSecuritySummaryViewTitle {
            get {
                return ResourceManager.GetString("SaftyAndSecuritySummaryViewTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the bitmap of property &apos;Save_and_Close&apos;.
        /// </summary>
        internal static System.Drawing.Bitmap Save_and_Close {
            get {
                object obj = ResourceManager.GetObject("Save_and_Close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsDeclarationDucrAndPartNumberCombinationAlreadyExistsInstruction&apos;.
        /// </summary>
        internal static string SaveCdsDeclarationDucrAndPartNumberCombinationAlreadyExistsInstruction {
            get {
                return ResourceManager.GetString("SaveCdsDeclarationDucrAndPartNumberCombinationAlreadyExistsInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsDeclarationDucrAndPartNumberCombinationAlreadyUsedMessage&apos;.
        /// </summary>
        internal static string SaveCdsDeclarationDucrAndPartNumberCombinationAlreadyUsedMessage {
            get {
                return ResourceManager.GetString("SaveCdsDeclarationDucrAndPartNumberCombinationAlreadyUsedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsDeclarationHandleUnableToLinkCdsDeclarationToAgentInventoryFaultExplanation&apos;.
        /// </summary>
        internal static string SaveCdsDeclarationHandleUnableToLinkCdsDeclarationToAgentInventoryFaultExplanation {
            get {
                return ResourceManager.GetString("SaveCdsDeclarationHandleUnableToLinkCdsDeclarationToAgentInventoryFaultExplanation" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsDeclarationMessageCaption&apos;.
        /// </summary>
        internal static string SaveCdsDeclarationMessageCaption {
            get {
                return ResourceManager.GetString("SaveCdsDeclarationMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsDeclarationMessageInstruction&apos;.
        /// </summary>
        internal static string SaveCdsDeclarationMessageInstruction {
            get {
                return ResourceManager.GetString("SaveCdsDeclarationMessageInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsDeclarationRecordAlreadyUpdatedMessageInstruction&apos;.
        /// </summary>
        internal static string SaveCdsDeclarationRecordAlreadyUpdatedMessageInstruction {
            get {
                return ResourceManager.GetString("SaveCdsDeclarationRecordAlreadyUpdatedMessageInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsDeclarationRecordAlreadyUpdatedMessageText&apos;.
        /// </summary>
        internal static string SaveCdsDeclarationRecordAlreadyUpdatedMessageText {
            get {
                return ResourceManager.GetString("SaveCdsDeclarationRecordAlreadyUpdatedMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsDeclarationTemplateManagerUnexpectedExceptionMessage&apos;.
        /// </summary>
        internal static string SaveCdsDeclarationTemplateManagerUnexpectedExceptionMessage {
            get {
                return ResourceManager.GetString("SaveCdsDeclarationTemplateManagerUnexpectedExceptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsDeclarationTemplateViewCaption&apos;.
        /// </summary>
        internal static string SaveCdsDeclarationTemplateViewCaption {
            get {
                return ResourceManager.GetString("SaveCdsDeclarationTemplateViewCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsDeclarationUnexpectedErrorMessageInstruction&apos;.
        /// </summary>
        internal static string SaveCdsDeclarationUnexpectedErrorMessageInstruction {
            get {
                return ResourceManager.GetString("SaveCdsDeclarationUnexpectedErrorMessageInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsDeclarationUnexpectedErrorMessageText&apos;.
        /// </summary>
        internal static string SaveCdsDeclarationUnexpectedErrorMessageText {
            get {
                return ResourceManager.GetString("SaveCdsDeclarationUnexpectedErrorMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsItemFavouriteFailedExplanation&apos;.
        /// </summary>
        internal static string SaveCdsItemFavouriteFailedExplanation {
            get {
                return ResourceManager.GetString("SaveCdsItemFavouriteFailedExplanation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsItemFavouriteFailedInstruction&apos;.
        /// </summary>
        internal static string SaveCdsItemFavouriteFailedInstruction {
            get {
                return ResourceManager.GetString("SaveCdsItemFavouriteFailedInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsItemFavouritesDuplicateErrorMessage&apos;.
        /// </summary>
        internal static string SaveCdsItemFavouritesDuplicateErrorMessage {
            get {
                return ResourceManager.GetString("SaveCdsItemFavouritesDuplicateErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsItemFavouritesFailedCaption&apos;.
        /// </summary>
        internal static string SaveCdsItemFavouritesFailedCaption {
            get {
                return ResourceManager.GetString("SaveCdsItemFavouritesFailedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsOfflineExportDeclarationMessageCaption&apos;.
        /// </summary>
        internal static string SaveCdsOfflineExportDeclarationMessageCaption {
            get {
                return ResourceManager.GetString("SaveCdsOfflineExportDeclarationMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsOfflineExportDeclarationRecordAlreadyUpdatedMessageText&apos;.
        /// </summary>
        internal static string SaveCdsOfflineExportDeclarationRecordAlreadyUpdatedMessageText {
            get {
                return ResourceManager.GetString("SaveCdsOfflineExportDeclarationRecordAlreadyUpdatedMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsOfflineExportDeclarationUnexpectedErrorMessageText&apos;.
        /// </summary>
        internal static string SaveCdsOfflineExportDeclarationUnexpectedErrorMessageText {
            get {
                return ResourceManager.GetString("SaveCdsOfflineExportDeclarationUnexpectedErrorMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsOfflineImportDeclarationMessageCaption&apos;.
        /// </summary>
        internal static string SaveCdsOfflineImportDeclarationMessageCaption {
            get {
                return ResourceManager.GetString("SaveCdsOfflineImportDeclarationMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsOfflineImportDeclarationRecordAlreadyUpdatedMessageText&apos;.
        /// </summary>
        internal static string SaveCdsOfflineImportDeclarationRecordAlreadyUpdatedMessageText {
            get {
                return ResourceManager.GetString("SaveCdsOfflineImportDeclarationRecordAlreadyUpdatedMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsOfflineImportDeclarationUnexpectedErrorMessageText&apos;.
        /// </summary>
        internal static string SaveCdsOfflineImportDeclarationUnexpectedErrorMessageText {
            get {
                return ResourceManager.GetString("SaveCdsOfflineImportDeclarationUnexpectedErrorMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsOleDeclarationDataMessageCaption&apos;.
        /// </summary>
        internal static string SaveCdsOleDeclarationDataMessageCaption {
            get {
                return ResourceManager.GetString("SaveCdsOleDeclarationDataMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsOleDeclarationDataUnexpectedErrorMessageText&apos;.
        /// </summary>
        internal static string SaveCdsOleDeclarationDataUnexpectedErrorMessageText {
            get {
                return ResourceManager.GetString("SaveCdsOleDeclarationDataUnexpectedErrorMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsTemplateMessageCaption&apos;.
        /// </summary>
        internal static string SaveCdsTemplateMessageCaption {
            get {
                return ResourceManager.GetString("SaveCdsTemplateMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsTemplateMessageInstruction&apos;.
        /// </summary>
        internal static string SaveCdsTemplateMessageInstruction {
            get {
                return ResourceManager.GetString("SaveCdsTemplateMessageInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsTemplateMessageText&apos;.
        /// </summary>
        internal static string SaveCdsTemplateMessageText {
            get {
                return ResourceManager.GetString("SaveCdsTemplateMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCdsTemplateValidationFaultMessageText&apos;.
        /// </summary>
        internal static string SaveCdsTemplateValidationFaultMessageText {
            get {
                return ResourceManager.GetString("SaveCdsTemplateValidationFaultMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCrmAccountFailedCaption&apos;.
        /// </summary>
        internal static string SaveCrmAccountFailedCaption {
            get {
                return ResourceManager.GetString("SaveCrmAccountFailedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCrmAccountFailedExplaination&apos;.
        /// </summary>
        internal static string SaveCrmAccountFailedExplaination {
            get {
                return ResourceManager.GetString("SaveCrmAccountFailedExplaination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCrmAccountFailedInstruction&apos;.
        /// </summary>
        internal static string SaveCrmAccountFailedInstruction {
            get {
                return ResourceManager.GetString("SaveCrmAccountFailedInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCrmDeclarationDefaultFailedCaption&apos;.
        /// </summary>
        internal static string SaveCrmDeclarationDefaultFailedCaption {
            get {
                return ResourceManager.GetString("SaveCrmDeclarationDefaultFailedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCrmDeclarationDefaultFailedExplanation&apos;.
        /// </summary>
        internal static string SaveCrmDeclarationDefaultFailedExplanation {
            get {
                return ResourceManager.GetString("SaveCrmDeclarationDefaultFailedExplanation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCrmDeclarationDefaultFailedInstruction&apos;.
        /// </summary>
        internal static string SaveCrmDeclarationDefaultFailedInstruction {
            get {
                return ResourceManager.GetString("SaveCrmDeclarationDefaultFailedInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCrmDeclarationDefaultMainInstruction&apos;.
        /// </summary>
        internal static string SaveCrmDeclarationDefaultMainInstruction {
            get {
                return ResourceManager.GetString("SaveCrmDeclarationDefaultMainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCrmDeclarationDefaultMessageCaption&apos;.
        /// </summary>
        internal static string SaveCrmDeclarationDefaultMessageCaption {
            get {
                return ResourceManager.GetString("SaveCrmDeclarationDefaultMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCrmDeclarationDefaultMessageText&apos;.
        /// </summary>
        internal static string SaveCrmDeclarationDefaultMessageText {
            get {
                return ResourceManager.GetString("SaveCrmDeclarationDefaultMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCrmDeclarationDefaultUnexpectedErrorMessageInstruction&apos;.
        /// </summary>
        internal static string SaveCrmDeclarationDefaultUnexpectedErrorMessageInstruction {
            get {
                return ResourceManager.GetString("SaveCrmDeclarationDefaultUnexpectedErrorMessageInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SaveCrmDeclarationDefaultUnexpectedErrorMessageText&apos;.
        /// </summary>
        internal static string SaveCrmDeclarationDefaultUnexpectedErrorMessageText {
            get {
                return ResourceManager.GetString("SaveCrmDeclarationDefaultUnexpectedErrorMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the bitmap of property &apos;Screen&apos;.
        /// </summary>
        internal static System.Drawing.Bitmap Screen {
            get {
                object obj = ResourceManager.GetObject("Screen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SealEntityFriendlyName&apos;.
        /// </summary>
        internal static string SealEntityFriendlyName {
            get {
                return ResourceManager.GetString("SealEntityFriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SealGridBuilderSealNumberColumnCaption&apos;.
        /// </summary>
        internal static string SealGridBuilderSealNumberColumnCaption {
            get {
                return ResourceManager.GetString("SealGridBuilderSealNumberColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SealsGridCaption&apos;.
        /// </summary>
        internal static string SealsGridCaption {
            get {
                return ResourceManager.GetString("SealsGridCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SelectAllButtonCaption&apos;.
        /// </summary>
        internal static string SelectAllButtonCaption {
            get {
                return ResourceManager.GetString("SelectAllButtonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the bitmap of property &apos;SelectColumn&apos;.
        /// </summary>
        internal static System.Drawing.Bitmap SelectColumn {
            get {
                object obj = ResourceManager.GetObject("SelectColumn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SellerPartiesControlCaption&apos;.
        /// </summary>
        internal static string SellerPartiesControlCaption {
            get {
                return ResourceManager.GetString("SellerPartiesControlCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SendCdsDeclarationMessageCaption&apos;.
        /// </summary>
        internal static string SendCdsDeclarationMessageCaption {
            get {
                return ResourceManager.GetString("SendCdsDeclarationMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SendCdsDeclarationMessageInstruction&apos;.
        /// </summary>
        internal static string SendCdsDeclarationMessageInstruction {
            get {
                return ResourceManager.GetString("SendCdsDeclarationMessageInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SendCdsDeclarationMessageText&apos;.
        /// </summary>
        internal static string SendCdsDeclarationMessageText {
            get {
                return ResourceManager.GetString("SendCdsDeclarationMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SendCdsOfflineExportDeclarationMessageCaption&apos;.
        /// </summary>
        internal static string SendCdsOfflineExportDeclarationMessageCaption {
            get {
                return ResourceManager.GetString("SendCdsOfflineExportDeclarationMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SendCdsOfflineExportDeclarationMessageMainInstruction&apos;.
        /// </summary>
        internal static string SendCdsOfflineExportDeclarationMessageMainInstruction {
            get {
                return ResourceManager.GetString("SendCdsOfflineExportDeclarationMessageMainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SendCdsOfflineExportDeclarationMessageMessageText&apos;.
        /// </summary>
        internal static string SendCdsOfflineExportDeclarationMessageMessageText {
            get {
                return ResourceManager.GetString("SendCdsOfflineExportDeclarationMessageMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SendNonInventoryLinkedDeclarationMessageBoxCaption&apos;.
        /// </summary>
        internal static string SendNonInventoryLinkedDeclarationMessageBoxCaption {
            get {
                return ResourceManager.GetString("SendNonInventoryLinkedDeclarationMessageBoxCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SendNonInventoryLinkedDeclarationMessageBoxMainInstruction&apos;.
        /// </summary>
        internal static string SendNonInventoryLinkedDeclarationMessageBoxMainInstruction {
            get {
                return ResourceManager.GetString("SendNonInventoryLinkedDeclarationMessageBoxMainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SendNonInventoryLinkedDeclarationMessageBoxMessageText&apos;.
        /// </summary>
        internal static string SendNonInventoryLinkedDeclarationMessageBoxMessageText {
            get {
                return ResourceManager.GetString("SendNonInventoryLinkedDeclarationMessageBoxMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the bitmap of property &apos;SendSafetyAndSecurity&apos;.
        /// </summary>
        internal static System.Drawing.Bitmap SendSafetyAndSecurity {
            get {
                object obj = ResourceManager.GetObject("SendSafetyAndSecurity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SetAsClearedCaption&apos;.
        /// </summary>
        internal static string SetAsClearedCaption {
            get {
                return ResourceManager.GetString("SetAsClearedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SetItemPriceCaption&apos;.
        /// </summary>
        internal static string SetItemPriceCaption {
            get {
                return ResourceManager.GetString("SetItemPriceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SetItemPriceExplanation&apos;.
        /// </summary>
        internal static string SetItemPriceExplanation {
            get {
                return ResourceManager.GetString("SetItemPriceExplanation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SetItemPriceMessage&apos;.
        /// </summary>
        internal static string SetItemPriceMessage {
            get {
                return ResourceManager.GetString("SetItemPriceMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the bitmap of property &apos;Settings&apos;.
        /// </summary>
        internal static System.Drawing.Bitmap Settings {
            get {
                object obj = ResourceManager.GetObject("Settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;StatisticalValueColumnCaption&apos;.
        /// </summary>
        internal static string StatisticalValueColumnCaption {
            get {
                return ResourceManager.GetString("StatisticalValueColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the bitmap of property &apos;Stop&apos;.
        /// </summary>
        internal static System.Drawing.Bitmap Stop {
            get {
                object obj = ResourceManager.GetObject("Stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SupplyChainActorIdentifierColumnCaption&apos;.
        /// </summary>
        internal static string SupplyChainActorIdentifierColumnCaption {
            get {
                return ResourceManager.GetString("SupplyChainActorIdentifierColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SupplyChainActorRoleColumnCaption&apos;.
        /// </summary>
        internal static string SupplyChainActorRoleColumnCaption {
            get {
                return ResourceManager.GetString("SupplyChainActorRoleColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;SupplyChainActorsGridCaption&apos;.
        /// </summary>
        internal static string SupplyChainActorsGridCaption {
            get {
                return ResourceManager.GetString("SupplyChainActorsGridCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxAmountCaption&apos;.
        /// </summary>
        internal static string TaxAmountCaption {
            get {
                return ResourceManager.GetString("TaxAmountCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxBaseAmountColumnCaption&apos;.
        /// </summary>
        internal static string TaxBaseAmountColumnCaption {
            get {
                return ResourceManager.GetString("TaxBaseAmountColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxCdsMessageDetailViewCalculatedTaxStatusCode&apos;.
        /// </summary>
        internal static string TaxCdsMessageDetailViewCalculatedTaxStatusCode {
            get {
                return ResourceManager.GetString("TaxCdsMessageDetailViewCalculatedTaxStatusCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxCdsMessageDetailViewIndicativeTaxDutyStatusCode&apos;.
        /// </summary>
        internal static string TaxCdsMessageDetailViewIndicativeTaxDutyStatusCode {
            get {
                return ResourceManager.GetString("TaxCdsMessageDetailViewIndicativeTaxDutyStatusCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxCdsMessageDetailViewProvisionalTaxStatusCode&apos;.
        /// </summary>
        internal static string TaxCdsMessageDetailViewProvisionalTaxStatusCode {
            get {
                return ResourceManager.GetString("TaxCdsMessageDetailViewProvisionalTaxStatusCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxDescriptionCaption&apos;.
        /// </summary>
        internal static string TaxDescriptionCaption {
            get {
                return ResourceManager.GetString("TaxDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxlineEntityFriendlyName&apos;.
        /// </summary>
        internal static string TaxlineEntityFriendlyName {
            get {
                return ResourceManager.GetString("TaxlineEntityFriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxlineGridBuilderMeasurementUnitCaption&apos;.
        /// </summary>
        internal static string TaxlineGridBuilderMeasurementUnitCaption {
            get {
                return ResourceManager.GetString("TaxlineGridBuilderMeasurementUnitCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxlineGridBuilderMethodOfPaymentCaption&apos;.
        /// </summary>
        internal static string TaxlineGridBuilderMethodOfPaymentCaption {
            get {
                return ResourceManager.GetString("TaxlineGridBuilderMethodOfPaymentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxlineGridBuilderTaxBaseCaption&apos;.
        /// </summary>
        internal static string TaxlineGridBuilderTaxBaseCaption {
            get {
                return ResourceManager.GetString("TaxlineGridBuilderTaxBaseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxlineGridBuilderTaxPayableCaption&apos;.
        /// </summary>
        internal static string TaxlineGridBuilderTaxPayableCaption {
            get {
                return ResourceManager.GetString("TaxlineGridBuilderTaxPayableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxlineGridBuilderTotalCaption&apos;.
        /// </summary>
        internal static string TaxlineGridBuilderTotalCaption {
            get {
                return ResourceManager.GetString("TaxlineGridBuilderTotalCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxlineGridBuilderTypeCaption&apos;.
        /// </summary>
        internal static string TaxlineGridBuilderTypeCaption {
            get {
                return ResourceManager.GetString("TaxlineGridBuilderTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxLinesGridCaption&apos;.
        /// </summary>
        internal static string TaxLinesGridCaption {
            get {
                return ResourceManager.GetString("TaxLinesGridCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxPreferenceCaption&apos;.
        /// </summary>
        internal static string TaxPreferenceCaption {
            get {
                return ResourceManager.GetString("TaxPreferenceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TaxTypeCaption&apos;.
        /// </summary>
        internal static string TaxTypeCaption {
            get {
                return ResourceManager.GetString("TaxTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateCreationGroupCdsCustomsDeclarationsLabel&apos;.
        /// </summary>
        internal static string TemplateCreationGroupCdsCustomsDeclarationsLabel {
            get {
                return ResourceManager.GetString("TemplateCreationGroupCdsCustomsDeclarationsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateCreationGroupExportLabel&apos;.
        /// </summary>
        internal static string TemplateCreationGroupExportLabel {
            get {
                return ResourceManager.GetString("TemplateCreationGroupExportLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateCreationGroupImportLabel&apos;.
        /// </summary>
        internal static string TemplateCreationGroupImportLabel {
            get {
                return ResourceManager.GetString("TemplateCreationGroupImportLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateCreationViewCaption&apos;.
        /// </summary>
        internal static string TemplateCreationViewCaption {
            get {
                return ResourceManager.GetString("TemplateCreationViewCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateCreationViewTitleBarDescription&apos;.
        /// </summary>
        internal static string TemplateCreationViewTitleBarDescription {
            get {
                return ResourceManager.GetString("TemplateCreationViewTitleBarDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateCreationViewTitleBarTitle&apos;.
        /// </summary>
        internal static string TemplateCreationViewTitleBarTitle {
            get {
                return ResourceManager.GetString("TemplateCreationViewTitleBarTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateListAccountColumnCaption&apos;.
        /// </summary>
        internal static string TemplateListAccountColumnCaption {
            get {
                return ResourceManager.GetString("TemplateListAccountColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateListCreatedByColumnCaption&apos;.
        /// </summary>
        internal static string TemplateListCreatedByColumnCaption {
            get {
                return ResourceManager.GetString("TemplateListCreatedByColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateListDescriptionColumnCaption&apos;.
        /// </summary>
        internal static string TemplateListDescriptionColumnCaption {
            get {
                return ResourceManager.GetString("TemplateListDescriptionColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateListNumberOfItemsColumnCaption&apos;.
        /// </summary>
        internal static string TemplateListNumberOfItemsColumnCaption {
            get {
                return ResourceManager.GetString("TemplateListNumberOfItemsColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateListTemplateDescriptionColumnCaption&apos;.
        /// </summary>
        internal static string TemplateListTemplateDescriptionColumnCaption {
            get {
                return ResourceManager.GetString("TemplateListTemplateDescriptionColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateListTemplateNameColumnCaption&apos;.
        /// </summary>
        internal static string TemplateListTemplateNameColumnCaption {
            get {
                return ResourceManager.GetString("TemplateListTemplateNameColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateListTypeColumnCaption&apos;.
        /// </summary>
        internal static string TemplateListTypeColumnCaption {
            get {
                return ResourceManager.GetString("TemplateListTypeColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateNameMustBeUniqueErrorMessage&apos;.
        /// </summary>
        internal static string TemplateNameMustBeUniqueErrorMessage {
            get {
                return ResourceManager.GetString("TemplateNameMustBeUniqueErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TemplateNameMustBeUniqueRuleName&apos;.
        /// </summary>
        internal static string TemplateNameMustBeUniqueRuleName {
            get {
                return ResourceManager.GetString("TemplateNameMustBeUniqueRuleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TestDeclarationMenuCaption&apos;.
        /// </summary>
        internal static string TestDeclarationMenuCaption {
            get {
                return ResourceManager.GetString("TestDeclarationMenuCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TestDeclarationMenuCategory&apos;.
        /// </summary>
        internal static string TestDeclarationMenuCategory {
            get {
                return ResourceManager.GetString("TestDeclarationMenuCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;TestDeclarationMenuFriendlyName&apos;.
        /// </summary>
        internal static string TestDeclarationMenuFriendlyName {
            get {
                return ResourceManager.GetString("TestDeclarationMenuFriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the bitmap of property &apos;Toggle_small&apos;.
        /// </summary>
        internal static System.Drawing.Bitmap Toggle_small {
            get {
                object obj = ResourceManager.GetObject("Toggle_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the bitmap of property &apos;Tools&apos;.
        /// </summary>
        internal static System.Drawing.Bitmap Tools {
            get {
                object obj = ResourceManager.GetObject("Tools", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;UnableToCancelDeclarationCaption&apos;.
        /// </summary>
        internal static string UnableToCancelDeclarationCaption {
            get {
                return ResourceManager.GetString("UnableToCancelDeclarationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;UnableToCancelDeclarationDetail&apos;.
        /// </summary>
        internal static string UnableToCancelDeclarationDetail {
            get {
                return ResourceManager.GetString("UnableToCancelDeclarationDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;UnableToCancelDeclarationMessage&apos;.
        /// </summary>
        internal static string UnableToCancelDeclarationMessage {
            get {
                return ResourceManager.GetString("UnableToCancelDeclarationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;UndoSetAsClearedCaption&apos;.
        /// </summary>
        internal static string UndoSetAsClearedCaption {
            get {
                return ResourceManager.GetString("UndoSetAsClearedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the bitmap of property &apos;Unlock&apos;.
        /// </summary>
        internal static System.Drawing.Bitmap Unlock {
            get {
                object obj = ResourceManager.GetObject("Unlock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;UnsupportedInventoryLinkMainInstructions&apos;.
        /// </summary>
        internal static string UnsupportedInventoryLinkMainInstructions {
            get {
                return ResourceManager.GetString("UnsupportedInventoryLinkMainInstructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value of property &apos;UnsupportedInventoryLinkMessageText&apos;.
        /// </summary>
        internal static string UnsupportedInventoryLinkMessageText {
            get {
                return ResourceManager.GetString("UnsupportedInventoryLinkMessageText", resourceCulture);
            }
        }
    }
}

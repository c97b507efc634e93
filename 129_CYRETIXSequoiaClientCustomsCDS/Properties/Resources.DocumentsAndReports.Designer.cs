namespace CYRETIX.Sequoia.Client.Customs.CDS.Properties
{
    using System.Drawing;
    
    
    internal partial class Resources
    {
        
        internal static string DeclarationUcrCreationMissingTraderReferenceDescription {
            get {
                return ResourceManager.GetString("DeclarationUcrCreationMissingTraderReferenceDescription", resourceCulture);
            }
        }
        
        internal static string DeclarationValidationBoxIdGridCaption {
            get {
                return ResourceManager.GetString("DeclarationValidationBoxIdGridCaption", resourceCulture);
            }
        }
        
        internal static string DeclarationValidationBoxIdGridDescription {
            get {
                return ResourceManager.GetString("DeclarationValidationBoxIdGridDescription", resourceCulture);
            }
        }
        
        internal static string DeclarationValidationRuleCaption {
            get {
                return ResourceManager.GetString("DeclarationValidationRuleCaption", resourceCulture);
            }
        }
        
        internal static string DeclarationValidationRuleExplanation {
            get {
                return ResourceManager.GetString("DeclarationValidationRuleExplanation", resourceCulture);
            }
        }
        
        internal static string DeclarationValidationRuleMessage {
            get {
                return ResourceManager.GetString("DeclarationValidationRuleMessage", resourceCulture);
            }
        }
        
        internal static string DeclaratonItemMaximumLimitReachedCaption {
            get {
                return ResourceManager.GetString("DeclaratonItemMaximumLimitReachedCaption", resourceCulture);
            }
        }
        
        internal static string DeclaratonItemMaximumLimitReachedInstruction {
            get {
                return ResourceManager.GetString("DeclaratonItemMaximumLimitReachedInstruction", resourceCulture);
            }
        }
        
        internal static string DeclaratonItemMaximumLimitReachedMessage {
            get {
                return ResourceManager.GetString("DeclaratonItemMaximumLimitReachedMessage", resourceCulture);
            }
        }
        
        internal static string DefaultGoodsLocationExplanation {
            get {
                return ResourceManager.GetString("DefaultGoodsLocationExplanation", resourceCulture);
            }
        }
        
        internal static string DefaultGoodsLocationMessage {
            get {
                return ResourceManager.GetString("DefaultGoodsLocationMessage", resourceCulture);
            }
        }
        
        internal static string DefermentManagerDanMissmatchDialogInstructions {
            get {
                return ResourceManager.GetString("DefermentManagerDanMissmatchDialogInstructions", resourceCulture);
            }
        }
        
        internal static string DefermentManagerDialogMainInstructions {
            get {
                return ResourceManager.GetString("DefermentManagerDialogMainInstructions", resourceCulture);
            }
        }
        
        internal static string DefermentManagerDialogTitle {
            get {
                return ResourceManager.GetString("DefermentManagerDialogTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Delete {
            get {
                object obj = ResourceManager.GetObject("Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Delete_Record {
            get {
                object obj = ResourceManager.GetObject("Delete_Record", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DeleteAdditionalInformationMessage {
            get {
                return ResourceManager.GetString("DeleteAdditionalInformationMessage", resourceCulture);
            }
        }
        
        internal static string DeleteAdditionalReferenceMessage {
            get {
                return ResourceManager.GetString("DeleteAdditionalReferenceMessage", resourceCulture);
            }
        }
        
        internal static string DeleteButtonCaption {
            get {
                return ResourceManager.GetString("DeleteButtonCaption", resourceCulture);
            }
        }
        
        internal static string DeleteCaption {
            get {
                return ResourceManager.GetString("DeleteCaption", resourceCulture);
            }
        }
        
        internal static string DeleteCdsOfflineImportDeclarationeMessageText {
            get {
                return ResourceManager.GetString("DeleteCdsOfflineImportDeclarationeMessageText", resourceCulture);
            }
        }
        
        internal static string DeleteCdsOfflineImportDeclarationEventHandlerCannotDeleteCdsOliLinkedToStockRecordErrorMessage {
            get {
                return ResourceManager.GetString("DeleteCdsOfflineImportDeclarationEventHandlerCannotDeleteCdsOliLinkedToStockRecordE" +
                        "rrorMessage", resourceCulture);
            }
        }
        
        internal static string DeleteCdsOfflineImportDeclarationMessageCaption {
            get {
                return ResourceManager.GetString("DeleteCdsOfflineImportDeclarationMessageCaption", resourceCulture);
            }
        }
        
        internal static string DeleteCdsOfflineImportDeclarationMessageMainInstruction {
            get {
                return ResourceManager.GetString("DeleteCdsOfflineImportDeclarationMessageMainInstruction", resourceCulture);
            }
        }
        
        internal static string DeleteCdsTemplateMessageCaption {
            get {
                return ResourceManager.GetString("DeleteCdsTemplateMessageCaption", resourceCulture);
            }
        }
        
        internal static string DeleteCdsTemplateMessageMainInstruction {
            get {
                return ResourceManager.GetString("DeleteCdsTemplateMessageMainInstruction", resourceCulture);
            }
        }
        
        internal static string DeleteCdsTemplateMessageText {
            get {
                return ResourceManager.GetString("DeleteCdsTemplateMessageText", resourceCulture);
            }
        }
        
        internal static string DeleteClientRelationships {
            get {
                return ResourceManager.GetString("DeleteClientRelationships", resourceCulture);
            }
        }
        
        internal static string DeleteGoodsLocationCaption {
            get {
                return ResourceManager.GetString("DeleteGoodsLocationCaption", resourceCulture);
            }
        }
        
        internal static string DeleteGoodsLocationExplanation {
            get {
                return ResourceManager.GetString("DeleteGoodsLocationExplanation", resourceCulture);
            }
        }
        
        internal static string DeleteGoodsLocationMessage {
            get {
                return ResourceManager.GetString("DeleteGoodsLocationMessage", resourceCulture);
            }
        }
        
        internal static string DeleteItemFavouriteMessage {
            get {
                return ResourceManager.GetString("DeleteItemFavouriteMessage", resourceCulture);
            }
        }
        
        internal static string DeleteSafetyAndSecurityDeclarationEventHandlerDeleteFailedCaption {
            get {
                return ResourceManager.GetString("DeleteSafetyAndSecurityDeclarationEventHandlerDeleteFailedCaption", resourceCulture);
            }
        }
        
        internal static string DeleteSafetyAndSecurityDeclarationEventHandlerDeleteFailedDetail {
            get {
                return ResourceManager.GetString("DeleteSafetyAndSecurityDeclarationEventHandlerDeleteFailedDetail", resourceCulture);
            }
        }
        
        internal static string DeleteSafetyAndSecurityDeclarationEventHandlerDeleteFailedMessage {
            get {
                return ResourceManager.GetString("DeleteSafetyAndSecurityDeclarationEventHandlerDeleteFailedMessage", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap disk {
            get {
                object obj = ResourceManager.GetObject("disk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DocumentCertificateAuthorisationReferenceGridBuilderAmountColumnCaption {
            get {
                return ResourceManager.GetString("DocumentCertificateAuthorisationReferenceGridBuilderAmountColumnCaption", resourceCulture);
            }
        }
        
        internal static string DocumentCertificateAuthorisationReferenceGridBuilderAuthorisationNumberColumnCaption {
            get {
                return ResourceManager.GetString("DocumentCertificateAuthorisationReferenceGridBuilderAuthorisationNumberColumnCaptio" +
                        "n", resourceCulture);
            }
        }
        
        internal static string DocumentCertificateAuthorisationReferenceGridBuilderAuthorisationTypeColumnCaption {
            get {
                return ResourceManager.GetString("DocumentCertificateAuthorisationReferenceGridBuilderAuthorisationTypeColumnCaption" +
                        "", resourceCulture);
            }
        }
        
        internal static string DocumentCertificateAuthorisationReferenceGridBuilderIssuingAuthorityColumnCaption {
            get {
                return ResourceManager.GetString("DocumentCertificateAuthorisationReferenceGridBuilderIssuingAuthorityColumnCaption", resourceCulture);
            }
        }
        
        internal static string DocumentCertificateAuthorisationReferenceGridBuilderQuantityColumnCaption {
            get {
                return ResourceManager.GetString("DocumentCertificateAuthorisationReferenceGridBuilderQuantityColumnCaption", resourceCulture);
            }
        }
        
        internal static string DocumentCertificateAuthorisationReferenceGridBuilderReasonColumnCaption {
            get {
                return ResourceManager.GetString("DocumentCertificateAuthorisationReferenceGridBuilderReasonColumnCaption", resourceCulture);
            }
        }
        
        internal static string DocumentCertificateAuthorisationReferenceGridBuilderReferenceColumnCaption {
            get {
                return ResourceManager.GetString("DocumentCertificateAuthorisationReferenceGridBuilderReferenceColumnCaption", resourceCulture);
            }
        }
        
        internal static string DocumentCertificateAuthorisationReferenceGridBuilderStatusColumnCaption {
            get {
                return ResourceManager.GetString("DocumentCertificateAuthorisationReferenceGridBuilderStatusColumnCaption", resourceCulture);
            }
        }
        
        internal static string DocumentCertificateAuthorisationReferenceGridBuilderTypeColumnCaption {
            get {
                return ResourceManager.GetString("DocumentCertificateAuthorisationReferenceGridBuilderTypeColumnCaption", resourceCulture);
            }
        }
        
        internal static string DocumentCertificateAuthorisationReferenceGridBuilderUnitsColumnCaption {
            get {
                return ResourceManager.GetString("DocumentCertificateAuthorisationReferenceGridBuilderUnitsColumnCaption", resourceCulture);
            }
        }
        
        internal static string DocumentCertificateAuthorisationReferenceGridBuilderValidityDateColumnCaption {
            get {
                return ResourceManager.GetString("DocumentCertificateAuthorisationReferenceGridBuilderValidityDateColumnCaption", resourceCulture);
            }
        }
        
        internal static string DocumentFailureCaption {
            get {
                return ResourceManager.GetString("DocumentFailureCaption", resourceCulture);
            }
        }
        
        internal static string DocumentFailureInUseMessage {
            get {
                return ResourceManager.GetString("DocumentFailureInUseMessage", resourceCulture);
            }
        }
        
        internal static string DocumentFailureInUseText {
            get {
                return ResourceManager.GetString("DocumentFailureInUseText", resourceCulture);
            }
        }
        
        internal static string DocumentFailureText {
            get {
                return ResourceManager.GetString("DocumentFailureText", resourceCulture);
            }
        }
        
        internal static string DocumentsCertificatesAndAuthorisationsEntityFriendlyName {
            get {
                return ResourceManager.GetString("DocumentsCertificatesAndAuthorisationsEntityFriendlyName", resourceCulture);
            }
        }
        
        internal static string DocumentsCertificatesAndAuthorisationsGridCaption {
            get {
                return ResourceManager.GetString("DocumentsCertificatesAndAuthorisationsGridCaption", resourceCulture);
            }
        }
        
        internal static string DocumentSelectionHandlerDocumentSelectedCaption {
            get {
                return ResourceManager.GetString("DocumentSelectionHandlerDocumentSelectedCaption", resourceCulture);
            }
        }
        
        internal static string DocumentSelectionHandlerDocumentSelectedMessage {
            get {
                return ResourceManager.GetString("DocumentSelectionHandlerDocumentSelectedMessage", resourceCulture);
            }
        }
        
        internal static string DocumentSelectionValidationHandlerDocumentsUpdatedMessage {
            get {
                return ResourceManager.GetString("DocumentSelectionValidationHandlerDocumentsUpdatedMessage", resourceCulture);
            }
        }
        
        internal static string DocumentSelectionValidationHandlerProhibitionsAndRestrictionsDoesNotExistCaption {
            get {
                return ResourceManager.GetString("DocumentSelectionValidationHandlerProhibitionsAndRestrictionsDoesNotExistCaption", resourceCulture);
            }
        }
        
        internal static string DocumentSelectionValidationHandlerProhibitionsAndRestrictionsDoesNotExistExplanation {
            get {
                return ResourceManager.GetString("DocumentSelectionValidationHandlerProhibitionsAndRestrictionsDoesNotExistExplanatio" +
                        "n", resourceCulture);
            }
        }
        
        internal static string DocumentSelectionValidationHandlerProhibitionsAndRestrictionsDoesNotExistMessage {
            get {
                return ResourceManager.GetString("DocumentSelectionValidationHandlerProhibitionsAndRestrictionsDoesNotExistMessage", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterLargeFileInstruction {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterLargeFileInstruction", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterLargeFileMessage {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterLargeFileMessage", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterLargeFileWindowTitle {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterLargeFileWindowTitle", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterOverwriteFileMessage {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterOverwriteFileMessage", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterOverwriteFileQuestion {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterOverwriteFileQuestion", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterOverwriteFileWindowCaption {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterOverwriteFileWindowCaption", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterRetrieveFileCaption {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterRetrieveFileCaption", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterRetrieveFileExplanation {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterRetrieveFileExplanation", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterRetrieveFileMessage {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterRetrieveFileMessage", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterUnsupportedFileTypeExplanation {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterUnsupportedFileTypeExplanation", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterUnsupportedFileTypeMessage {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterUnsupportedFileTypeMessage", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterUserDocumentCaption {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterUserDocumentCaption", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterUserDocumentExplanation {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterUserDocumentExplanation", resourceCulture);
            }
        }
        
        internal static string DocumentUploadPresenterUserDocumentMessage {
            get {
                return ResourceManager.GetString("DocumentUploadPresenterUserDocumentMessage", resourceCulture);
            }
        }
        
        internal static string DoNotUpdateDeclarationButtonCaption {
            get {
                return ResourceManager.GetString("DoNotUpdateDeclarationButtonCaption", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Edit_Pen {
            get {
                object obj = ResourceManager.GetObject("Edit_Pen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EnsDeclaration {
            get {
                object obj = ResourceManager.GetObject("EnsDeclaration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EnsDeclarationErrorsOccurrued {
            get {
                return ResourceManager.GetString("EnsDeclarationErrorsOccurrued", resourceCulture);
            }
        }
        
        internal static string EnsDeclarationErrorsViewCaption {
            get {
                return ResourceManager.GetString("EnsDeclarationErrorsViewCaption", resourceCulture);
            }
        }
        
        internal static string EnsDeclarationHasNoErrorsInstructions {
            get {
                return ResourceManager.GetString("EnsDeclarationHasNoErrorsInstructions", resourceCulture);
            }
        }
        
        internal static string EnsDeclarationHasNoErrorsMessage {
            get {
                return ResourceManager.GetString("EnsDeclarationHasNoErrorsMessage", resourceCulture);
            }
        }
        
        internal static string EnsDeclarationUnexpectedErrorsOccurruedShowingErrors {
            get {
                return ResourceManager.GetString("EnsDeclarationUnexpectedErrorsOccurruedShowingErrors", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Error {
            get {
                object obj = ResourceManager.GetObject("Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ErrorFetchingCdsDocumentsCaption {
            get {
                return ResourceManager.GetString("ErrorFetchingCdsDocumentsCaption", resourceCulture);
            }
        }
        
        internal static string ErrorFetchingCdsDocumentsMessage {
            get {
                return ResourceManager.GetString("ErrorFetchingCdsDocumentsMessage", resourceCulture);
            }
        }
        
        internal static string ErrorFetchingCdsMessageDialogCaption {
            get {
                return ResourceManager.GetString("ErrorFetchingCdsMessageDialogCaption", resourceCulture);
            }
        }
        
        internal static string ErrorFetchingCdsMessageDialogMessage {
            get {
                return ResourceManager.GetString("ErrorFetchingCdsMessageDialogMessage", resourceCulture);
            }
        }
        
        internal static string ErrorGuidanceDialogCaption {
            get {
                return ResourceManager.GetString("ErrorGuidanceDialogCaption", resourceCulture);
            }
        }
        
        internal static string ErrorGuidanceDialogTitle {
            get {
                return ResourceManager.GetString("ErrorGuidanceDialogTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ErrorNew1 {
            get {
                object obj = ResourceManager.GetObject("ErrorNew1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ErrorOpenValidationDialogCaption {
            get {
                return ResourceManager.GetString("ErrorOpenValidationDialogCaption", resourceCulture);
            }
        }
        
        internal static string ErrorOpenValidationDialogMessage {
            get {
                return ResourceManager.GetString("ErrorOpenValidationDialogMessage", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Expand {
            get {
                object obj = ResourceManager.GetObject("Expand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ExporterPartiesControlCaption {
            get {
                return ResourceManager.GetString("ExporterPartiesControlCaption", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap FavouriteSmall {
            get {
                object obj = ResourceManager.GetObject("FavouriteSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap File_Open {
            get {
                object obj = ResourceManager.GetObject("File_Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap File_Open_Small {
            get {
                object obj = ResourceManager.GetObject("File_Open_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FileUpload_small {
            get {
                object obj = ResourceManager.GetObject("FileUpload_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FileUploadColumnNameFileName {
            get {
                return ResourceManager.GetString("FileUploadColumnNameFileName", resourceCulture);
            }
        }
        
        internal static string FileUploadColumnNameFileType {
            get {
                return ResourceManager.GetString("FileUploadColumnNameFileType", resourceCulture);
            }
        }
        
        internal static string FileUploadColumnNameStatus {
            get {
                return ResourceManager.GetString("FileUploadColumnNameStatus", resourceCulture);
            }
        }
        
        internal static string FileUploadColumnNameStatusDate {
            get {
                return ResourceManager.GetString("FileUploadColumnNameStatusDate", resourceCulture);
            }
        }
        
        internal static string FileUploadColumnNameUploadReference {
            get {
                return ResourceManager.GetString("FileUploadColumnNameUploadReference", resourceCulture);
            }
        }
        
        internal static string FileUploadColumnPresenterAddButtonAndContextMenuCaption {
            get {
                return ResourceManager.GetString("FileUploadColumnPresenterAddButtonAndContextMenuCaption", resourceCulture);
            }
        }
        
        internal static string FileUploadColumnPresenterDeleteButtonAndContextMenuCaption {
            get {
                return ResourceManager.GetString("FileUploadColumnPresenterDeleteButtonAndContextMenuCaption", resourceCulture);
            }
        }
        
        internal static string FileUploadColumnPresenterOpenButtonAndContextMenuCaption {
            get {
                return ResourceManager.GetString("FileUploadColumnPresenterOpenButtonAndContextMenuCaption", resourceCulture);
            }
        }
        
        internal static string FinalSupplementaryDeclarationCaption {
            get {
                return ResourceManager.GetString("FinalSupplementaryDeclarationCaption", resourceCulture);
            }
        }
        
        internal static string FinalSupplementaryDeclarationReportViewDescription {
            get {
                return ResourceManager.GetString("FinalSupplementaryDeclarationReportViewDescription", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap find {
            get {
                object obj = ResourceManager.GetObject("find", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FindCdsOleDeclarationGridBuilderCreatedDateColumnCaption {
            get {
                return ResourceManager.GetString("FindCdsOleDeclarationGridBuilderCreatedDateColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindCdsOleDeclarationGridBuilderIcsColumnCaption {
            get {
                return ResourceManager.GetString("FindCdsOleDeclarationGridBuilderIcsColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindCdsOleDeclarationGridBuilderJobReferenceColumnCaption {
            get {
                return ResourceManager.GetString("FindCdsOleDeclarationGridBuilderJobReferenceColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindCdsOleDeclarationGridBuilderModifiedDateColumnCaption {
            get {
                return ResourceManager.GetString("FindCdsOleDeclarationGridBuilderModifiedDateColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindCdsOleDeclarationGridBuilderStatusColumnCaption {
            get {
                return ResourceManager.GetString("FindCdsOleDeclarationGridBuilderStatusColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindCdsOleDeclarationGridBuilderUcrColumnCaption {
            get {
                return ResourceManager.GetString("FindCdsOleDeclarationGridBuilderUcrColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindCdsOleDeclarationMainViewCaption {
            get {
                return ResourceManager.GetString("FindCdsOleDeclarationMainViewCaption", resourceCulture);
            }
        }
        
        internal static string FindCdsOleDeclarationMenuCaption {
            get {
                return ResourceManager.GetString("FindCdsOleDeclarationMenuCaption", resourceCulture);
            }
        }
        
        internal static string FindCdsOleDeclarationViewUri {
            get {
                return ResourceManager.GetString("FindCdsOleDeclarationViewUri", resourceCulture);
            }
        }
        
        internal static string FindSafetyAndSecurityDeclarationGridBuilderCreatedByColumnCaption {
            get {
                return ResourceManager.GetString("FindSafetyAndSecurityDeclarationGridBuilderCreatedByColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindSafetyAndSecurityDeclarationGridBuilderCreatedOnColumnCaption {
            get {
                return ResourceManager.GetString("FindSafetyAndSecurityDeclarationGridBuilderCreatedOnColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindSafetyAndSecurityDeclarationGridBuilderLocalReferenceNumberColumnCaption {
            get {
                return ResourceManager.GetString("FindSafetyAndSecurityDeclarationGridBuilderLocalReferenceNumberColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindSafetyAndSecurityDeclarationGridBuilderModifiedByColumnCaption {
            get {
                return ResourceManager.GetString("FindSafetyAndSecurityDeclarationGridBuilderModifiedByColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindSafetyAndSecurityDeclarationGridBuilderModifiedOnColumnCaption {
            get {
                return ResourceManager.GetString("FindSafetyAndSecurityDeclarationGridBuilderModifiedOnColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindSafetyAndSecurityDeclarationGridBuilderMovementReferenceNumberColumnCaption {
            get {
                return ResourceManager.GetString("FindSafetyAndSecurityDeclarationGridBuilderMovementReferenceNumberColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindSafetyAndSecurityDeclarationGridBuilderStatusColumnCaption {
            get {
                return ResourceManager.GetString("FindSafetyAndSecurityDeclarationGridBuilderStatusColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindSafetyAndSecurityDeclarationGridBuilderStatusDateTimeColumnCaption {
            get {
                return ResourceManager.GetString("FindSafetyAndSecurityDeclarationGridBuilderStatusDateTimeColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindSafetyAndSecurityDeclarationGridBuilderTraderReferenceColumnCaption {
            get {
                return ResourceManager.GetString("FindSafetyAndSecurityDeclarationGridBuilderTraderReferenceColumnCaption", resourceCulture);
            }
        }
        
        internal static string FindSafetyAndSecurityDeclarationMainViewCaption {
            get {
                return ResourceManager.GetString("FindSafetyAndSecurityDeclarationMainViewCaption", resourceCulture);
            }
        }
        
        internal static string FindSafetyAndSecurityDeclarationMenuCaption {
            get {
                return ResourceManager.GetString("FindSafetyAndSecurityDeclarationMenuCaption", resourceCulture);
            }
        }
        
        internal static string FindSafetyAndSecurityDeclarationViewUri {
            get {
                return ResourceManager.GetString("FindSafetyAndSecurityDeclarationViewUri", resourceCulture);
            }
        }
        
        internal static string FiscalReferenceGridCaption {
            get {
                return ResourceManager.GetString("FiscalReferenceGridCaption", resourceCulture);
            }
        }
        
        internal static string FiscalReferenceIdentifierColumnCaption {
            get {
                return ResourceManager.GetString("FiscalReferenceIdentifierColumnCaption", resourceCulture);
            }
        }
        
        internal static string FiscalReferenceRoleColumnCaption {
            get {
                return ResourceManager.GetString("FiscalReferenceRoleColumnCaption", resourceCulture);
            }
        }
        
        internal static string FsdCalculationErrorMessage {
            get {
                return ResourceManager.GetString("FsdCalculationErrorMessage", resourceCulture);
            }
        }
        
        internal static string FsdCalculationErrorName {
            get {
                return ResourceManager.GetString("FsdCalculationErrorName", resourceCulture);
            }
        }
        
        internal static string FsdCalculationViewPresenterOpenExistingFsdDialogCaption {
            get {
                return ResourceManager.GetString("FsdCalculationViewPresenterOpenExistingFsdDialogCaption", resourceCulture);
            }
        }
        
        internal static string FsdCalculationViewPresenterOpenExistingFsdDialogInstructions {
            get {
                return ResourceManager.GetString("FsdCalculationViewPresenterOpenExistingFsdDialogInstructions", resourceCulture);
            }
        }
        
        internal static string FsdCalculationViewPresenterOpenExistingFsdMessage {
            get {
                return ResourceManager.GetString("FsdCalculationViewPresenterOpenExistingFsdMessage", resourceCulture);
            }
        }
        
        internal static string FsdDeclarationReportCaption {
            get {
                return ResourceManager.GetString("FsdDeclarationReportCaption", resourceCulture);
            }
        }
        
        internal static string FsdDeclarationReportExplanation {
            get {
                return ResourceManager.GetString("FsdDeclarationReportExplanation", resourceCulture);
            }
        }
        
        internal static string FsdDeclarationReportMessage {
            get {
                return ResourceManager.GetString("FsdDeclarationReportMessage", resourceCulture);
            }
        }
        
        internal static string FsdReportCustomsStatusCaption {
            get {
                return ResourceManager.GetString("FsdReportCustomsStatusCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportDeclarationUcrCaption {
            get {
                return ResourceManager.GetString("FsdReportDeclarationUcrCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportEntryAcceptanceTimeCaption {
            get {
                return ResourceManager.GetString("FsdReportEntryAcceptanceTimeCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportGridBuilderImporterEoriColumnCaption {
            get {
                return ResourceManager.GetString("FsdReportGridBuilderImporterEoriColumnCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportGridBuilderImporterNameColumnCaption {
            get {
                return ResourceManager.GetString("FsdReportGridBuilderImporterNameColumnCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportGridBuilderJobReferenceColumnCaption {
            get {
                return ResourceManager.GetString("FsdReportGridBuilderJobReferenceColumnCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportGridBuilderLrnColumnCaption {
            get {
                return ResourceManager.GetString("FsdReportGridBuilderLrnColumnCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportGridBuilderMrnColumnCaption {
            get {
                return ResourceManager.GetString("FsdReportGridBuilderMrnColumnCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportGridBuilderTaxPointColumnCaption {
            get {
                return ResourceManager.GetString("FsdReportGridBuilderTaxPointColumnCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportGridBuilderTypeColumnCaption {
            get {
                return ResourceManager.GetString("FsdReportGridBuilderTypeColumnCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportIncludeCaption {
            get {
                return ResourceManager.GetString("FsdReportIncludeCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportJobReferenceCaption {
            get {
                return ResourceManager.GetString("FsdReportJobReferenceCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportLocalReferenceNumberCaption {
            get {
                return ResourceManager.GetString("FsdReportLocalReferenceNumberCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportMovementReferenceNumberCaption {
            get {
                return ResourceManager.GetString("FsdReportMovementReferenceNumberCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportPartNoCaption {
            get {
                return ResourceManager.GetString("FsdReportPartNoCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportStatusCaption {
            get {
                return ResourceManager.GetString("FsdReportStatusCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportTaxPointCaption {
            get {
                return ResourceManager.GetString("FsdReportTaxPointCaption", resourceCulture);
            }
        }
        
        internal static string FsdReportTypeCaption {
            get {
                return ResourceManager.GetString("FsdReportTypeCaption", resourceCulture);
            }
        }
        
        internal static string GetOfflineExportXmlMessageCaption {
            get {
                return ResourceManager.GetString("GetOfflineExportXmlMessageCaption", resourceCulture);
            }
        }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
    /// <summary>
    /// View names used by the module.
    /// </summary>
    public class ViewNames
    {
        #region Fields


        /// <summary>
        /// Each value must match its consumer exactly, character for character.
        /// </summary>
        internal const string CdsDeclarationEditor = "view://cdsDeclarationEditor";
        internal const string CdsDeclarationDataElementsView = "view://cdsDeclarationDataElementsEditor";
        internal const string CdsDeclarationAccountNotesAlertView = "view://cdsDeclarationAccountNotesAlertView";
        internal const string CdsRequestDeletionDialogView = "view://cdsRequestDeletionDialogView";
        internal const string CdsDeclarationReportsDialogView = "view://cdsDeclarationReportsDialogView";
        internal const string CdsDeclarationStateHostDialogView = "view://cdsDeclarationStateHostDialogView";
        internal const string CdsDeclarationErrorView = "view://cdsDeclarationErrorView";
        /// <summary>
        /// The value omits the cds prefix that the field name carries, so the field name and the
        /// string differ.
        /// </summary>
        internal const string CdsCommodityDocumentSelectionView = "view://commodityDocumentSelectionView";
        internal const string CdsDeclarationTemplateView = "view://cds/declarationTemplateEditor";
        /// <summary>
        /// Some values end with a slash and others do not. The slash is part of the string, so
        /// callers should use the constant rather than retyping the name.
        /// </summary>
        internal const string CdsDeclarationTraderDressRehersalCreationDialog = "view://cdsDeclarationTraderDressRehersalCreationDialog/";
        internal const string CdsOfflineImportDeclarationEditor = "view://cdsOfflineImportDeclarationEditor";
        internal const string CdsOfflineExportDeclarationEditor = "view://cdsOfflineExportDeclarationEditor";
        internal const string DeclarationCreationCdsTemplateList = "view://declarationCreationDialog/cdsTemplateList/";
        internal const string DeclarationRevenueDetailsView = "view://declarationRevenueDetailsView/";
        internal const string DeclarationDocumentUploadView = "view://cds/declarationDocumentUploadView";
        internal const string FsdCalculationEditor = "view://fsdCdsCalculationEditor/";
        internal const string ArriveDeclarationEditor = "view://arriveDeclarationEditor";

        /// <summary>
        /// SafetyAndSecurityView and SafetyAndSecurityDeclarationEditor hold the same string, so
        /// both fields name the same view.
        /// </summary>
        internal const string SafetyAndSecurityView = "view://safetyAndSecurity/declarationEditor";
        internal const string SafetyAndSecurityErrorView = "view://safetyAndSecurity/declarationErrorsView";
        internal const string SafetyAndSecurityDeclarationEditor = "view://safetyAndSecurity/declarationEditor";
        internal const string SafetyAndSecurityDeclarationReportsDialogView = "view://safetyAndSecurity/safetyAndSecurityDeclarationReportsDialogView";

        // declaration editor views
        internal const string OfflineExportDeclarationDataEditor = "view://cds/offlineExportDeclarationDataEditor";

        #endregion
    }
}

namespace CYRETIX.Sequoia.Client.Job.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("CYRETIX.Sequoia.Client.Job.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AddExternalJobReferenceCaption { get { return ResourceManager.GetString("AddExternalJobReferenceCaption", resourceCulture); } }

        internal static string AddNewTaskCaption { get { return ResourceManager.GetString("AddNewTaskCaption", resourceCulture); } }

        internal static string AddNewTaskErrorDescription { get { return ResourceManager.GetString("AddNewTaskErrorDescription", resourceCulture); } }

        internal static string AddNewTaskErrorMessage { get { return ResourceManager.GetString("AddNewTaskErrorMessage", resourceCulture); } }

        internal static string AddressDescriptionPrefix { get { return ResourceManager.GetString("AddressDescriptionPrefix", resourceCulture); } }

        internal static string AddToCrmCaption { get { return ResourceManager.GetString("AddToCrmCaption", resourceCulture); } }

        internal static Bitmap Air_Export { get { return (Bitmap)ResourceManager.GetObject("Air_Export", resourceCulture); } }

        internal static Bitmap Air_Import { get { return (Bitmap)ResourceManager.GetObject("Air_Import", resourceCulture); } }

        internal static string AirExportJobBuilderTitle { get { return ResourceManager.GetString("AirExportJobBuilderTitle", resourceCulture); } }

        internal static string AirImportCustomsActionPresenterInterAirportRemovalCaption { get { return ResourceManager.GetString("AirImportCustomsActionPresenterInterAirportRemovalCaption", resourceCulture); } }

        internal static string AirImportCustomsActionPresenterjobnotlinkedToDeclarationExplanationMessage { get { return ResourceManager.GetString("AirImportCustomsActionPresenterjobnotlinkedToDeclarationExplanationMessage", resourceCulture); } }

        internal static string AirImportCustomsActionPresenterLinkJobNowMessage { get { return ResourceManager.GetString("AirImportCustomsActionPresenterLinkJobNowMessage", resourceCulture); } }

        internal static string AirImportCustomsActionPresenterTranshipmentRemovalCaption { get { return ResourceManager.GetString("AirImportCustomsActionPresenterTranshipmentRemovalCaption", resourceCulture); } }

        internal static string AirImportCustomsActionTaskCaption { get { return ResourceManager.GetString("AirImportCustomsActionTaskCaption", resourceCulture); } }

        internal static string AirImportJobBuilderTitle { get { return ResourceManager.GetString("AirImportJobBuilderTitle", resourceCulture); } }

        internal static string AirJobDetailPresenterCurrencyLookupCaption { get { return ResourceManager.GetString("AirJobDetailPresenterCurrencyLookupCaption", resourceCulture); } }

        internal static string AirJobDetailPresenterCurrencyLookupDescription { get { return ResourceManager.GetString("AirJobDetailPresenterCurrencyLookupDescription", resourceCulture); } }

        internal static string AirJobDetailPresenterDestinationLookupCaption { get { return ResourceManager.GetString("AirJobDetailPresenterDestinationLookupCaption", resourceCulture); } }

        internal static string AirJobDetailPresenterDestinationLookupDescription { get { return ResourceManager.GetString("AirJobDetailPresenterDestinationLookupDescription", resourceCulture); } }

        internal static string AirJobDetailPresenterOriginLookupCaption { get { return ResourceManager.GetString("AirJobDetailPresenterOriginLookupCaption", resourceCulture); } }

        internal static string AirJobDetailPresenterOriginLookupDescription { get { return ResourceManager.GetString("AirJobDetailPresenterOriginLookupDescription", resourceCulture); } }

        internal static string AirWaybill { get { return ResourceManager.GetString("AirWaybill", resourceCulture); } }

        internal static string ArriveRoadImportDeclarationsTaskName { get { return ResourceManager.GetString("ArriveRoadImportDeclarationsTaskName", resourceCulture); } }

        internal static string BillOfLading { get { return ResourceManager.GetString("BillOfLading", resourceCulture); } }

        internal static string CannotRemoveCdsDeclarationWhenDepAssociatedCaption { get { return ResourceManager.GetString("CannotRemoveCdsDeclarationWhenDepAssociatedCaption", resourceCulture); } }

        internal static string CannotRemoveCdsDeclarationWhenDepAssociatedDetail { get { return ResourceManager.GetString("CannotRemoveCdsDeclarationWhenDepAssociatedDetail", resourceCulture); } }

        internal static string CannotRemoveCdsDeclarationWhenDepAssociatedMessage { get { return ResourceManager.GetString("CannotRemoveCdsDeclarationWhenDepAssociatedMessage", resourceCulture); } }

        internal static string CannotSetManualClearanceCaption { get { return ResourceManager.GetString("CannotSetManualClearanceCaption", resourceCulture); } }

        internal static string CannotUndoManualClearanceCaption { get { return ResourceManager.GetString("CannotUndoManualClearanceCaption", resourceCulture); } }

        internal static string CannotUpdateAcceptedDeclarationPrompt { get { return ResourceManager.GetString("CannotUpdateAcceptedDeclarationPrompt", resourceCulture); } }

        internal static string CannotUpdateAcceptedDeclarationText { get { return ResourceManager.GetString("CannotUpdateAcceptedDeclarationText", resourceCulture); } }

        internal static string CannotUpdateMultipleDeclarationsPrompt { get { return ResourceManager.GetString("CannotUpdateMultipleDeclarationsPrompt", resourceCulture); } }

        internal static string CannotUpdateMultipleDeclarationsText { get { return ResourceManager.GetString("CannotUpdateMultipleDeclarationsText", resourceCulture); } }

        internal static string CarrierColumnCaption { get { return ResourceManager.GetString("CarrierColumnCaption", resourceCulture); } }

        internal static string ChargeableDimensionGridBuilderGrossWeightColumnCaption { get { return ResourceManager.GetString("ChargeableDimensionGridBuilderGrossWeightColumnCaption", resourceCulture); } }

        internal static string ChargeableDimensionGridBuilderHeightColumnCaption { get { return ResourceManager.GetString("ChargeableDimensionGridBuilderHeightColumnCaption", resourceCulture); } }

        internal static string ChargeableDimensionGridBuilderLengthColumnCaption { get { return ResourceManager.GetString("ChargeableDimensionGridBuilderLengthColumnCaption", resourceCulture); } }

        internal static string ChargeableDimensionGridBuilderMarksColumnCaption { get { return ResourceManager.GetString("ChargeableDimensionGridBuilderMarksColumnCaption", resourceCulture); } }

        internal static string ChargeableDimensionGridBuilderNumberOfPiecesColumnCaption { get { return ResourceManager.GetString("ChargeableDimensionGridBuilderNumberOfPiecesColumnCaption", resourceCulture); } }

        internal static string ChargeableDimensionGridBuilderPackageKindColumnCaption { get { return ResourceManager.GetString("ChargeableDimensionGridBuilderPackageKindColumnCaption", resourceCulture); } }

        internal static string ChargeableDimensionGridBuilderWidthColumnCaption { get { return ResourceManager.GetString("ChargeableDimensionGridBuilderWidthColumnCaption", resourceCulture); } }

        internal static string ChargeableWeightColumnCaption { get { return ResourceManager.GetString("ChargeableWeightColumnCaption", resourceCulture); } }

        internal static string CollectionNoteTaskName { get { return ResourceManager.GetString("CollectionNoteTaskName", resourceCulture); } }

        internal static string ConsigneeColumnCaption { get { return ResourceManager.GetString("ConsigneeColumnCaption", resourceCulture); } }

        internal static string ConsignmentDestinationCaption { get { return ResourceManager.GetString("ConsignmentDestinationCaption", resourceCulture); } }

        internal static string ConsignmentHouseAirWaybillCaption { get { return ResourceManager.GetString("ConsignmentHouseAirWaybillCaption", resourceCulture); } }

        internal static string ConsignmentMasterAirWaybillCaption { get { return ResourceManager.GetString("ConsignmentMasterAirWaybillCaption", resourceCulture); } }

        internal static string ConsignmentOriginCaption { get { return ResourceManager.GetString("ConsignmentOriginCaption", resourceCulture); } }

        internal static string ConsignmentShedCodeCaption { get { return ResourceManager.GetString("ConsignmentShedCodeCaption", resourceCulture); } }

        internal static string ConsignmentSplitCaption { get { return ResourceManager.GetString("ConsignmentSplitCaption", resourceCulture); } }

        internal static string ConsignorColumnCaption { get { return ResourceManager.GetString("ConsignorColumnCaption", resourceCulture); } }

        internal static Bitmap ConsolidationCopyImage { get { return (Bitmap)ResourceManager.GetObject("ConsolidationCopyImage", resourceCulture); } }

        internal static string ConsolidationEditorPresenterInvalidDepartureDateDescription { get { return ResourceManager.GetString("ConsolidationEditorPresenterInvalidDepartureDateDescription", resourceCulture); } }

        internal static string ConsolidationEditorPresenterInvalidDepartureDatePrompt { get { return ResourceManager.GetString("ConsolidationEditorPresenterInvalidDepartureDatePrompt", resourceCulture); } }

        internal static string ContextMenuCopyJobCaption { get { return ResourceManager.GetString("ContextMenuCopyJobCaption", resourceCulture); } }

        internal static string ContextMenuDeleteJobCaption { get { return ResourceManager.GetString("ContextMenuDeleteJobCaption", resourceCulture); } }

        internal static string ContextMenuLinkExistingDeclarationCaption { get { return ResourceManager.GetString("ContextMenuLinkExistingDeclarationCaption", resourceCulture); } }

        internal static string ContextMenuNewJobCaption { get { return ResourceManager.GetString("ContextMenuNewJobCaption", resourceCulture); } }

        internal static string ContextMenuOpenJobCaption { get { return ResourceManager.GetString("ContextMenuOpenJobCaption", resourceCulture); } }

        internal static string CountryIsMandatoryErrorMessage { get { return ResourceManager.GetString("CountryIsMandatoryErrorMessage", resourceCulture); } }

        internal static string CreatedByColumnCaption { get { return ResourceManager.GetString("CreatedByColumnCaption", resourceCulture); } }

        internal static string CreateDeclarationCaption { get { return ResourceManager.GetString("CreateDeclarationCaption", resourceCulture); } }

        internal static string CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption { get { return ResourceManager.GetString("CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption", resourceCulture); } }

        internal static string CreatedOnColumnCaption { get { return ResourceManager.GetString("CreatedOnColumnCaption", resourceCulture); } }

        internal static string CreateNewJobCaption { get { return ResourceManager.GetString("CreateNewJobCaption", resourceCulture); } }

        internal static string CreateNewJobErrorMessage { get { return ResourceManager.GetString("CreateNewJobErrorMessage", resourceCulture); } }

        internal static string CreateNewJobPageViewTabPageCaption { get { return ResourceManager.GetString("CreateNewJobPageViewTabPageCaption", resourceCulture); } }

        internal static string CreditNotesColumnCaption { get { return ResourceManager.GetString("CreditNotesColumnCaption", resourceCulture); } }

        internal static string CustomerColumnCaption { get { return ResourceManager.GetString("CustomerColumnCaption", resourceCulture); } }

        internal static string CustomsActionTaskName { get { return ResourceManager.GetString("CustomsActionTaskName", resourceCulture); } }

        internal static string CustomsAuthorisationReferenceColumnCaption { get { return ResourceManager.GetString("CustomsAuthorisationReferenceColumnCaption", resourceCulture); } }

        internal static string DeclarationAssociatedWithAnotherJobSaveFailReason { get { return ResourceManager.GetString("DeclarationAssociatedWithAnotherJobSaveFailReason", resourceCulture); } }

        internal static string DeclarationPartNumberColumnCaption { get { return ResourceManager.GetString("DeclarationPartNumberColumnCaption", resourceCulture); } }

        internal static string DeclarationsListGridBuilderConsigneeColumn { get { return ResourceManager.GetString("DeclarationsListGridBuilderConsigneeColumn", resourceCulture); } }

        internal static string DeclarationsListGridBuilderConsignorColumn { get { return ResourceManager.GetString("DeclarationsListGridBuilderConsignorColumn", resourceCulture); } }

        internal static string DeclarationsListGridBuilderCreatedOnColumn { get { return ResourceManager.GetString("DeclarationsListGridBuilderCreatedOnColumn", resourceCulture); } }

        internal static string DeclarationsListGridBuilderCustomsStatusColumn { get { return ResourceManager.GetString("DeclarationsListGridBuilderCustomsStatusColumn", resourceCulture); } }

        internal static string DeclarationsListGridBuilderDUCRColumn { get { return ResourceManager.GetString("DeclarationsListGridBuilderDUCRColumn", resourceCulture); } }

        internal static string DeclarationsListGridBuilderItemsColumn { get { return ResourceManager.GetString("DeclarationsListGridBuilderItemsColumn", resourceCulture); } }

        internal static string DeclarationsListGridBuilderMUCRColumn { get { return ResourceManager.GetString("DeclarationsListGridBuilderMUCRColumn", resourceCulture); } }

        internal static string DeclarationsListGridBuilderRouteColumn { get { return ResourceManager.GetString("DeclarationsListGridBuilderRouteColumn", resourceCulture); } }

        internal static string DeclarationsListGridBuilderTraderReferenceColumn { get { return ResourceManager.GetString("DeclarationsListGridBuilderTraderReferenceColumn", resourceCulture); } }

        internal static string DeclarationsListGridBuilderTypeColumn { get { return ResourceManager.GetString("DeclarationsListGridBuilderTypeColumn", resourceCulture); } }

        internal static string DeclarationUcrColumnCaption { get { return ResourceManager.GetString("DeclarationUcrColumnCaption", resourceCulture); } }

        internal static string DeclarationXAssociatedWithAnotherJobMessage { get { return ResourceManager.GetString("DeclarationXAssociatedWithAnotherJobMessage", resourceCulture); } }

        internal static string DefaultJobListCaption { get { return ResourceManager.GetString("DefaultJobListCaption", resourceCulture); } }

        internal static string DeleteButtonCaption { get { return ResourceManager.GetString("DeleteButtonCaption", resourceCulture); } }

        internal static Bitmap DeleteImage { get { return (Bitmap)ResourceManager.GetObject("DeleteImage", resourceCulture); } }

        internal static string DeleteJobCaption { get { return ResourceManager.GetString("DeleteJobCaption", resourceCulture); } }

        internal static string DeleteJobManagerYouMustRemoveTheCDSDeclarationBeforeDeletingThisJobErrorMessage { get { return ResourceManager.GetString("DeleteJobManagerYouMustRemoveTheCDSDeclarationBeforeDeletingThisJobErrorMessage", resourceCulture); } }

        internal static string DeleteMultipleJobsText { get { return ResourceManager.GetString("DeleteMultipleJobsText", resourceCulture); } }

        internal static string DeleteOfflineExportCdsDeclarationCaption { get { return ResourceManager.GetString("DeleteOfflineExportCdsDeclarationCaption", resourceCulture); } }

        internal static string DeleteOfflineExportCdsDeclarationMainInstruction { get { return ResourceManager.GetString("DeleteOfflineExportCdsDeclarationMainInstruction", resourceCulture); } }

        internal static string DeleteOfflineExportCdsDeclarationMessageText { get { return ResourceManager.GetString("DeleteOfflineExportCdsDeclarationMessageText", resourceCulture); } }

        internal static string DeliveryNoteTaskName { get { return ResourceManager.GetString("DeliveryNoteTaskName", resourceCulture); } }

        internal static string DepAssociationAlert { get { return ResourceManager.GetString("DepAssociationAlert", resourceCulture); } }

        internal static string DepAssociationAlertMessage { get { return ResourceManager.GetString("DepAssociationAlertMessage", resourceCulture); } }

        internal static string DepTaskName { get { return ResourceManager.GetString("DepTaskName", resourceCulture); } }

        internal static string DestinationColumnCaption { get { return ResourceManager.GetString("DestinationColumnCaption", resourceCulture); } }

        internal static Bitmap details { get { return (Bitmap)ResourceManager.GetObject("details", resourceCulture); } }

        internal static string DetectTheDuplicateUniqueConsignmentNumberCaption { get { return ResourceManager.GetString("DetectTheDuplicateUniqueConsignmentNumberCaption", resourceCulture); } }

        internal static Bitmap Document2New { get { return (Bitmap)ResourceManager.GetObject("Document2New", resourceCulture); } }

        internal static string DocumentsPagePresenterFailureActivityName { get { return ResourceManager.GetString("DocumentsPagePresenterFailureActivityName", resourceCulture); } }

        internal static Bitmap email_attach { get { return (Bitmap)ResourceManager.GetObject("email_attach", resourceCulture); } }

        internal static string ExistingAccountWithShortCodeErrorMessage { get { return ResourceManager.GetString("ExistingAccountWithShortCodeErrorMessage", resourceCulture); } }

        internal static string ExportCustomsActionPresenterCannotShowStateForCdsOleCaption { get { return ResourceManager.GetString("ExportCustomsActionPresenterCannotShowStateForCdsOleCaption", resourceCulture); } }

        internal static string ExportCustomsActionPresenterCannotShowStateForCdsOleMessage { get { return ResourceManager.GetString("ExportCustomsActionPresenterCannotShowStateForCdsOleMessage", resourceCulture); } }

        internal static string ExportCustomsActionPresenterCannotUploadFilesForCdsOleCaption { get { return ResourceManager.GetString("ExportCustomsActionPresenterCannotUploadFilesForCdsOleCaption", resourceCulture); } }

        internal static string ExportCustomsActionPresenterCannotUploadFilesForCdsOleMessage { get { return ResourceManager.GetString("ExportCustomsActionPresenterCannotUploadFilesForCdsOleMessage", resourceCulture); } }

        internal static string ExportCustomsActionPresenterViewCdsDataForOleCaption { get { return ResourceManager.GetString("ExportCustomsActionPresenterViewCdsDataForOleCaption", resourceCulture); } }

        internal static string ExportCustomsActionPresenterViewCdsDataForOleMessage { get { return ResourceManager.GetString("ExportCustomsActionPresenterViewCdsDataForOleMessage", resourceCulture); } }

        internal static string ExportJobsListCaption { get { return ResourceManager.GetString("ExportJobsListCaption", resourceCulture); } }

        internal static string ExternalJobReferenceDeleteExplanation { get { return ResourceManager.GetString("ExternalJobReferenceDeleteExplanation", resourceCulture); } }

        internal static string ExternalJobReferenceDeleteIsNotUserDefined { get { return ResourceManager.GetString("ExternalJobReferenceDeleteIsNotUserDefined", resourceCulture); } }

        internal static string ExternalJobReferenceDeleteMessage { get { return ResourceManager.GetString("ExternalJobReferenceDeleteMessage", resourceCulture); } }

        internal static string ExternalJobReferenceDeleteTitle { get { return ResourceManager.GetString("ExternalJobReferenceDeleteTitle", resourceCulture); } }

        internal static string ExternalJobReferenceLookupDescription { get { return ResourceManager.GetString("ExternalJobReferenceLookupDescription", resourceCulture); } }

        internal static string ExternalJobReferenceLookupTitle { get { return ResourceManager.GetString("ExternalJobReferenceLookupTitle", resourceCulture); } }

        internal static string ExternalJobReferenceOpenExplanation { get { return ResourceManager.GetString("ExternalJobReferenceOpenExplanation", resourceCulture); } }

        internal static string ExternalJobReferenceOpenMessage { get { return ResourceManager.GetString("ExternalJobReferenceOpenMessage", resourceCulture); } }

        internal static string ExternalJobReferenceOpenTitle { get { return ResourceManager.GetString("ExternalJobReferenceOpenTitle", resourceCulture); } }

        internal static string ExternalJobReferenceSaveFailedCaption { get { return ResourceManager.GetString("ExternalJobReferenceSaveFailedCaption", resourceCulture); } }

        internal static string ExternalJobReferenceSaveFailedMessage { get { return ResourceManager.GetString("ExternalJobReferenceSaveFailedMessage", resourceCulture); } }

        internal static string ExternalJobReferencesColumnCaption { get { return ResourceManager.GetString("ExternalJobReferencesColumnCaption", resourceCulture); } }

        internal static string ExternalJobReferenceText { get { return ResourceManager.GetString("ExternalJobReferenceText", resourceCulture); } }

        internal static string ExternalJobReferenceTypeDeletionFailedCaption { get { return ResourceManager.GetString("ExternalJobReferenceTypeDeletionFailedCaption", resourceCulture); } }

        internal static string ExternalJobReferenceTypeDeletionFailedExplanation { get { return ResourceManager.GetString("ExternalJobReferenceTypeDeletionFailedExplanation", resourceCulture); } }

        internal static string ExternalJobReferenceTypeDeletionFailedMessage { get { return ResourceManager.GetString("ExternalJobReferenceTypeDeletionFailedMessage", resourceCulture); } }

        internal static string ExternalJobReferenceTypeGridBuilderCodeColumnCaption { get { return ResourceManager.GetString("ExternalJobReferenceTypeGridBuilderCodeColumnCaption", resourceCulture); } }

        internal static string ExternalJobReferenceTypeGridBuilderDescriptionColumnCaption { get { return ResourceManager.GetString("ExternalJobReferenceTypeGridBuilderDescriptionColumnCaption", resourceCulture); } }

        internal static string ExternalJobReferenceTypeGridBuilderIsUserDefinedColumnCaption { get { return ResourceManager.GetString("ExternalJobReferenceTypeGridBuilderIsUserDefinedColumnCaption", resourceCulture); } }

        internal static string ExternalJobReferenceTypeMenuCaption { get { return ResourceManager.GetString("ExternalJobReferenceTypeMenuCaption", resourceCulture); } }

        internal static string ExternalJobReferenceTypeSaveFailedCaption { get { return ResourceManager.GetString("ExternalJobReferenceTypeSaveFailedCaption", resourceCulture); } }

        internal static string ExternalJobReferenceTypeSaveFailedExplanation { get { return ResourceManager.GetString("ExternalJobReferenceTypeSaveFailedExplanation", resourceCulture); } }

        internal static string ExternalJobReferenceTypeSaveFailedMessage { get { return ResourceManager.GetString("ExternalJobReferenceTypeSaveFailedMessage", resourceCulture); } }

        internal static string ExternalJobReferenceTypesDescription { get { return ResourceManager.GetString("ExternalJobReferenceTypesDescription", resourceCulture); } }

        internal static string ExternalJobReferenceTypesTitle { get { return ResourceManager.GetString("ExternalJobReferenceTypesTitle", resourceCulture); } }

        internal static string ExternalJobTypeText { get { return ResourceManager.GetString("ExternalJobTypeText", resourceCulture); } }

        internal static string ExternalReferencesCaption { get { return ResourceManager.GetString("ExternalReferencesCaption", resourceCulture); } }

        internal static string FindJobMenuCaption { get { return ResourceManager.GetString("FindJobMenuCaption", resourceCulture); } }

        internal static string FlightCaption { get { return ResourceManager.GetString("FlightCaption", resourceCulture); } }

        internal static string FlightVesselColumnCaption { get { return ResourceManager.GetString("FlightVesselColumnCaption", resourceCulture); } }

        internal static string GoodsDescriptionCaption { get { return ResourceManager.GetString("GoodsDescriptionCaption", resourceCulture); } }

        internal static string GoodsDescriptionColumnCaption { get { return ResourceManager.GetString("GoodsDescriptionColumnCaption", resourceCulture); } }

        internal static string GrossWeightColumnCaption { get { return ResourceManager.GetString("GrossWeightColumnCaption", resourceCulture); } }

        internal static string HouseAirWaybillColumnCaption { get { return ResourceManager.GetString("HouseAirWaybillColumnCaption", resourceCulture); } }

        internal static string HouseColumnCaption { get { return ResourceManager.GetString("HouseColumnCaption", resourceCulture); } }

        internal static Bitmap images { get { return (Bitmap)ResourceManager.GetObject("images", resourceCulture); } }

        internal static string ImportJobsListCaption { get { return ResourceManager.GetString("ImportJobsListCaption", resourceCulture); } }

        internal static string ImportOLICustomsActionSummary { get { return ResourceManager.GetString("ImportOLICustomsActionSummary", resourceCulture); } }

        internal static string InventoryTaskName { get { return ResourceManager.GetString("InventoryTaskName", resourceCulture); } }

        internal static Bitmap jobAddImage { get { return (Bitmap)ResourceManager.GetObject("jobAddImage", resourceCulture); } }

        internal static Bitmap jobAddJobToShipmentImage { get { return (Bitmap)ResourceManager.GetObject("jobAddJobToShipmentImage", resourceCulture); } }

        internal static Bitmap jobAddToExisitngShipment { get { return (Bitmap)ResourceManager.GetObject("jobAddToExisitngShipment", resourceCulture); } }

        internal static Bitmap jobAlert { get { return (Bitmap)ResourceManager.GetObject("jobAlert", resourceCulture); } }

        internal static string JobCcsLinkValidationViewCaption { get { return ResourceManager.GetString("JobCcsLinkValidationViewCaption", resourceCulture); } }

        internal static string JobCcsLinkValidationViewDescription { get { return ResourceManager.GetString("JobCcsLinkValidationViewDescription", resourceCulture); } }

        internal static string JobCcsUkLinkValidationViewTitle { get { return ResourceManager.GetString("JobCcsUkLinkValidationViewTitle", resourceCulture); } }

        internal static Bitmap jobCopyImage { get { return (Bitmap)ResourceManager.GetObject("jobCopyImage", resourceCulture); } }

        internal static string JobCostingRecordPreventsJobDeletionErrorMessage { get { return ResourceManager.GetString("JobCostingRecordPreventsJobDeletionErrorMessage", resourceCulture); } }

        internal static string JobCostingTaskName { get { return ResourceManager.GetString("JobCostingTaskName", resourceCulture); } }

        internal static string JobCreationHostViewCaption { get { return ResourceManager.GetString("JobCreationHostViewCaption", resourceCulture); } }

        internal static string JobDataFailureActivityName { get { return ResourceManager.GetString("JobDataFailureActivityName", resourceCulture); } }

        internal static string JobDeclarationLinkValidationViewCaption { get { return ResourceManager.GetString("JobDeclarationLinkValidationViewCaption", resourceCulture); } }

        internal static string JobDeclarationLinkValidationViewDescription { get { return ResourceManager.GetString("JobDeclarationLinkValidationViewDescription", resourceCulture); } }

        internal static string JobDeclarationLinkValidationViewPrompt { get { return ResourceManager.GetString("JobDeclarationLinkValidationViewPrompt", resourceCulture); } }

        internal static string JobDeclarationLinkValidationViewTitle { get { return ResourceManager.GetString("JobDeclarationLinkValidationViewTitle", resourceCulture); } }

        internal static string JobDeclarationSummaryChiefErrorsReportedText { get { return ResourceManager.GetString("JobDeclarationSummaryChiefErrorsReportedText", resourceCulture); } }

        internal static Bitmap jobDeclarationTaskImage { get { return (Bitmap)ResourceManager.GetObject("jobDeclarationTaskImage", resourceCulture); } }

        internal static Bitmap jobDeleteImage { get { return (Bitmap)ResourceManager.GetObject("jobDeleteImage", resourceCulture); } }

        internal static Bitmap jobDocumentsImage { get { return (Bitmap)ResourceManager.GetObject("jobDocumentsImage", resourceCulture); } }

        internal static Bitmap jobEditJobImage { get { return (Bitmap)ResourceManager.GetObject("jobEditJobImage", resourceCulture); } }

        internal static string JobEditorHostPresenterConsignorGBWarningLongDescription { get { return ResourceManager.GetString("JobEditorHostPresenterConsignorGBWarningLongDescription", resourceCulture); } }

        internal static string JobEditorHostPresenterConsignorGBWarningShortDescription { get { return ResourceManager.GetString("JobEditorHostPresenterConsignorGBWarningShortDescription", resourceCulture); } }

        internal static string JobEditorHostPresenterGeneratePdfCommandHandlerAlertCaption { get { return ResourceManager.GetString("JobEditorHostPresenterGeneratePdfCommandHandlerAlertCaption", resourceCulture); } }

        internal static string JobEditorHostPresenterGeneratePdfCommandHandlerAlertInstruction { get { return ResourceManager.GetString("JobEditorHostPresenterGeneratePdfCommandHandlerAlertInstruction", resourceCulture); } }

        internal static string JobEditorHostPresenterGeneratePdfCommandHandlerAlertMessage { get { return ResourceManager.GetString("JobEditorHostPresenterGeneratePdfCommandHandlerAlertMessage", resourceCulture); } }

        internal static string JobEditorHostPresenterWarningCaption { get { return ResourceManager.GetString("JobEditorHostPresenterWarningCaption", resourceCulture); } }

        internal static Bitmap jobFinaliseImage { get { return (Bitmap)ResourceManager.GetObject("jobFinaliseImage", resourceCulture); } }

        internal static string JobListGridBuilderConsigneeColumnCaption { get { return ResourceManager.GetString("JobListGridBuilderConsigneeColumnCaption", resourceCulture); } }

        internal static string JobListGridBuilderConsignorColumnCaption { get { return ResourceManager.GetString("JobListGridBuilderConsignorColumnCaption", resourceCulture); } }

        internal static string JobListGridBuilderCustomerNameColumnCaption { get { return ResourceManager.GetString("JobListGridBuilderCustomerNameColumnCaption", resourceCulture); } }

        internal static string JobListGridBuilderDestinationColumnCaption { get { return ResourceManager.GetString("JobListGridBuilderDestinationColumnCaption", resourceCulture); } }

        internal static string JobListGridBuilderGrossWeightColumnCaption { get { return ResourceManager.GetString("JobListGridBuilderGrossWeightColumnCaption", resourceCulture); } }

        internal static string JobListGridBuilderJobTypeColumnCaption { get { return ResourceManager.GetString("JobListGridBuilderJobTypeColumnCaption", resourceCulture); } }

        internal static string JobListGridBuilderLocalCreationColumnCaption { get { return ResourceManager.GetString("JobListGridBuilderLocalCreationColumnCaption", resourceCulture); } }

        internal static string JobListGridBuilderOriginColumnCaption { get { return ResourceManager.GetString("JobListGridBuilderOriginColumnCaption", resourceCulture); } }

        internal static string JobListGridBuilderPackagesColumnCaption { get { return ResourceManager.GetString("JobListGridBuilderPackagesColumnCaption", resourceCulture); } }

        internal static string JobListGridBuilderReferenceColumnCaption { get { return ResourceManager.GetString("JobListGridBuilderReferenceColumnCaption", resourceCulture); } }

        internal static string JobMainPagePresenterFailureActivityName { get { return ResourceManager.GetString("JobMainPagePresenterFailureActivityName", resourceCulture); } }

        internal static string JobMainPagePresenterRetryButtonText { get { return ResourceManager.GetString("JobMainPagePresenterRetryButtonText", resourceCulture); } }

        internal static string JobMenuCaption { get { return ResourceManager.GetString("JobMenuCaption", resourceCulture); } }

        internal static string JobMenuCategory { get { return ResourceManager.GetString("JobMenuCategory", resourceCulture); } }

        internal static string JobMenuFriendlyDescription { get { return ResourceManager.GetString("JobMenuFriendlyDescription", resourceCulture); } }

        internal static string JobModuleControllerCreateJobFromDeclarationFindCaption { get { return ResourceManager.GetString("JobModuleControllerCreateJobFromDeclarationFindCaption", resourceCulture); } }

        internal static string JobModuleControllerTestDeclarationCanNotBeLinkedToAJobInstructions { get { return ResourceManager.GetString("JobModuleControllerTestDeclarationCanNotBeLinkedToAJobInstructions", resourceCulture); } }

        internal static string JobNavigationBarCaption { get { return ResourceManager.GetString("JobNavigationBarCaption", resourceCulture); } }

        internal static Bitmap jobNewShipment { get { return (Bitmap)ResourceManager.GetObject("jobNewShipment", resourceCulture); } }

        internal static Bitmap jobNotesImage { get { return (Bitmap)ResourceManager.GetObject("jobNotesImage", resourceCulture); } }

        internal static Bitmap jobOpen { get { return (Bitmap)ResourceManager.GetObject("jobOpen", resourceCulture); } }

        internal static Bitmap jobOpenDocument { get { return (Bitmap)ResourceManager.GetObject("jobOpenDocument", resourceCulture); } }

        internal static Bitmap jobPackagesImage { get { return (Bitmap)ResourceManager.GetObject("jobPackagesImage", resourceCulture); } }

        internal static Bitmap jobPreviewImage { get { return (Bitmap)ResourceManager.GetObject("jobPreviewImage", resourceCulture); } }

        internal static Bitmap jobPrintImage { get { return (Bitmap)ResourceManager.GetObject("jobPrintImage", resourceCulture); } }

        internal static string JobReferenceAutoGenerationFailed { get { return ResourceManager.GetString("JobReferenceAutoGenerationFailed", resourceCulture); } }

        internal static string JobReferenceAutoGenerationFailedBecauseReferenceAlreadyExists { get { return ResourceManager.GetString("JobReferenceAutoGenerationFailedBecauseReferenceAlreadyExists", resourceCulture); } }

        internal static string JobReferenceColumnCaption { get { return ResourceManager.GetString("JobReferenceColumnCaption", resourceCulture); } }

        internal static string JobReferenceCreationFailedForUnknownReason { get { return ResourceManager.GetString("JobReferenceCreationFailedForUnknownReason", resourceCulture); } }

        internal static string JobReferenceNotUniqueErrorMessage { get { return ResourceManager.GetString("JobReferenceNotUniqueErrorMessage", resourceCulture); } }

        internal static Bitmap jobRemovalTaskImage { get { return (Bitmap)ResourceManager.GetObject("jobRemovalTaskImage", resourceCulture); } }

        internal static Bitmap jobRemoveJobFromShipmentImage { get { return (Bitmap)ResourceManager.GetObject("jobRemoveJobFromShipmentImage", resourceCulture); } }

        internal static Bitmap jobRemoveTasks { get { return (Bitmap)ResourceManager.GetObject("jobRemoveTasks", resourceCulture); } }

        internal static Bitmap jobSaveImage { get { return (Bitmap)ResourceManager.GetObject("jobSaveImage", resourceCulture); } }

        internal static Bitmap jobTasksImage { get { return (Bitmap)ResourceManager.GetObject("jobTasksImage", resourceCulture); } }

        internal static string JobTypeColumnCaption { get { return ResourceManager.GetString("JobTypeColumnCaption", resourceCulture); } }

        internal static Bitmap link_to_inventory { get { return (Bitmap)ResourceManager.GetObject("link_to_inventory", resourceCulture); } }

        internal static string LinkDeclarationDialogCaption { get { return ResourceManager.GetString("LinkDeclarationDialogCaption", resourceCulture); } }

        internal static string LinkDeclarationDialogDescription { get { return ResourceManager.GetString("LinkDeclarationDialogDescription", resourceCulture); } }

        internal static string LinkDeclarationDialogTitle { get { return ResourceManager.GetString("LinkDeclarationDialogTitle", resourceCulture); } }

        internal static string LinkExistingDeclarationCaption { get { return ResourceManager.GetString("LinkExistingDeclarationCaption", resourceCulture); } }

        internal static string LinkInventoryWithFrontierDeclarationDetailedQuestion { get { return ResourceManager.GetString("LinkInventoryWithFrontierDeclarationDetailedQuestion", resourceCulture); } }

        internal static string LinkInventoryWithFrontierDeclarationQuestion { get { return ResourceManager.GetString("LinkInventoryWithFrontierDeclarationQuestion", resourceCulture); } }

        internal static string LinkToExistingJobListJobConsigneeCaption { get { return ResourceManager.GetString("LinkToExistingJobListJobConsigneeCaption", resourceCulture); } }

        internal static string LinkToExistingJobListJobConsignorCaption { get { return ResourceManager.GetString("LinkToExistingJobListJobConsignorCaption", resourceCulture); } }

        internal static string LinkToExistingJobListJobCustomerCaption { get { return ResourceManager.GetString("LinkToExistingJobListJobCustomerCaption", resourceCulture); } }

        internal static string LinkToExistingJobListJobDestinationCaption { get { return ResourceManager.GetString("LinkToExistingJobListJobDestinationCaption", resourceCulture); } }

        internal static string LinkToExistingJobListJobOriginCaption { get { return ResourceManager.GetString("LinkToExistingJobListJobOriginCaption", resourceCulture); } }

        internal static string LinkToExistingJobListJobPackagesCaption { get { return ResourceManager.GetString("LinkToExistingJobListJobPackagesCaption", resourceCulture); } }

        internal static string LinkToExistingJobListJobReferenceCaption { get { return ResourceManager.GetString("LinkToExistingJobListJobReferenceCaption", resourceCulture); } }

        internal static string LinkToExistingJobPageViewTabPageCaption { get { return ResourceManager.GetString("LinkToExistingJobPageViewTabPageCaption", resourceCulture); } }

        internal static string LinkToJobFromExistingAgentInventoryPresenterNoItemSelectedCaption { get { return ResourceManager.GetString("LinkToJobFromExistingAgentInventoryPresenterNoItemSelectedCaption", resourceCulture); } }

        internal static string LinkToJobFromExistingAgentInventoryPresenterNoItemSelectedMessage { get { return ResourceManager.GetString("LinkToJobFromExistingAgentInventoryPresenterNoItemSelectedMessage", resourceCulture); } }

        internal static string LookupAccountDescription { get { return ResourceManager.GetString("LookupAccountDescription", resourceCulture); } }

        internal static string LookupAccountTitle { get { return ResourceManager.GetString("LookupAccountTitle", resourceCulture); } }

        internal static string LookupAgentInventoryCaption { get { return ResourceManager.GetString("LookupAgentInventoryCaption", resourceCulture); } }

        internal static string LookupAgentInventoryMessage { get { return ResourceManager.GetString("LookupAgentInventoryMessage", resourceCulture); } }

        internal static string LookupAirCarrierCaption { get { return ResourceManager.GetString("LookupAirCarrierCaption", resourceCulture); } }

        internal static string LookupAirCarrierDescription { get { return ResourceManager.GetString("LookupAirCarrierDescription", resourceCulture); } }

        internal static string LookupCountryDescription { get { return ResourceManager.GetString("LookupCountryDescription", resourceCulture); } }

        internal static string LookupCountryTitle { get { return ResourceManager.GetString("LookupCountryTitle", resourceCulture); } }

        internal static string LookupDialogContentPresenterErrorMessageFormat { get { return ResourceManager.GetString("LookupDialogContentPresenterErrorMessageFormat", resourceCulture); } }

        internal static string MaintainInventoryViewTitle { get { return ResourceManager.GetString("MaintainInventoryViewTitle", resourceCulture); } }

        internal static string MainViewCaption { get { return ResourceManager.GetString("MainViewCaption", resourceCulture); } }

        internal static string MasterAirWaybillColumnCaption { get { return ResourceManager.GetString("MasterAirWaybillColumnCaption", resourceCulture); } }

        internal static string MasterColumnCaption { get { return ResourceManager.GetString("MasterColumnCaption", resourceCulture); } }

        internal static string MissingCustomerErrorMessage { get { return ResourceManager.GetString("MissingCustomerErrorMessage", resourceCulture); } }

        internal static string MissingExternalReferenceCaption { get { return ResourceManager.GetString("MissingExternalReferenceCaption", resourceCulture); } }

        internal static string MissingJobTypeErrorMessage { get { return ResourceManager.GetString("MissingJobTypeErrorMessage", resourceCulture); } }

        internal static string MissingReferenceErrorMessage { get { return ResourceManager.GetString("MissingReferenceErrorMessage", resourceCulture); } }

        internal static string MucrCaption { get { return ResourceManager.GetString("MucrCaption", resourceCulture); } }

        internal static string NameIsMandatoryMessage { get { return ResourceManager.GetString("NameIsMandatoryMessage", resourceCulture); } }

        internal static string NavigationBarModuleName { get { return ResourceManager.GetString("NavigationBarModuleName", resourceCulture); } }

        internal static string NewAirExportJobMenuCaption { get { return ResourceManager.GetString("NewAirExportJobMenuCaption", resourceCulture); } }

        internal static string NewButtonCaption { get { return ResourceManager.GetString("NewButtonCaption", resourceCulture); } }

        internal static string NewNileEntryTitle { get { return ResourceManager.GetString("NewNileEntryTitle", resourceCulture); } }

        internal static string NewOceanExportJobMenuCaption { get { return ResourceManager.GetString("NewOceanExportJobMenuCaption", resourceCulture); } }

        internal static string NewOceanImportJobMenuCaption { get { return ResourceManager.GetString("NewOceanImportJobMenuCaption", resourceCulture); } }

        internal static string NonInventoryLinkedDeclarationQuestion { get { return ResourceManager.GetString("NonInventoryLinkedDeclarationQuestion", resourceCulture); } }

        internal static string NonInventoryLinkedDeclarationText { get { return ResourceManager.GetString("NonInventoryLinkedDeclarationText", resourceCulture); } }

        internal static string NonInventoryLinkedOceanImportDeclarationText { get { return ResourceManager.GetString("NonInventoryLinkedOceanImportDeclarationText", resourceCulture); } }

        internal static string NotAllowedToOpenJobCfspDeclarationExplanation { get { return ResourceManager.GetString("NotAllowedToOpenJobCfspDeclarationExplanation", resourceCulture); } }

        internal static string NotAllowedToOpenJobCfspDeclarationMessage { get { return ResourceManager.GetString("NotAllowedToOpenJobCfspDeclarationMessage", resourceCulture); } }

        internal static Bitmap Ocean_Export { get { return (Bitmap)ResourceManager.GetObject("Ocean_Export", resourceCulture); } }

        internal static Bitmap Ocean_Import { get { return (Bitmap)ResourceManager.GetObject("Ocean_Import", resourceCulture); } }

        internal static string OceanExportJobBuilderTitle { get { return ResourceManager.GetString("OceanExportJobBuilderTitle", resourceCulture); } }

        internal static string OfflineImportIcrDescription { get { return ResourceManager.GetString("OfflineImportIcrDescription", resourceCulture); } }

        internal static string OfflineImportIfdDescription { get { return ResourceManager.GetString("OfflineImportIfdDescription", resourceCulture); } }

        internal static string OfflineImportIfwDescription { get { return ResourceManager.GetString("OfflineImportIfwDescription", resourceCulture); } }

        internal static string OfflineImportIsdDescription { get { return ResourceManager.GetString("OfflineImportIsdDescription", resourceCulture); } }

        internal static string OfflineImportIswDescription { get { return ResourceManager.GetString("OfflineImportIswDescription", resourceCulture); } }

        internal static string OfflineImportSfdDescription { get { return ResourceManager.GetString("OfflineImportSfdDescription", resourceCulture); } }

        internal static string OpenButtonCaption { get { return ResourceManager.GetString("OpenButtonCaption", resourceCulture); } }

        internal static string OpenJobCaption { get { return ResourceManager.GetString("OpenJobCaption", resourceCulture); } }

        internal static string OpenJobCategoryFriendlyName { get { return ResourceManager.GetString("OpenJobCategoryFriendlyName", resourceCulture); } }

        internal static string OpenJobDeclarationMessageCaption { get { return ResourceManager.GetString("OpenJobDeclarationMessageCaption", resourceCulture); } }

        internal static string OpenMultipleJobsText { get { return ResourceManager.GetString("OpenMultipleJobsText", resourceCulture); } }

        internal static string OriginColumnCaption { get { return ResourceManager.GetString("OriginColumnCaption", resourceCulture); } }

        internal static string PackagesColumnCaption { get { return ResourceManager.GetString("PackagesColumnCaption", resourceCulture); } }

        internal static string PermissionDeniedMainInstruction { get { return ResourceManager.GetString("PermissionDeniedMainInstruction", resourceCulture); } }

        internal static string PermissionDeniedMessage { get { return ResourceManager.GetString("PermissionDeniedMessage", resourceCulture); } }

        internal static Bitmap Remember { get { return (Bitmap)ResourceManager.GetObject("Remember", resourceCulture); } }

        internal static string RemoveCdsDeclarationLinkWithJobCaption { get { return ResourceManager.GetString("RemoveCdsDeclarationLinkWithJobCaption", resourceCulture); } }

        internal static string RemoveCdsDeclarationLinkWithJobDetail { get { return ResourceManager.GetString("RemoveCdsDeclarationLinkWithJobDetail", resourceCulture); } }

        internal static string RemoveCdsDeclarationLinkWithJobMessage { get { return ResourceManager.GetString("RemoveCdsDeclarationLinkWithJobMessage", resourceCulture); } }

        internal static string RemoveDeclarationLinkQuestion { get { return ResourceManager.GetString("RemoveDeclarationLinkQuestion", resourceCulture); } }

        internal static string RemoveDeclarationLinkText { get { return ResourceManager.GetString("RemoveDeclarationLinkText", resourceCulture); } }

        internal static string RemoveExternalJobReferenceCaption { get { return ResourceManager.GetString("RemoveExternalJobReferenceCaption", resourceCulture); } }

        internal static string RemoveInventoryLinkQuestion { get { return ResourceManager.GetString("RemoveInventoryLinkQuestion", resourceCulture); } }

        internal static string RemoveLinkCaption { get { return ResourceManager.GetString("RemoveLinkCaption", resourceCulture); } }

        internal static string RemoveLinkQuestion { get { return ResourceManager.GetString("RemoveLinkQuestion", resourceCulture); } }

        internal static string RemoveLinkText { get { return ResourceManager.GetString("RemoveLinkText", resourceCulture); } }

        internal static string RemoveNonInventoryLinkedDeclarationText { get { return ResourceManager.GetString("RemoveNonInventoryLinkedDeclarationText", resourceCulture); } }

        internal static string RemoveRemovalLinkText { get { return ResourceManager.GetString("RemoveRemovalLinkText", resourceCulture); } }

        internal static string RetryButtonText { get { return ResourceManager.GetString("RetryButtonText", resourceCulture); } }

        internal static string ReUseDuplicateUniqueConsignmentNumberQuestion { get { return ResourceManager.GetString("ReUseDuplicateUniqueConsignmentNumberQuestion", resourceCulture); } }

        internal static Bitmap Road_Export { get { return (Bitmap)ResourceManager.GetObject("Road_Export", resourceCulture); } }

        internal static Bitmap Road_Import { get { return (Bitmap)ResourceManager.GetObject("Road_Import", resourceCulture); } }

        internal static string RoadExportJobBuilderTitle { get { return ResourceManager.GetString("RoadExportJobBuilderTitle", resourceCulture); } }

        internal static string RoadImportJobBuilderTitle { get { return ResourceManager.GetString("RoadImportJobBuilderTitle", resourceCulture); } }

        internal static string SalesInvoicesColumnCaption { get { return ResourceManager.GetString("SalesInvoicesColumnCaption", resourceCulture); } }

        internal static string SaveChangesQuestion { get { return ResourceManager.GetString("SaveChangesQuestion", resourceCulture); } }

        internal static string SelectDeclarationToLinkCaption { get { return ResourceManager.GetString("SelectDeclarationToLinkCaption", resourceCulture); } }

        internal static string SelectDeclarationToLinkExplanation { get { return ResourceManager.GetString("SelectDeclarationToLinkExplanation", resourceCulture); } }

        internal static string SelectDeclarationToLinkMessage { get { return ResourceManager.GetString("SelectDeclarationToLinkMessage", resourceCulture); } }

        internal static string SelectJobCaption { get { return ResourceManager.GetString("SelectJobCaption", resourceCulture); } }

        internal static string SelectJobMessage { get { return ResourceManager.GetString("SelectJobMessage", resourceCulture); } }

        internal static string SetAsClearedCaption { get { return ResourceManager.GetString("SetAsClearedCaption", resourceCulture); } }

        internal static string SetConsignmentClearedCaption { get { return ResourceManager.GetString("SetConsignmentClearedCaption", resourceCulture); } }

        internal static string SetConsignmentClearedQuestion { get { return ResourceManager.GetString("SetConsignmentClearedQuestion", resourceCulture); } }

        internal static string SetConsignmentClearedText { get { return ResourceManager.GetString("SetConsignmentClearedText", resourceCulture); } }

        internal static string ShipmentConsigneeColumnCaption { get { return ResourceManager.GetString("ShipmentConsigneeColumnCaption", resourceCulture); } }

        internal static string ShipmentConsignorColumnCaption { get { return ResourceManager.GetString("ShipmentConsignorColumnCaption", resourceCulture); } }

        internal static string ShipmentContainersColumnCaption { get { return ResourceManager.GetString("ShipmentContainersColumnCaption", resourceCulture); } }

        internal static string ShipmentDateColumnCaption { get { return ResourceManager.GetString("ShipmentDateColumnCaption", resourceCulture); } }

        internal static string ShipmentDestinationColumnCaption { get { return ResourceManager.GetString("ShipmentDestinationColumnCaption", resourceCulture); } }

        internal static string ShipmentDetailsAlreadyUsedMessage { get { return ResourceManager.GetString("ShipmentDetailsAlreadyUsedMessage", resourceCulture); } }

        internal static string ShipmentOriginColumnCaption { get { return ResourceManager.GetString("ShipmentOriginColumnCaption", resourceCulture); } }

        internal static string ShipmentTaskName { get { return ResourceManager.GetString("ShipmentTaskName", resourceCulture); } }

        internal static string SplitAirWaybillColumnCaption { get { return ResourceManager.GetString("SplitAirWaybillColumnCaption", resourceCulture); } }

        internal static string SplitReferenceColumnCaption { get { return ResourceManager.GetString("SplitReferenceColumnCaption", resourceCulture); } }

        internal static Bitmap Stop { get { return (Bitmap)ResourceManager.GetObject("Stop", resourceCulture); } }

        internal static string StreetIsMandatoryErrorMessage { get { return ResourceManager.GetString("StreetIsMandatoryErrorMessage", resourceCulture); } }

        internal static Bitmap TaskComplete { get { return (Bitmap)ResourceManager.GetObject("TaskComplete", resourceCulture); } }

        internal static Bitmap TaskNotComplete { get { return (Bitmap)ResourceManager.GetObject("TaskNotComplete", resourceCulture); } }

        internal static string TransportCaption { get { return ResourceManager.GetString("TransportCaption", resourceCulture); } }

        internal static string UcnCaption { get { return ResourceManager.GetString("UcnCaption", resourceCulture); } }

        internal static string UnableToAddAccountToCrmMessage { get { return ResourceManager.GetString("UnableToAddAccountToCrmMessage", resourceCulture); } }

        internal static string UnableToCreateDeclarationExplanation { get { return ResourceManager.GetString("UnableToCreateDeclarationExplanation", resourceCulture); } }

        internal static string UnableToCreateDeclarationText { get { return ResourceManager.GetString("UnableToCreateDeclarationText", resourceCulture); } }

        internal static string UnableToDeleteCaption { get { return ResourceManager.GetString("UnableToDeleteCaption", resourceCulture); } }

        internal static string UnableToDeleteExternalJobReferenceCaption { get { return ResourceManager.GetString("UnableToDeleteExternalJobReferenceCaption", resourceCulture); } }

        internal static string UnableToDeleteExternalJobReferenceExplanation { get { return ResourceManager.GetString("UnableToDeleteExternalJobReferenceExplanation", resourceCulture); } }

        internal static string UnableToDeleteExternalJobReferenceMessage { get { return ResourceManager.GetString("UnableToDeleteExternalJobReferenceMessage", resourceCulture); } }

        internal static string UnableToDeleteJobHeaderExplanation { get { return ResourceManager.GetString("UnableToDeleteJobHeaderExplanation", resourceCulture); } }

        internal static string UnableToDeleteJobHeaderMessage { get { return ResourceManager.GetString("UnableToDeleteJobHeaderMessage", resourceCulture); } }

        internal static string UnassignedAgentInventoryGridBuilderHouseColumn { get { return ResourceManager.GetString("UnassignedAgentInventoryGridBuilderHouseColumn", resourceCulture); } }

        internal static string UnassignedAgentInventoryGridBuilderMasterColumn { get { return ResourceManager.GetString("UnassignedAgentInventoryGridBuilderMasterColumn", resourceCulture); } }

        internal static string UnassignedAgentInventoryGridBuilderOriginColumn { get { return ResourceManager.GetString("UnassignedAgentInventoryGridBuilderOriginColumn", resourceCulture); } }

        internal static string UnassignedAgentInventoryGridBuilderShedColumn { get { return ResourceManager.GetString("UnassignedAgentInventoryGridBuilderShedColumn", resourceCulture); } }

        internal static string UnassignedAgentInventoryGridBuilderSplitColumn { get { return ResourceManager.GetString("UnassignedAgentInventoryGridBuilderSplitColumn", resourceCulture); } }

        internal static string UnassignedAgentInventoryGridBuilerDestinationColumn { get { return ResourceManager.GetString("UnassignedAgentInventoryGridBuilerDestinationColumn", resourceCulture); } }

        internal static string UnassignedAgentInventoryGridBuilerGoodsdescriptionColumn { get { return ResourceManager.GetString("UnassignedAgentInventoryGridBuilerGoodsdescriptionColumn", resourceCulture); } }

        internal static string UnassignedAgentInventorySearchPresenterNoItemSelectedCaption { get { return ResourceManager.GetString("UnassignedAgentInventorySearchPresenterNoItemSelectedCaption", resourceCulture); } }

        internal static string UnassignedAgentInventorySearchPresenterNoItemSelectedMessage { get { return ResourceManager.GetString("UnassignedAgentInventorySearchPresenterNoItemSelectedMessage", resourceCulture); } }

        internal static string UnassignedCdsDeclarationListGridBuilderExporterCaption { get { return ResourceManager.GetString("UnassignedCdsDeclarationListGridBuilderExporterCaption", resourceCulture); } }

        internal static string UnassignedCdsDeclarationListGridBuilderImporterCaption { get { return ResourceManager.GetString("UnassignedCdsDeclarationListGridBuilderImporterCaption", resourceCulture); } }

        internal static string UnassignedCdsDeclarationListGridBuilderLrnCaption { get { return ResourceManager.GetString("UnassignedCdsDeclarationListGridBuilderLrnCaption", resourceCulture); } }

        internal static string UnassignedCdsDeclarationListGridBuilderStatusCaption { get { return ResourceManager.GetString("UnassignedCdsDeclarationListGridBuilderStatusCaption", resourceCulture); } }

        internal static string UnassignedJobsGridBuilderConsigneeColumn { get { return ResourceManager.GetString("UnassignedJobsGridBuilderConsigneeColumn", resourceCulture); } }

        internal static string UnassignedJobsGridBuilderConsignorColumn { get { return ResourceManager.GetString("UnassignedJobsGridBuilderConsignorColumn", resourceCulture); } }

        internal static string UnassignedJobsGridBuilderCustomerColumn { get { return ResourceManager.GetString("UnassignedJobsGridBuilderCustomerColumn", resourceCulture); } }

        internal static string UnassignedJobsGridBuilderDestinationColumn { get { return ResourceManager.GetString("UnassignedJobsGridBuilderDestinationColumn", resourceCulture); } }

        internal static string UnassignedJobsGridBuilderOriginColumn { get { return ResourceManager.GetString("UnassignedJobsGridBuilderOriginColumn", resourceCulture); } }

        internal static string UnassignedJobsGridBuilderPackagesColumn { get { return ResourceManager.GetString("UnassignedJobsGridBuilderPackagesColumn", resourceCulture); } }

        internal static string UnassignedJobsGridBuilderReferenceColumn { get { return ResourceManager.GetString("UnassignedJobsGridBuilderReferenceColumn", resourceCulture); } }

        internal static string UnassignedSafetyAndSecurityDeclarationListGridBuilderConsigneeCaption { get { return ResourceManager.GetString("UnassignedSafetyAndSecurityDeclarationListGridBuilderConsigneeCaption", resourceCulture); } }

        internal static string UnassignedSafetyAndSecurityDeclarationListGridBuilderConsignorCaption { get { return ResourceManager.GetString("UnassignedSafetyAndSecurityDeclarationListGridBuilderConsignorCaption", resourceCulture); } }

        internal static string UnassignedSafetyAndSecurityDeclarationListGridBuilderCreationDateCaption { get { return ResourceManager.GetString("UnassignedSafetyAndSecurityDeclarationListGridBuilderCreationDateCaption", resourceCulture); } }

        internal static string UnassignedSafetyAndSecurityDeclarationListGridBuilderLocalReferenceNumberCaption { get { return ResourceManager.GetString("UnassignedSafetyAndSecurityDeclarationListGridBuilderLocalReferenceNumberCaption", resourceCulture); } }

        internal static string UnassignedSafetyAndSecurityDeclarationListGridBuilderStatusCaption { get { return ResourceManager.GetString("UnassignedSafetyAndSecurityDeclarationListGridBuilderStatusCaption", resourceCulture); } }

        internal static string UnassignedSafetyAndSecurityDeclarationListGridBuilderTraderReferenceCaption { get { return ResourceManager.GetString("UnassignedSafetyAndSecurityDeclarationListGridBuilderTraderReferenceCaption", resourceCulture); } }

        internal static string UndoSetAsClearedCaption { get { return ResourceManager.GetString("UndoSetAsClearedCaption", resourceCulture); } }

        internal static string UndoSetAsClearedQuestion { get { return ResourceManager.GetString("UndoSetAsClearedQuestion", resourceCulture); } }

        internal static string UndoSetAsClearedText { get { return ResourceManager.GetString("UndoSetAsClearedText", resourceCulture); } }

        internal static string UniqueConsignmentNumberPreviouslyUsedOnTheJobsMessage { get { return ResourceManager.GetString("UniqueConsignmentNumberPreviouslyUsedOnTheJobsMessage", resourceCulture); } }

        internal static string UpdateExistingDeclarationCaption { get { return ResourceManager.GetString("UpdateExistingDeclarationCaption", resourceCulture); } }

        internal static string UpdateExistingDeclarationsCaption { get { return ResourceManager.GetString("UpdateExistingDeclarationsCaption", resourceCulture); } }

        internal static string VolumeCaption { get { return ResourceManager.GetString("VolumeCaption", resourceCulture); } }
    }
}

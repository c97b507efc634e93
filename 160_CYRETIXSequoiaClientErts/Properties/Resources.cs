// Written for the build: the ERTS module's Properties.Resources, which its views and presenters read and no file of the first
// commit holds (no Resources.Designer.cs or .resx came with the part); laid out as the other modules' Resources.Designer.cs. The
// strings are in Resources.resx beside it (texts from the same names in other modules, else from the name); no images are in
// the source, so the bitmaps read as null.
namespace CYRETIX.Sequoia.Client.Erts.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Typed, static access to the module's strings and images. Each property passes its own key to
    /// one shared ResourceManager at the moment it is read. Nothing but the manager is kept between
    /// calls. A text changed in the .resx therefore reaches every caller as long as the key stays
    /// the same.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Null until any property is first read. After that it holds the one manager that every
        /// property uses for the rest of the process.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Lazy creation means neither the manager nor its first search for the embedded
                // resources costs anything until a view or presenter first asks for a text or
                // image.
                if (resourceMan == null)
                {
                    // The base name must match the manifest name of the neutral resources built
                    // from Resources.resx in this namespace. If it does not, the first GetString
                    // or GetObject throws MissingManifestResourceException instead of returning
                    // null. Entries for other cultures are looked for in satellite assemblies of
                    // the assembly that holds this class.
                    resourceMan = new ResourceManager("CYRETIX.Sequoia.Client.Erts.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        /// <summary>
        /// While null, each lookup uses the calling thread's CurrentUICulture. Once set, it forces
        /// that culture on every property on every thread, because it is static. Lookup falls back
        /// through parent cultures: with Culture set to en-GB, a key missing from en-GB and en is
        /// read from the neutral set.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// GetObject gives null when no culture in the fallback chain holds the key, and the cast
        /// passes that null on to the caller. An entry of any type other than Bitmap makes the cast
        /// throw InvalidCastException.
        /// </summary>
        internal static Bitmap AccountBalance { get { return (Bitmap)ResourceManager.GetObject("AccountBalance", Culture); } }

        /// <summary>
        /// GetString returns null for a key found in no culture. It throws
        /// InvalidOperationException if the entry is not a string. The key is matched exactly, case
        /// included, because the manager's IgnoreCase is left at false.
        /// </summary>
        internal static string AddCaption { get { return ResourceManager.GetString("AddCaption", Culture); } }

        internal static string AddHouseConsignmentCaption { get { return ResourceManager.GetString("AddHouseConsignmentCaption", Culture); } }

        /// <summary>
        /// This key and the Text key below are separate entries, and fallback works per key. A
        /// translated set that supplies only one of them shows the neutral text for the other.
        /// </summary>
        internal static string AddHouseConsignmentToSplitBasicErrorMessage { get { return ResourceManager.GetString("AddHouseConsignmentToSplitBasicErrorMessage", Culture); } }

        internal static string AddHouseConsignmentToSplitBasicErrorText { get { return ResourceManager.GetString("AddHouseConsignmentToSplitBasicErrorText", Culture); } }

        internal static string AddReleaseNoteCaption { get { return ResourceManager.GetString("AddReleaseNoteCaption", Culture); } }

        internal static string AgentCaption { get { return ResourceManager.GetString("AgentCaption", Culture); } }

        internal static string AgentReferenceCaption { get { return ResourceManager.GetString("AgentReferenceCaption", Culture); } }

        internal static string AgentReferenceColumnCaption { get { return ResourceManager.GetString("AgentReferenceColumnCaption", Culture); } }

        internal static string AirlineFallbackMenuCaption { get { return ResourceManager.GetString("AirlineFallbackMenuCaption", Culture); } }

        internal static string AllocatePiecesReceivedToHousesMessage { get { return ResourceManager.GetString("AllocatePiecesReceivedToHousesMessage", Culture); } }

        internal static string AllocatePiecesReceivedToHousesText { get { return ResourceManager.GetString("AllocatePiecesReceivedToHousesText", Culture); } }

        /// <summary>
        /// Every read is a fresh lookup. If Culture changes between two reads, two texts meant for
        /// one prompt, such as this message and another from the same group, can come back in
        /// different languages.
        /// </summary>
        internal static string AmendGoodsCreateNewReleaseNoteAdviceMessage { get { return ResourceManager.GetString("AmendGoodsCreateNewReleaseNoteAdviceMessage", Culture); } }

        internal static string AmendGoodsDeletePiecesFromLocationPrompt { get { return ResourceManager.GetString("AmendGoodsDeletePiecesFromLocationPrompt", Culture); } }

        internal static string AmendGoodsNoGoodsSelectedMessage { get { return ResourceManager.GetString("AmendGoodsNoGoodsSelectedMessage", Culture); } }

        internal static string AmendGoodsNumberOfGoodsChangedMessage { get { return ResourceManager.GetString("AmendGoodsNumberOfGoodsChangedMessage", Culture); } }

        internal static string AmendGoodsNumberOfGoodsChangedText { get { return ResourceManager.GetString("AmendGoodsNumberOfGoodsChangedText", Culture); } }

        internal static string AmendGoodsReceiptCaption { get { return ResourceManager.GetString("AmendGoodsReceiptCaption", Culture); } }

        internal static string AmendGoodsRedundantReleaseNotesMessage { get { return ResourceManager.GetString("AmendGoodsRedundantReleaseNotesMessage", Culture); } }

        internal static string AmendGoodsRedundantReleaseNotesText { get { return ResourceManager.GetString("AmendGoodsRedundantReleaseNotesText", Culture); } }

        internal static string AmendReceiptCaption { get { return ResourceManager.GetString("AmendReceiptCaption", Culture); } }

        internal static string ArriveHouseBillMessage { get { return ResourceManager.GetString("ArriveHouseBillMessage", Culture); } }

        internal static string ArriveNonPrearrivalConsignmentMessage { get { return ResourceManager.GetString("ArriveNonPrearrivalConsignmentMessage", Culture); } }

        internal static string ArriveNonPrearrivalConsignmentText { get { return ResourceManager.GetString("ArriveNonPrearrivalConsignmentText", Culture); } }

        internal static string ArrivePrearrival { get { return ResourceManager.GetString("ArrivePrearrival", Culture); } }

        internal static string ArrivePrearrivalCaption { get { return ResourceManager.GetString("ArrivePrearrivalCaption", Culture); } }

        internal static string ArrivePrearrivalControllerConfirmArrivalMessage { get { return ResourceManager.GetString("ArrivePrearrivalControllerConfirmArrivalMessage", Culture); } }

        internal static string ArriveTodayConfirmationMessage { get { return ResourceManager.GetString("ArriveTodayConfirmationMessage", Culture); } }

        internal static string ArriveTodayConfirmationText { get { return ResourceManager.GetString("ArriveTodayConfirmationText", Culture); } }

        internal static string Available { get { return ResourceManager.GetString("Available", Culture); } }

        internal static string BasicErtsConsignmentFormCaption { get { return ResourceManager.GetString("BasicErtsConsignmentFormCaption", Culture); } }

        internal static Bitmap Cabinet { get { return (Bitmap)ResourceManager.GetObject("Cabinet", Culture); } }

        internal static string CancelButtonCaption { get { return ResourceManager.GetString("CancelButtonCaption", Culture); } }

        internal static string CannotAddSplitToMultipleHouseRecordsMessage { get { return ResourceManager.GetString("CannotAddSplitToMultipleHouseRecordsMessage", Culture); } }

        internal static string CannotAddSplitToMultipleHouseRecordsText { get { return ResourceManager.GetString("CannotAddSplitToMultipleHouseRecordsText", Culture); } }

        internal static string CannotDeliverMultipleGoodsOutMessage { get { return ResourceManager.GetString("CannotDeliverMultipleGoodsOutMessage", Culture); } }

        internal static string CannotDeliverMultipleGoodsOutText { get { return ResourceManager.GetString("CannotDeliverMultipleGoodsOutText", Culture); } }

        internal static string CannotOpenCollectionNoteCaption { get { return ResourceManager.GetString("CannotOpenCollectionNoteCaption", Culture); } }

        internal static string CannotOpenCollectionNoteExplanation { get { return ResourceManager.GetString("CannotOpenCollectionNoteExplanation", Culture); } }

        internal static string CannotOpenCollectionNoteMessage { get { return ResourceManager.GetString("CannotOpenCollectionNoteMessage", Culture); } }

        internal static string CannotOpenJobCostingCaption { get { return ResourceManager.GetString("CannotOpenJobCostingCaption", Culture); } }

        internal static string CannotOpenJobCostingExplanation { get { return ResourceManager.GetString("CannotOpenJobCostingExplanation", Culture); } }

        internal static string CannotOpenJobCostingMessage { get { return ResourceManager.GetString("CannotOpenJobCostingMessage", Culture); } }

        internal static string CannotSetSdcCaption { get { return ResourceManager.GetString("CannotSetSdcCaption", Culture); } }

        internal static string CannotSetSdcExplanation { get { return ResourceManager.GetString("CannotSetSdcExplanation", Culture); } }

        internal static string CannotSetSdcMessage { get { return ResourceManager.GetString("CannotSetSdcMessage", Culture); } }

        internal static string CcsukConsignmentDeletionMenuCaption { get { return ResourceManager.GetString("CcsukConsignmentDeletionMenuCaption", Culture); } }

        internal static string Comments { get { return ResourceManager.GetString("Comments", Culture); } }

        internal static string CommunityHandlingCodeGridCodeCaption { get { return ResourceManager.GetString("CommunityHandlingCodeGridCodeCaption", Culture); } }

        internal static string CommunityHandlingCodeGridDescriptionCaption { get { return ResourceManager.GetString("CommunityHandlingCodeGridDescriptionCaption", Culture); } }

        internal static string CommunityHandlingCodesCaption { get { return ResourceManager.GetString("CommunityHandlingCodesCaption", Culture); } }

        internal static string ConsignmentCategoryDescriptionBasic { get { return ResourceManager.GetString("ConsignmentCategoryDescriptionBasic", Culture); } }

        internal static string ConsignmentCategoryDescriptionFreightOnly { get { return ResourceManager.GetString("ConsignmentCategoryDescriptionFreightOnly", Culture); } }

        internal static string ConsignmentCategoryDescriptionHouse { get { return ResourceManager.GetString("ConsignmentCategoryDescriptionHouse", Culture); } }

        internal static string ConsignmentCategoryDescriptionMaster { get { return ResourceManager.GetString("ConsignmentCategoryDescriptionMaster", Culture); } }

        internal static string ConsignmentCategoryDescriptionPrearrivalBasic { get { return ResourceManager.GetString("ConsignmentCategoryDescriptionPrearrivalBasic", Culture); } }

        internal static string ConsignmentCategoryDescriptionPrearrivalHouse { get { return ResourceManager.GetString("ConsignmentCategoryDescriptionPrearrivalHouse", Culture); } }

        internal static string ConsignmentCategoryDescriptionPrearrivalMaster { get { return ResourceManager.GetString("ConsignmentCategoryDescriptionPrearrivalMaster", Culture); } }

        internal static string ConsignmentCategoryDescriptionSplit { get { return ResourceManager.GetString("ConsignmentCategoryDescriptionSplit", Culture); } }

        internal static string ConsignmentCategoryDescriptionUnidentified { get { return ResourceManager.GetString("ConsignmentCategoryDescriptionUnidentified", Culture); } }

        /// <summary>
        /// Not the caption the inter-shed removal view uses for its new-shed field; that view reads
        /// DestinationCaption instead.
        /// </summary>
        internal static string ConsignmentDestinationCaption { get { return ResourceManager.GetString("ConsignmentDestinationCaption", Culture); } }

        internal static string ConsignmentEditorPageConsignmentCaption { get { return ResourceManager.GetString("ConsignmentEditorPageConsignmentCaption", Culture); } }

        internal static string ConsignmentEditorPageGoodsInCaption { get { return ResourceManager.GetString("ConsignmentEditorPageGoodsInCaption", Culture); } }

        internal static string ConsignmentEditorPageGoodsOnHandCaption { get { return ResourceManager.GetString("ConsignmentEditorPageGoodsOnHandCaption", Culture); } }

        internal static string ConsignmentEditorPageGoodsOutCaption { get { return ResourceManager.GetString("ConsignmentEditorPageGoodsOutCaption", Culture); } }

        internal static string ConsignmentEditorPageReleaseNoteCaption { get { return ResourceManager.GetString("ConsignmentEditorPageReleaseNoteCaption", Culture); } }

        internal static string ConsignmentEditorPresenterCheckDigitValidationMessageCaption { get { return ResourceManager.GetString("ConsignmentEditorPresenterCheckDigitValidationMessageCaption", Culture); } }

        internal static string ConsignmentEditorPresenterNotifyCheckDigitValidationFailedMessage { get { return ResourceManager.GetString("ConsignmentEditorPresenterNotifyCheckDigitValidationFailedMessage", Culture); } }

        internal static string ConsignmentEditorPresenterNotifyCheckDigitValidationFailedText { get { return ResourceManager.GetString("ConsignmentEditorPresenterNotifyCheckDigitValidationFailedText", Culture); } }

        /// <summary>
        /// Caption for the label bound to House in the inter-shed removal view.
        /// </summary>
        internal static string ConsignmentHouseAirWaybillCaption { get { return ResourceManager.GetString("ConsignmentHouseAirWaybillCaption", Culture); } }

        /// <summary>
        /// Caption for the label bound to Master in the inter-shed removal view.
        /// </summary>
        internal static string ConsignmentMasterAirWaybillCaption { get { return ResourceManager.GetString("ConsignmentMasterAirWaybillCaption", Culture); } }

        /// <summary>
        /// The key is ConsignmentNoRecognisedAtThisShedMessage letter for letter. The .resx entry
        /// must carry the same name, or this property returns null.
        /// </summary>
        internal static string ConsignmentNoRecognisedAtThisShedMessage { get { return ResourceManager.GetString("ConsignmentNoRecognisedAtThisShedMessage", Culture); } }

        internal static string ConsignmentOriginCaption { get { return ResourceManager.GetString("ConsignmentOriginCaption", Culture); } }

        /// <summary>
        /// Not the caption on the Npx label of the inter-shed removal view; that label reads
        /// PiecesExpectedCaption.
        /// </summary>
        internal static string ConsignmentPiecesExpected { get { return ResourceManager.GetString("ConsignmentPiecesExpected", Culture); } }

        internal static string ConsignmentPiecesMismatchErrorMessage { get { return ResourceManager.GetString("ConsignmentPiecesMismatchErrorMessage", Culture); } }

        /// <summary>
        /// The key repeats Message twice, exactly as written. It is a different entry from the
        /// ConsignmentPiecesMismatchErrorMessage key just above, and each needs its own .resx line.
        /// </summary>
        internal static string ConsignmentPiecesMismatchErrorMessageMessage { get { return ResourceManager.GetString("ConsignmentPiecesMismatchErrorMessageMessage", Culture); } }

        internal static string ConsignmentPiecesMismatchErrorMessageText { get { return ResourceManager.GetString("ConsignmentPiecesMismatchErrorMessageText", Culture); } }

        internal static string ConsignmentPiecesMismatchSplitErrorMessage { get { return ResourceManager.GetString("ConsignmentPiecesMismatchSplitErrorMessage", Culture); } }

        internal static string ConsignmentPiecesMismatchSplitHouseErrorMessage { get { return ResourceManager.GetString("ConsignmentPiecesMismatchSplitHouseErrorMessage", Culture); } }

        internal static string ConsignmentPiecesReceived { get { return ResourceManager.GetString("ConsignmentPiecesReceived", Culture); } }

        /// <summary>
        /// Caption for the first label of the inter-shed removal view, the one bound to
        /// ConsignmentShed.
        /// </summary>
        internal static string ConsignmentShedCodeCaption { get { return ResourceManager.GetString("ConsignmentShedCodeCaption", Culture); } }

        /// <summary>
        /// Caption for the label bound to Split in the inter-shed removal view.
        /// </summary>
        internal static string ConsignmentSplitCaption { get { return ResourceManager.GetString("ConsignmentSplitCaption", Culture); } }

        internal static string ConsolReferenceColumnCaption { get { return ResourceManager.GetString("ConsolReferenceColumnCaption", Culture); } }

        internal static string ConsolidationCreationCaption { get { return ResourceManager.GetString("ConsolidationCreationCaption", Culture); } }

        internal static string ConsolidationPiecesReceivedCaption { get { return ResourceManager.GetString("ConsolidationPiecesReceivedCaption", Culture); } }

        internal static string ConsolidationShipmentDescriptionCodeCaption { get { return ResourceManager.GetString("ConsolidationShipmentDescriptionCodeCaption", Culture); } }

        internal static string ContinuePrompt { get { return ResourceManager.GetString("ContinuePrompt", Culture); } }

        internal static Bitmap CopyImage { get { return (Bitmap)ResourceManager.GetObject("CopyImage", Culture); } }

        internal static string CreatedBy { get { return ResourceManager.GetString("CreatedBy", Culture); } }

        internal static string CreationDate { get { return ResourceManager.GetString("CreationDate", Culture); } }

        internal static string CustomsStatusCaption { get { return ResourceManager.GetString("CustomsStatusCaption", Culture); } }

        internal static string CustomsStatusCodeColumnCaption { get { return ResourceManager.GetString("CustomsStatusCodeColumnCaption", Culture); } }

        internal static string CustomsStatusPreventPrintingReleaseNoteMessage { get { return ResourceManager.GetString("CustomsStatusPreventPrintingReleaseNoteMessage", Culture); } }

        internal static string CustomsStatusPreventPrintingReleaseNoteText { get { return ResourceManager.GetString("CustomsStatusPreventPrintingReleaseNoteText", Culture); } }

        internal static string CustomsStatusPreventPrintingThisReleaseNoteMessage { get { return ResourceManager.GetString("CustomsStatusPreventPrintingThisReleaseNoteMessage", Culture); } }

        internal static string CustomsStatusPreventPrintingThisReleaseNoteText { get { return ResourceManager.GetString("CustomsStatusPreventPrintingThisReleaseNoteText", Culture); } }

        internal static string CustomsStatusPreventsCreationOfSplitRecordsMessage { get { return ResourceManager.GetString("CustomsStatusPreventsCreationOfSplitRecordsMessage", Culture); } }

        internal static string CustomsStatusPreventsCreationOfSplitRecordsText { get { return ResourceManager.GetString("CustomsStatusPreventsCreationOfSplitRecordsText", Culture); } }

        internal static string CustomsStatusTimeCaption { get { return ResourceManager.GetString("CustomsStatusTimeCaption", Culture); } }

        internal static string Delete { get { return ResourceManager.GetString("Delete", Culture); } }

        internal static string DeleteCcsukMessageCaption { get { return ResourceManager.GetString("DeleteCcsukMessageCaption", Culture); } }

        internal static string DeleteErtsConsignment { get { return ResourceManager.GetString("DeleteErtsConsignment", Culture); } }

        internal static string DeleteErtsRecordMessage { get { return ResourceManager.GetString("DeleteErtsRecordMessage", Culture); } }

        internal static string DeleteFinalHawbOnConsolMessage { get { return ResourceManager.GetString("DeleteFinalHawbOnConsolMessage", Culture); } }

        internal static string DeleteFinalHawbOnConsolText { get { return ResourceManager.GetString("DeleteFinalHawbOnConsolText", Culture); } }

        internal static string DeleteGoodsInRecord { get { return ResourceManager.GetString("DeleteGoodsInRecord", Culture); } }

        internal static Bitmap DeleteImage { get { return (Bitmap)ResourceManager.GetObject("DeleteImage", Culture); } }

        internal static string DeleteJobCostingHeaderLinkedSubordinatesToConsignmentInstruction { get { return ResourceManager.GetString("DeleteJobCostingHeaderLinkedSubordinatesToConsignmentInstruction", Culture); } }

        internal static string DeleteJobCostingHeaderLinkedToConsignmentInstruction { get { return ResourceManager.GetString("DeleteJobCostingHeaderLinkedToConsignmentInstruction", Culture); } }

        internal static string DeleteMasterAndHousesMessage { get { return ResourceManager.GetString("DeleteMasterAndHousesMessage", Culture); } }

        internal static string DeleteSplitBasic { get { return ResourceManager.GetString("DeleteSplitBasic", Culture); } }

        internal static string DeleteSplitHouse { get { return ResourceManager.GetString("DeleteSplitHouse", Culture); } }

        internal static string DeleteSplitMessage { get { return ResourceManager.GetString("DeleteSplitMessage", Culture); } }

        internal static string DeleteSplitRecordMessage { get { return ResourceManager.GetString("DeleteSplitRecordMessage", Culture); } }

        internal static string DeliverAllPiecesFromConsolidationMessage { get { return ResourceManager.GetString("DeliverAllPiecesFromConsolidationMessage", Culture); } }

        internal static string DeliverAllPiecesFromConsolidationText { get { return ResourceManager.GetString("DeliverAllPiecesFromConsolidationText", Culture); } }

        internal static string DeliverCaption { get { return ResourceManager.GetString("DeliverCaption", Culture); } }

        internal static string DeliverConsignmentsCaption { get { return ResourceManager.GetString("DeliverConsignmentsCaption", Culture); } }

        internal static string DeliverContextMenuCaption { get { return ResourceManager.GetString("DeliverContextMenuCaption", Culture); } }

        internal static string DeliverGoodsErrorMessage { get { return ResourceManager.GetString("DeliverGoodsErrorMessage", Culture); } }

        internal static string DeliverGoodsErrorText { get { return ResourceManager.GetString("DeliverGoodsErrorText", Culture); } }

        internal static string DeliverGridDescriptionCaption { get { return ResourceManager.GetString("DeliverGridDescriptionCaption", Culture); } }

        internal static string DeliverGridHouseCaption { get { return ResourceManager.GetString("DeliverGridHouseCaption", Culture); } }

        internal static string DeliverGridMasterCaption { get { return ResourceManager.GetString("DeliverGridMasterCaption", Culture); } }

        internal static string DeliverGridPiecesExpectedCaption { get { return ResourceManager.GetString("DeliverGridPiecesExpectedCaption", Culture); } }

        internal static string DeliverGridReleaseNoteCaption { get { return ResourceManager.GetString("DeliverGridReleaseNoteCaption", Culture); } }

        internal static string DeliverGridReleasedCaption { get { return ResourceManager.GetString("DeliverGridReleasedCaption", Culture); } }

        internal static string DeliverGridShedCaption { get { return ResourceManager.GetString("DeliverGridShedCaption", Culture); } }

        internal static string DeliverGridSplitCaption { get { return ResourceManager.GetString("DeliverGridSplitCaption", Culture); } }

        internal static string DeliverReleaseNoteErrorMessage { get { return ResourceManager.GetString("DeliverReleaseNoteErrorMessage", Culture); } }

        internal static string Deliverable { get { return ResourceManager.GetString("Deliverable", Culture); } }

        internal static string DeliveredByCaption { get { return ResourceManager.GetString("DeliveredByCaption", Culture); } }

        internal static string DeliveredCaption { get { return ResourceManager.GetString("DeliveredCaption", Culture); } }

        internal static string DeliveredOnCaption { get { return ResourceManager.GetString("DeliveredOnCaption", Culture); } }

        internal static string DeliveredOnDateIsMandatoryMessage { get { return ResourceManager.GetString("DeliveredOnDateIsMandatoryMessage", Culture); } }

        internal static string DeliveredReleaseNoteGridBuilderDescriptionColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteGridBuilderDescriptionColumnCaption", Culture); } }

        internal static string DeliveredReleaseNoteGridBuilderGwtColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteGridBuilderGwtColumnCaption", Culture); } }

        internal static string DeliveredReleaseNoteGridBuilderHouseColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteGridBuilderHouseColumnCaption", Culture); } }

        internal static string DeliveredReleaseNoteGridBuilderLocationsTab { get { return ResourceManager.GetString("DeliveredReleaseNoteGridBuilderLocationsTab", Culture); } }

        internal static string DeliveredReleaseNoteGridBuilderMasterColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteGridBuilderMasterColumnCaption", Culture); } }

        internal static string DeliveredReleaseNoteGridBuilderNpdColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteGridBuilderNpdColumnCaption", Culture); } }

        internal static string DeliveredReleaseNoteGridBuilderNprColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteGridBuilderNprColumnCaption", Culture); } }

        internal static string DeliveredReleaseNoteGridBuilderNpxColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteGridBuilderNpxColumnCaption", Culture); } }

        internal static string DeliveredReleaseNoteGridBuilderReleaseNoteColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteGridBuilderReleaseNoteColumnCaption", Culture); } }

        internal static string DeliveredReleaseNoteGridBuilderShedColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteGridBuilderShedColumnCaption", Culture); } }

        internal static string DeliveredReleaseNoteGridBuilderSplitColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteGridBuilderSplitColumnCaption", Culture); } }

        internal static string DeliveredReleaseNoteLocationGridBuilderNoPColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteLocationGridBuilderNoPColumnCaption", Culture); } }

        internal static string DeliveredReleaseNoteLocationGridBuilderWarehouseLocationColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteLocationGridBuilderWarehouseLocationColumnCaption", Culture); } }

        internal static string DeliveredReleaseNoteLocationGridBuilderWarehouseLocationReferenceColumnCaption { get { return ResourceManager.GetString("DeliveredReleaseNoteLocationGridBuilderWarehouseLocationReferenceColumnCaption", Culture); } }

        internal static string DeliveryExclusionErrorMessage { get { return ResourceManager.GetString("DeliveryExclusionErrorMessage", Culture); } }

        internal static string DeliveryExclusionErrorText { get { return ResourceManager.GetString("DeliveryExclusionErrorText", Culture); } }

        internal static string DeliverySummaryPresenterNoRecordsMessage { get { return ResourceManager.GetString("DeliverySummaryPresenterNoRecordsMessage", Culture); } }

        /// <summary>
        /// Caption for the only editable field in the inter-shed removal view: the three-character
        /// box whose text is written to NewShed.
        /// </summary>
        internal static string DestinationCaption { get { return ResourceManager.GetString("DestinationCaption", Culture); } }

        internal static string DestroyReleaseNoteMessage { get { return ResourceManager.GetString("DestroyReleaseNoteMessage", Culture); } }

        internal static string DocumentsFetchFailureActivityName { get { return ResourceManager.GetString("DocumentsFetchFailureActivityName", Culture); } }

        internal static string DocumentsNodeDisplayName { get { return ResourceManager.GetString("DocumentsNodeDisplayName", Culture); } }

        /// <summary>
        /// Keys in this group contain underscores and are looked up with them. Each property name
        /// equals its key string, but only the string counts at run time. Renaming the property
        /// alone changes nothing for lookup, while a key renamed without its .resx entry reads
        /// null.
        /// </summary>
        internal static string DuplicateAwbPrefix_InvalidPrefix { get { return ResourceManager.GetString("DuplicateAwbPrefix_InvalidPrefix", Culture); } }

        internal static string DuplicateAwbPrefix_InvalidPrefix_Text { get { return ResourceManager.GetString("DuplicateAwbPrefix_InvalidPrefix_Text", Culture); } }

        internal static string DuplicateAwbPrefix_PrefixMissing { get { return ResourceManager.GetString("DuplicateAwbPrefix_PrefixMissing", Culture); } }

        internal static string DuplicateAwbPrefix_PrefixMissing_Text { get { return ResourceManager.GetString("DuplicateAwbPrefix_PrefixMissing_Text", Culture); } }

        internal static string DuplicateAwbPrefix_Thisrecordalreadyexis_Text { get { return ResourceManager.GetString("DuplicateAwbPrefix_Thisrecordalreadyexis_Text", Culture); } }

        internal static string DuplicateAwbPrefix_Thisrecordalreadyexis_UpdateButton { get { return ResourceManager.GetString("DuplicateAwbPrefix_Thisrecordalreadyexis_UpdateButton", Culture); } }

        /// <summary>
        /// This key reads Thisrecordalreadyexiss while its neighbours read Thisrecordalreadyexis
        /// and Thisrecordalreadyexists. Each string must match its own .resx entry exactly.
        /// </summary>
        internal static string DuplicateAwbPrefix_Thisrecordalreadyexiss_CancelButton { get { return ResourceManager.GetString("DuplicateAwbPrefix_Thisrecordalreadyexiss_CancelButton", Culture); } }

        internal static string DuplicateAwbPrefix_Thisrecordalreadyexists { get { return ResourceManager.GetString("DuplicateAwbPrefix_Thisrecordalreadyexists", Culture); } }

        internal static string DuplicateAwbPrefix_Title { get { return ResourceManager.GetString("DuplicateAwbPrefix_Title", Culture); } }

        internal static string DuplicateMultipleConsignmentsMessage { get { return ResourceManager.GetString("DuplicateMultipleConsignmentsMessage", Culture); } }

        internal static string Erts { get { return ResourceManager.GetString("Erts", Culture); } }

        internal static string ErtsBasicRecordCanNotBeDeletedDueToItBeingSplitMessage { get { return ResourceManager.GetString("ErtsBasicRecordCanNotBeDeletedDueToItBeingSplitMessage", Culture); } }

        internal static string ErtsCarrierLookupDescription { get { return ResourceManager.GetString("ErtsCarrierLookupDescription", Culture); } }

        internal static string ErtsCarrierLookupTitle { get { return ResourceManager.GetString("ErtsCarrierLookupTitle", Culture); } }

        internal static string ErtsConsignmentCaption { get { return ResourceManager.GetString("ErtsConsignmentCaption", Culture); } }

        internal static string ErtsConsignmentChangedEcConsignmentFooter { get { return ResourceManager.GetString("ErtsConsignmentChangedEcConsignmentFooter", Culture); } }

        internal static string ErtsConsignmentChangedEcConsignmentMessage { get { return ResourceManager.GetString("ErtsConsignmentChangedEcConsignmentMessage", Culture); } }

        internal static string ErtsConsignmentChangedSdcCodeFooter { get { return ResourceManager.GetString("ErtsConsignmentChangedSdcCodeFooter", Culture); } }

        internal static string ErtsConsignmentChangedSdcCodeMessage { get { return ResourceManager.GetString("ErtsConsignmentChangedSdcCodeMessage", Culture); } }

        internal static string ErtsConsignmentEditorConvertConsignmentToFreightOnlyCaption { get { return ResourceManager.GetString("ErtsConsignmentEditorConvertConsignmentToFreightOnlyCaption", Culture); } }

        internal static string ErtsConsignmentEditorConvertConsignmentToFreightOnlyFooter { get { return ResourceManager.GetString("ErtsConsignmentEditorConvertConsignmentToFreightOnlyFooter", Culture); } }

        internal static string ErtsConsignmentEditorConvertConsignmentToFreightOnlyMessage { get { return ResourceManager.GetString("ErtsConsignmentEditorConvertConsignmentToFreightOnlyMessage", Culture); } }

        internal static string ErtsConsignmentEditorConvertConsignmentToFreightOnlyText { get { return ResourceManager.GetString("ErtsConsignmentEditorConvertConsignmentToFreightOnlyText", Culture); } }

        internal static string ErtsDestinationLookupDescription { get { return ResourceManager.GetString("ErtsDestinationLookupDescription", Culture); } }

        internal static string ErtsDestinationLookupTitle { get { return ResourceManager.GetString("ErtsDestinationLookupTitle", Culture); } }

        internal static string ErtsGoodsOnHandPagePresenterFetchErrorMessage { get { return ResourceManager.GetString("ErtsGoodsOnHandPagePresenterFetchErrorMessage", Culture); } }

        internal static string ErtsGoodsOnHandPagePresenterNewReleaseNoteMessageCaption { get { return ResourceManager.GetString("ErtsGoodsOnHandPagePresenterNewReleaseNoteMessageCaption", Culture); } }

        internal static string ErtsInventoryConsignmentDescription { get { return ResourceManager.GetString("ErtsInventoryConsignmentDescription", Culture); } }

        internal static string ErtsInventorySplitDeletion { get { return ResourceManager.GetString("ErtsInventorySplitDeletion", Culture); } }

        internal static string ErtsInventoryStatusCaption { get { return ResourceManager.GetString("ErtsInventoryStatusCaption", Culture); } }

        internal static string ErtsMainListDeliverConsignmentsDescription { get { return ResourceManager.GetString("ErtsMainListDeliverConsignmentsDescription", Culture); } }

        internal static string ErtsMainListNewErtsConsignmentMenuItemCaption { get { return ResourceManager.GetString("ErtsMainListNewErtsConsignmentMenuItemCaption", Culture); } }

        internal static string ErtsMainListNewErtsConsignmentMenuItemDescription { get { return ResourceManager.GetString("ErtsMainListNewErtsConsignmentMenuItemDescription", Culture); } }

        internal static string ErtsMainListNewErtsPreArrivalMenuItemCaption { get { return ResourceManager.GetString("ErtsMainListNewErtsPreArrivalMenuItemCaption", Culture); } }

        internal static string ErtsMainListNewErtsPreArrivalMenuItemDescription { get { return ResourceManager.GetString("ErtsMainListNewErtsPreArrivalMenuItemDescription", Culture); } }

        /// <summary>
        /// Spelled CanNotbe with a lower-case b. Because matching is case-sensitive, an entry named
        /// with CanNotBe would not be found. The Text key below has the same spelling.
        /// </summary>
        internal static string ErtsMasterRecordCanNotbeDeletedDueToHouseBeingSplitMessage { get { return ResourceManager.GetString("ErtsMasterRecordCanNotbeDeletedDueToHouseBeingSplitMessage", Culture); } }

        internal static string ErtsMasterRecordCanNotbeDeletedDueToHouseBeingSplitText { get { return ResourceManager.GetString("ErtsMasterRecordCanNotbeDeletedDueToHouseBeingSplitText", Culture); } }

        internal static string ErtsNavigationBarCaption { get { return ResourceManager.GetString("ErtsNavigationBarCaption", Culture); } }

        internal static string ErtsNominatedAgentLookupDescription { get { return ResourceManager.GetString("ErtsNominatedAgentLookupDescription", Culture); } }

        internal static string ErtsNominatedAgentLookupTitle { get { return ResourceManager.GetString("ErtsNominatedAgentLookupTitle", Culture); } }

        internal static string ErtsOriginLookupDescription { get { return ResourceManager.GetString("ErtsOriginLookupDescription", Culture); } }

        internal static string ErtsOriginLookupTitle { get { return ResourceManager.GetString("ErtsOriginLookupTitle", Culture); } }

        internal static string ErtsReceiveGoodsCaption { get { return ResourceManager.GetString("ErtsReceiveGoodsCaption", Culture); } }

        /// <summary>
        /// The key is ErtsRecordAmbigiuosMatch as written. The .resx entry must use the same
        /// letters.
        /// </summary>
        internal static string ErtsRecordAmbigiuosMatch { get { return ResourceManager.GetString("ErtsRecordAmbigiuosMatch", Culture); } }

        internal static string ErtsRecordCanNotBeDeletedDueToCustomsStatusMessage { get { return ResourceManager.GetString("ErtsRecordCanNotBeDeletedDueToCustomsStatusMessage", Culture); } }

        internal static string ErtsRecordCanNotBeDeletedDueToCustomsStatusOfSubordinateText { get { return ResourceManager.GetString("ErtsRecordCanNotBeDeletedDueToCustomsStatusOfSubordinateText", Culture); } }

        internal static string ErtsRecordCanNotBeDeletedDueToCustomsStatusText { get { return ResourceManager.GetString("ErtsRecordCanNotBeDeletedDueToCustomsStatusText", Culture); } }

        internal static string ErtsRecordCanNotBeDeletedDueToItBeingSplitText { get { return ResourceManager.GetString("ErtsRecordCanNotBeDeletedDueToItBeingSplitText", Culture); } }

        internal static string ErtsReleaseNoteCanNotDeleteDeliveredReleaseNoteMessage { get { return ResourceManager.GetString("ErtsReleaseNoteCanNotDeleteDeliveredReleaseNoteMessage", Culture); } }

        internal static string ErtsReleaseNoteCaption { get { return ResourceManager.GetString("ErtsReleaseNoteCaption", Culture); } }

        internal static string ErtsReleaseNoteDestroyAllReleaseNotesPromptInfo { get { return ResourceManager.GetString("ErtsReleaseNoteDestroyAllReleaseNotesPromptInfo", Culture); } }

        internal static string ErtsReleaseNoteDestroyAllReleaseNotesPromptMessage { get { return ResourceManager.GetString("ErtsReleaseNoteDestroyAllReleaseNotesPromptMessage", Culture); } }

        internal static string ErtsSendFailedCaption { get { return ResourceManager.GetString("ErtsSendFailedCaption", Culture); } }

        internal static string ErtsSendFailedMessage { get { return ResourceManager.GetString("ErtsSendFailedMessage", Culture); } }

        internal static string ErtsSendFailedText { get { return ResourceManager.GetString("ErtsSendFailedText", Culture); } }

        internal static string ErtsSplitHouseRecordCanNotBeDeletedMessage { get { return ResourceManager.GetString("ErtsSplitHouseRecordCanNotBeDeletedMessage", Culture); } }

        internal static string ErtsSplitHouseRecordCanNotBeDeletedText { get { return ResourceManager.GetString("ErtsSplitHouseRecordCanNotBeDeletedText", Culture); } }

        /// <summary>
        /// Returned exactly as stored, with no formatting applied here. Any placeholders are filled
        /// by the caller, so a translation must keep the same ones.
        /// </summary>
        internal static string ErtsSummaryCustomsStatusFormat { get { return ResourceManager.GetString("ErtsSummaryCustomsStatusFormat", Culture); } }

        internal static string ExistingConsignmentInShedExplanation { get { return ResourceManager.GetString("ExistingConsignmentInShedExplanation", Culture); } }

        internal static string ExternalReference { get { return ResourceManager.GetString("ExternalReference", Culture); } }

        internal static string FailureActivityName { get { return ResourceManager.GetString("FailureActivityName", Culture); } }

        /// <summary>
        /// Like the other Format key, it comes back unformatted and the caller supplies the
        /// arguments.
        /// </summary>
        internal static string FinalisationConfirmationViewCaptionFormat { get { return ResourceManager.GetString("FinalisationConfirmationViewCaptionFormat", Culture); } }

        internal static Bitmap Finalise { get { return (Bitmap)ResourceManager.GetObject("Finalise", Culture); } }

        internal static string FindByDescriptionOrAirWaybillReference { get { return ResourceManager.GetString("FindByDescriptionOrAirWaybillReference", Culture); } }

        internal static string FindQuanebexInventoryCaption { get { return ResourceManager.GetString("FindQuanebexInventoryCaption", Culture); } }

        internal static string FindQuanebexInventoryRecordsReturnedCaption { get { return ResourceManager.GetString("FindQuanebexInventoryRecordsReturnedCaption", Culture); } }

        internal static string FindQuanebexInventoryStopCaption { get { return ResourceManager.GetString("FindQuanebexInventoryStopCaption", Culture); } }

        internal static string FindQuanebexInventoryTitle { get { return ResourceManager.GetString("FindQuanebexInventoryTitle", Culture); } }

        internal static string FlightDetailsCaption { get { return ResourceManager.GetString("FlightDetailsCaption", Culture); } }

        internal static string FreightOnlyConsignmentFormCaption { get { return ResourceManager.GetString("FreightOnlyConsignmentFormCaption", Culture); } }

        internal static string FreightOnlyPiecesReceivedErrorMessage { get { return ResourceManager.GetString("FreightOnlyPiecesReceivedErrorMessage", Culture); } }

        internal static string FsnMessageSentCaption { get { return ResourceManager.GetString("FsnMessageSentCaption", Culture); } }

        internal static string GoodsDescriptionCaption { get { return ResourceManager.GetString("GoodsDescriptionCaption", Culture); } }

        internal static string GoodsInCaption { get { return ResourceManager.GetString("GoodsInCaption", Culture); } }

        /// <summary>
        /// Key kept as GoodsInMulitpleLocationsText, matched letter for letter against the .resx.
        /// </summary>
        internal static string GoodsInMulitpleLocationsText { get { return ResourceManager.GetString("GoodsInMulitpleLocationsText", Culture); } }

        internal static string GoodsOnHandCaption { get { return ResourceManager.GetString("GoodsOnHandCaption", Culture); } }

        internal static string GoodsOnHandPresenterNoRecordsMessage { get { return ResourceManager.GetString("GoodsOnHandPresenterNoRecordsMessage", Culture); } }

        internal static string GoodsOutCaption { get { return ResourceManager.GetString("GoodsOutCaption", Culture); } }

        internal static string GrossWeightCaption { get { return ResourceManager.GetString("GrossWeightCaption", Culture); } }

        internal static string HouseErtsConsignmentFormCaption { get { return ResourceManager.GetString("HouseErtsConsignmentFormCaption", Culture); } }

        internal static string HouseNpxMismatchMessage { get { return ResourceManager.GetString("HouseNpxMismatchMessage", Culture); } }

        internal static string HouseNpxMismatchText { get { return ResourceManager.GetString("HouseNpxMismatchText", Culture); } }

        internal static string HousePiecesReceivedErrorMessage { get { return ResourceManager.GetString("HousePiecesReceivedErrorMessage", Culture); } }

        internal static string HouseWarehouseLocationErrorMessage { get { return ResourceManager.GetString("HouseWarehouseLocationErrorMessage", Culture); } }

        internal static string HouseWarehouseLocationIsInactiveErrorMessage { get { return ResourceManager.GetString("HouseWarehouseLocationIsInactiveErrorMessage", Culture); } }

        internal static string HouseWarehouseLocationNotValidForShedErrorMessage { get { return ResourceManager.GetString("HouseWarehouseLocationNotValidForShedErrorMessage", Culture); } }

        /// <summary>
        /// Text of the button that the inter-shed removal view binds to the presenter's
        /// SendCommand. It is added after the shed lookup button.
        /// </summary>
        internal static string InterShedRemoval { get { return ResourceManager.GetString("InterShedRemoval", Culture); } }

        /// <summary>
        /// Text given to the inter-shed removal view itself as it is built, before any field is
        /// added.
        /// </summary>
        internal static string InterShedRemovalCaption { get { return ResourceManager.GetString("InterShedRemovalCaption", Culture); } }

        internal static string InterShedRemovalShedNotRecognisedMessage { get { return ResourceManager.GetString("InterShedRemovalShedNotRecognisedMessage", Culture); } }

        internal static string IntershedTransferWithoutFlightDateDetailQuestion { get { return ResourceManager.GetString("IntershedTransferWithoutFlightDateDetailQuestion", Culture); } }

        internal static string IntershedTransferWithoutFlightDateQuestion { get { return ResourceManager.GetString("IntershedTransferWithoutFlightDateQuestion", Culture); } }

        internal static string IntershedTransferWithoutFlightDateTitle { get { return ResourceManager.GetString("IntershedTransferWithoutFlightDateTitle", Culture); } }

        internal static string JobCostingNotAuthorisedCaption { get { return ResourceManager.GetString("JobCostingNotAuthorisedCaption", Culture); } }

        internal static string JobCostingNotAuthorisedMessage { get { return ResourceManager.GetString("JobCostingNotAuthorisedMessage", Culture); } }

        internal static string JobCostingNotLicensedExplanation { get { return ResourceManager.GetString("JobCostingNotLicensedExplanation", Culture); } }

        internal static string LastPartReleaseDescription { get { return ResourceManager.GetString("LastPartReleaseDescription", Culture); } }

        internal static string LookupGridBuilderDescriptionColumnCaption { get { return ResourceManager.GetString("LookupGridBuilderDescriptionColumnCaption", Culture); } }

        internal static string LookupGridBuilderLocationCodeColumnCaption { get { return ResourceManager.GetString("LookupGridBuilderLocationCodeColumnCaption", Culture); } }

        internal static string LookupShipmentDescriptionCodeTitle { get { return ResourceManager.GetString("LookupShipmentDescriptionCodeTitle", Culture); } }

        /// <summary>
        /// The key reads Descripton, unlike the Description in the title key above. Each must match
        /// its own entry.
        /// </summary>
        internal static string LookupShipmentDescriptonCodeDescription { get { return ResourceManager.GetString("LookupShipmentDescriptonCodeDescription", Culture); } }

        internal static Bitmap LorryDeleteImage { get { return (Bitmap)ResourceManager.GetObject("LorryDeleteImage", Culture); } }

        internal static Bitmap LorryGoImage { get { return (Bitmap)ResourceManager.GetObject("LorryGoImage", Culture); } }

        internal static Bitmap LorryImage { get { return (Bitmap)ResourceManager.GetObject("LorryImage", Culture); } }

        internal static string MainViewCaption { get { return ResourceManager.GetString("MainViewCaption", Culture); } }

        internal static string MasterAndOrHouseDetailsMandatory { get { return ResourceManager.GetString("MasterAndOrHouseDetailsMandatory", Culture); } }

        internal static string MasterErtsConsignmentFormCaption { get { return ResourceManager.GetString("MasterErtsConsignmentFormCaption", Culture); } }

        internal static string MaximumNumberOfSplitsReachedDetail { get { return ResourceManager.GetString("MaximumNumberOfSplitsReachedDetail", Culture); } }

        internal static string MaximumNumberOfSplitsReachedMessage { get { return ResourceManager.GetString("MaximumNumberOfSplitsReachedMessage", Culture); } }

        internal static string MissingMandatoryReleaseNoteSearchMessage { get { return ResourceManager.GetString("MissingMandatoryReleaseNoteSearchMessage", Culture); } }

        internal static string ModifiedOnColumnCaption { get { return ResourceManager.GetString("ModifiedOnColumnCaption", Culture); } }

        internal static string MultiConsignmentUndeliverableErrorMessage { get { return ResourceManager.GetString("MultiConsignmentUndeliverableErrorMessage", Culture); } }

        internal static string MultiConsignmentUndeliverableErrorText { get { return ResourceManager.GetString("MultiConsignmentUndeliverableErrorText", Culture); } }

        internal static string MultiSelectArrivePrearrivalMessage { get { return ResourceManager.GetString("MultiSelectArrivePrearrivalMessage", Culture); } }

        internal static string MultipleReleaseNoteCreationMessage { get { return ResourceManager.GetString("MultipleReleaseNoteCreationMessage", Culture); } }

        internal static string MultipleReleaseNotePrintRequestMessage { get { return ResourceManager.GetString("MultipleReleaseNotePrintRequestMessage", Culture); } }

        internal static string MultipleSelectionIntershedRemovalErrorMessage { get { return ResourceManager.GetString("MultipleSelectionIntershedRemovalErrorMessage", Culture); } }

        internal static string MultipleWarehouseLocationReferencesCaption { get { return ResourceManager.GetString("MultipleWarehouseLocationReferencesCaption", Culture); } }

        internal static string New { get { return ResourceManager.GetString("New", Culture); } }

        internal static string NewHouseCaption { get { return ResourceManager.GetString("NewHouseCaption", Culture); } }

        internal static string NewHouseMessage { get { return ResourceManager.GetString("NewHouseMessage", Culture); } }

        internal static string NewHouseText { get { return ResourceManager.GetString("NewHouseText", Culture); } }

        internal static Bitmap NewIcon { get { return (Bitmap)ResourceManager.GetObject("NewIcon", Culture); } }

        internal static string NewReleaseNote { get { return ResourceManager.GetString("NewReleaseNote", Culture); } }

        internal static string NewSplitCaption { get { return ResourceManager.GetString("NewSplitCaption", Culture); } }

        internal static string NewSplitMessage { get { return ResourceManager.GetString("NewSplitMessage", Culture); } }

        internal static string NewSplitText { get { return ResourceManager.GetString("NewSplitText", Culture); } }

        internal static string NoDeliverableReleaseNotesMessage { get { return ResourceManager.GetString("NoDeliverableReleaseNotesMessage", Culture); } }

        internal static string NoHousesSelectedToReceiveErrorMessage { get { return ResourceManager.GetString("NoHousesSelectedToReceiveErrorMessage", Culture); } }

        internal static string NoMatchingReleaseNoteForConsignmentMessage { get { return ResourceManager.GetString("NoMatchingReleaseNoteForConsignmentMessage", Culture); } }

        internal static string NoMatchingReleaseNoteMessage { get { return ResourceManager.GetString("NoMatchingReleaseNoteMessage", Culture); } }

        internal static string NoRecordToDeleteSelected { get { return ResourceManager.GetString("NoRecordToDeleteSelected", Culture); } }

        internal static string NoRecordsHaveBeenSelectedForReceipt { get { return ResourceManager.GetString("NoRecordsHaveBeenSelectedForReceipt", Culture); } }

        internal static string NoReleaseNoteSelectedPrompt { get { return ResourceManager.GetString("NoReleaseNoteSelectedPrompt", Culture); } }

        internal static string NoReleaseNotesToDeliverMessage { get { return ResourceManager.GetString("NoReleaseNotesToDeliverMessage", Culture); } }

        internal static string NotASplitMessage { get { return ResourceManager.GetString("NotASplitMessage", Culture); } }

        internal static string NprExceedsNpxFooter { get { return ResourceManager.GetString("NprExceedsNpxFooter", Culture); } }

        internal static string NprExceedsNpxMessage { get { return ResourceManager.GetString("NprExceedsNpxMessage", Culture); } }

        internal static string NprExceedsNpxText { get { return ResourceManager.GetString("NprExceedsNpxText", Culture); } }

        internal static string NumberOfPiecesIsMandatoryMessage { get { return ResourceManager.GetString("NumberOfPiecesIsMandatoryMessage", Culture); } }

        internal static string OkCaption { get { return ResourceManager.GetString("OkCaption", Culture); } }

        internal static string Open { get { return ResourceManager.GetString("Open", Culture); } }

        internal static string OpenConsignmentCaption { get { return ResourceManager.GetString("OpenConsignmentCaption", Culture); } }

        internal static string OpenConsolidation { get { return ResourceManager.GetString("OpenConsolidation", Culture); } }

        internal static Bitmap OpenImage { get { return (Bitmap)ResourceManager.GetObject("OpenImage", Culture); } }

        internal static string OpenMultipleConsignmentsMessage { get { return ResourceManager.GetString("OpenMultipleConsignmentsMessage", Culture); } }

        internal static string OpenMultipleConsignmentsText { get { return ResourceManager.GetString("OpenMultipleConsignmentsText", Culture); } }

        /// <summary>
        /// Key spelled UnSavedConsignement, like the Message key below; both are matched exactly.
        /// </summary>
        internal static string OpenUnSavedConsignementDetail { get { return ResourceManager.GetString("OpenUnSavedConsignementDetail", Culture); } }

        internal static string OpenUnSavedConsignementMessage { get { return ResourceManager.GetString("OpenUnSavedConsignementMessage", Culture); } }

        internal static string OriginAirportInGbWarningMessage { get { return ResourceManager.GetString("OriginAirportInGbWarningMessage", Culture); } }

        internal static string OriginAirportWarningTitle { get { return ResourceManager.GetString("OriginAirportWarningTitle", Culture); } }

        internal static string OriginCaption { get { return ResourceManager.GetString("OriginCaption", Culture); } }

        internal static string PackageAndMarksCaption { get { return ResourceManager.GetString("PackageAndMarksCaption", Culture); } }

        internal static string PartReleaseDescription { get { return ResourceManager.GetString("PartReleaseDescription", Culture); } }

        internal static string PiecesAvailableCaption { get { return ResourceManager.GetString("PiecesAvailableCaption", Culture); } }

        internal static string PiecesCaption { get { return ResourceManager.GetString("PiecesCaption", Culture); } }

        internal static string PiecesDelivered { get { return ResourceManager.GetString("PiecesDelivered", Culture); } }

        internal static string PiecesDeliveredCaption { get { return ResourceManager.GetString("PiecesDeliveredCaption", Culture); } }

        /// <summary>
        /// Caption for the label bound to Npx in the inter-shed removal view.
        /// </summary>
        internal static string PiecesExpectedCaption { get { return ResourceManager.GetString("PiecesExpectedCaption", Culture); } }

        internal static string PiecesReceivedCaption { get { return ResourceManager.GetString("PiecesReceivedCaption", Culture); } }

        internal static string PiecesReceivedMismatchCaption { get { return ResourceManager.GetString("PiecesReceivedMismatchCaption", Culture); } }

        internal static string PiecesRemainingToBeReceivedCaption { get { return ResourceManager.GetString("PiecesRemainingToBeReceivedCaption", Culture); } }

        internal static string PiecesToReceiveCaption { get { return ResourceManager.GetString("PiecesToReceiveCaption", Culture); } }

        internal static string PleaseSelectABadgeCode { get { return ResourceManager.GetString("PleaseSelectABadgeCode", Culture); } }

        internal static string PreArrivalConsignmentComment { get { return ResourceManager.GetString("PreArrivalConsignmentComment", Culture); } }

        internal static string PrearrivalCaption { get { return ResourceManager.GetString("PrearrivalCaption", Culture); } }

        internal static string PrearrivalConsignmentEditorArrivePrearrivalPrompt { get { return ResourceManager.GetString("PrearrivalConsignmentEditorArrivePrearrivalPrompt", Culture); } }

        internal static string PrearrivalReceiptErrorMessage { get { return ResourceManager.GetString("PrearrivalReceiptErrorMessage", Culture); } }

        internal static string PrearrivalReceiptErrorText { get { return ResourceManager.GetString("PrearrivalReceiptErrorText", Culture); } }

        internal static Bitmap PrintImage { get { return (Bitmap)ResourceManager.GetObject("PrintImage", Culture); } }

        internal static Bitmap PrintPreviewImage { get { return (Bitmap)ResourceManager.GetObject("PrintPreviewImage", Culture); } }

        internal static string PrintReleaseNoteCaption { get { return ResourceManager.GetString("PrintReleaseNoteCaption", Culture); } }

        internal static string PrintedCaption { get { return ResourceManager.GetString("PrintedCaption", Culture); } }

        internal static string QuanebexCommunityHandlingCodes { get { return ResourceManager.GetString("QuanebexCommunityHandlingCodes", Culture); } }

        internal static string QuanebexConsignmentInventoriesAssociatedWithJobCostingInstruction { get { return ResourceManager.GetString("QuanebexConsignmentInventoriesAssociatedWithJobCostingInstruction", Culture); } }

        internal static string QuanebexConsignmentInventoriesAssociatedWithJobCostingMessage { get { return ResourceManager.GetString("QuanebexConsignmentInventoriesAssociatedWithJobCostingMessage", Culture); } }

        internal static string QuanebexTemporaryStorageEndDateCaption { get { return ResourceManager.GetString("QuanebexTemporaryStorageEndDateCaption", Culture); } }

        internal static string ReceiptReference { get { return ResourceManager.GetString("ReceiptReference", Culture); } }

        internal static string ReceiptSummaryPresenterChangesDetectedCaption { get { return ResourceManager.GetString("ReceiptSummaryPresenterChangesDetectedCaption", Culture); } }

        internal static string ReceiptSummaryPresenterChangesDetectedDetail { get { return ResourceManager.GetString("ReceiptSummaryPresenterChangesDetectedDetail", Culture); } }

        internal static string ReceiptSummaryPresenterChangesDetectedInstruction { get { return ResourceManager.GetString("ReceiptSummaryPresenterChangesDetectedInstruction", Culture); } }

        internal static string ReceiptSummaryPresenterNoRecordsMessage { get { return ResourceManager.GetString("ReceiptSummaryPresenterNoRecordsMessage", Culture); } }

        internal static string ReceiveAllNoRecordsSelectedForReceipt { get { return ResourceManager.GetString("ReceiveAllNoRecordsSelectedForReceipt", Culture); } }

        internal static string ReceiveConsignmentMenuCaption { get { return ResourceManager.GetString("ReceiveConsignmentMenuCaption", Culture); } }

        internal static string ReceiveConsolidationAddMoreCaption { get { return ResourceManager.GetString("ReceiveConsolidationAddMoreCaption", Culture); } }

        internal static string ReceiveConsolidationPresenterOverReceivePiecesDetailedQuestion { get { return ResourceManager.GetString("ReceiveConsolidationPresenterOverReceivePiecesDetailedQuestion", Culture); } }

        internal static string ReceiveConsolidationPresenterOverReceivePiecesQuestion { get { return ResourceManager.GetString("ReceiveConsolidationPresenterOverReceivePiecesQuestion", Culture); } }

        internal static string ReceiveContextMenuCaption { get { return ResourceManager.GetString("ReceiveContextMenuCaption", Culture); } }

        internal static string ReceiveGoodsAgainstMultipleConsignmentsErrorMessage { get { return ResourceManager.GetString("ReceiveGoodsAgainstMultipleConsignmentsErrorMessage", Culture); } }

        internal static string ReceiveGoodsAgainstMultipleConsignmentsErrorText { get { return ResourceManager.GetString("ReceiveGoodsAgainstMultipleConsignmentsErrorText", Culture); } }

        internal static string ReceiveGoodsForNonConsolidationDescription { get { return ResourceManager.GetString("ReceiveGoodsForNonConsolidationDescription", Culture); } }

        internal static string ReceiveGoodsValidationFailureMessageHeaderPrompt { get { return ResourceManager.GetString("ReceiveGoodsValidationFailureMessageHeaderPrompt", Culture); } }

        internal static string ReceiveToCannotReceiveSuperiorRecordMessage { get { return ResourceManager.GetString("ReceiveToCannotReceiveSuperiorRecordMessage", Culture); } }

        internal static string ReceiveToCannotReceiveSuperiorRecordText { get { return ResourceManager.GetString("ReceiveToCannotReceiveSuperiorRecordText", Culture); } }

        internal static string ReceiveToOnlyPossibleToReceiveOneConsignmentMessage { get { return ResourceManager.GetString("ReceiveToOnlyPossibleToReceiveOneConsignmentMessage", Culture); } }

        internal static string ReceiveToStatusPreventsReceiptMessage { get { return ResourceManager.GetString("ReceiveToStatusPreventsReceiptMessage", Culture); } }

        internal static string ReceiveToViewCaption { get { return ResourceManager.GetString("ReceiveToViewCaption", Culture); } }

        internal static string Received { get { return ResourceManager.GetString("Received", Culture); } }

        internal static string ReceivedBy { get { return ResourceManager.GetString("ReceivedBy", Culture); } }

        internal static string ReceivedOn { get { return ResourceManager.GetString("ReceivedOn", Culture); } }

        /// <summary>
        /// The key begins Recieve while most keys here begin Receive. Lookup does not correct this,
        /// so the .resx name must match.
        /// </summary>
        internal static string RecieveAllLocationIsMandatoryMessage { get { return ResourceManager.GetString("RecieveAllLocationIsMandatoryMessage", Culture); } }

        internal static string ReferenceCaption { get { return ResourceManager.GetString("ReferenceCaption", Culture); } }

        internal static string ReleaseDescription { get { return ResourceManager.GetString("ReleaseDescription", Culture); } }

        internal static string ReleaseNoteAlreadyDeliveredMessage { get { return ResourceManager.GetString("ReleaseNoteAlreadyDeliveredMessage", Culture); } }

        internal static string ReleaseNoteAlreadyDeliveredText { get { return ResourceManager.GetString("ReleaseNoteAlreadyDeliveredText", Culture); } }

        internal static string ReleaseNoteCaption { get { return ResourceManager.GetString("ReleaseNoteCaption", Culture); } }

        internal static string ReleaseNoteCommentsCaption { get { return ResourceManager.GetString("ReleaseNoteCommentsCaption", Culture); } }

        internal static string ReleaseNoteDescriptionLastPartRelease { get { return ResourceManager.GetString("ReleaseNoteDescriptionLastPartRelease", Culture); } }

        internal static string ReleaseNoteDescriptionPartRelease { get { return ResourceManager.GetString("ReleaseNoteDescriptionPartRelease", Culture); } }

        internal static string ReleaseNoteHasAlreadyBeenDeliveredMessage { get { return ResourceManager.GetString("ReleaseNoteHasAlreadyBeenDeliveredMessage", Culture); } }

        internal static string ReleaseNotePrintRequestMessage { get { return ResourceManager.GetString("ReleaseNotePrintRequestMessage", Culture); } }

        internal static string ReleaseNoteSummaryPresenterNoRecordsMessage { get { return ResourceManager.GetString("ReleaseNoteSummaryPresenterNoRecordsMessage", Culture); } }

        internal static string ReleaseNoteValidationMoreGoodsThanAvailable { get { return ResourceManager.GetString("ReleaseNoteValidationMoreGoodsThanAvailable", Culture); } }

        internal static string ReleaseNoteValidationNoPiecesSelectedForLocation { get { return ResourceManager.GetString("ReleaseNoteValidationNoPiecesSelectedForLocation", Culture); } }

        internal static string ReleaseNoteValidationNoPiecesSelectedForRelease { get { return ResourceManager.GetString("ReleaseNoteValidationNoPiecesSelectedForRelease", Culture); } }

        internal static string ReleaseNotesCanNotBeDeliveredMessage { get { return ResourceManager.GetString("ReleaseNotesCanNotBeDeliveredMessage", Culture); } }

        internal static string RemoveCaption { get { return ResourceManager.GetString("RemoveCaption", Culture); } }

        internal static string RemoveReleaseNotePrompt { get { return ResourceManager.GetString("RemoveReleaseNotePrompt", Culture); } }

        internal static string ResendFsnCaption { get { return ResourceManager.GetString("ResendFsnCaption", Culture); } }

        /// <summary>
        /// The key itself starts with Resources_. That prefix is part of the name looked up, not a
        /// namespace.
        /// </summary>
        internal static string Resources_ReceiptSummaryPresenterChangesDetectedAmendDetail { get { return ResourceManager.GetString("Resources_ReceiptSummaryPresenterChangesDetectedAmendDetail", Culture); } }

        internal static string RetryButtonText { get { return ResourceManager.GetString("RetryButtonText", Culture); } }

        internal static Bitmap Save { get { return (Bitmap)ResourceManager.GetObject("Save", Culture); } }

        internal static Bitmap SendImage { get { return (Bitmap)ResourceManager.GetObject("SendImage", Culture); } }

        internal static string SendMultipleFsnMessagesCaption { get { return ResourceManager.GetString("SendMultipleFsnMessagesCaption", Culture); } }

        internal static string SendMultipleFsnMessagesMessage { get { return ResourceManager.GetString("SendMultipleFsnMessagesMessage", Culture); } }

        internal static string SendMultipleFsnMessagesText { get { return ResourceManager.GetString("SendMultipleFsnMessagesText", Culture); } }

        /// <summary>
        /// Error text that the inter-shed removal view puts on the shed box when it does not hold
        /// exactly three characters after trimming. When valid, the error is cleared with an empty
        /// string, so this text appears only while the check fails.
        /// </summary>
        internal static string ShedIsMandatory { get { return ResourceManager.GetString("ShedIsMandatory", Culture); } }

        /// <summary>
        /// Text of the button bound to the presenter's LookupShedCommand, the first of the two
        /// buttons the view adds when its presenter is set.
        /// </summary>
        internal static string ShedLookupCaption { get { return ResourceManager.GetString("ShedLookupCaption", Culture); } }

        internal static string ShedLookupDescription { get { return ResourceManager.GetString("ShedLookupDescription", Culture); } }

        internal static string ShipmentDescriptionCodeCaption { get { return ResourceManager.GetString("ShipmentDescriptionCodeCaption", Culture); } }

        internal static string SingleConsignmentUndeliverableErrorMessage { get { return ResourceManager.GetString("SingleConsignmentUndeliverableErrorMessage", Culture); } }

        internal static string SingleConsignmentUndeliverableErrorText { get { return ResourceManager.GetString("SingleConsignmentUndeliverableErrorText", Culture); } }

        internal static string SplitBasicErtsConsignmentFormCaption { get { return ResourceManager.GetString("SplitBasicErtsConsignmentFormCaption", Culture); } }

        internal static string SplitConsignment { get { return ResourceManager.GetString("SplitConsignment", Culture); } }

        internal static string SplitConsignmentMessageCaption { get { return ResourceManager.GetString("SplitConsignmentMessageCaption", Culture); } }

        internal static string SplitConsignmentPromptUserToAllocatePiecesReceivedToSplitsMessage { get { return ResourceManager.GetString("SplitConsignmentPromptUserToAllocatePiecesReceivedToSplitsMessage", Culture); } }

        internal static string SplitConsignmentPromptUserToAllocatePiecesReceivedToSplitsText { get { return ResourceManager.GetString("SplitConsignmentPromptUserToAllocatePiecesReceivedToSplitsText", Culture); } }

        internal static string SplitHouseErtsConsignmentFormCaption { get { return ResourceManager.GetString("SplitHouseErtsConsignmentFormCaption", Culture); } }

        internal static string SplitRecordCanNotBeDeletedDueToStatusOfOtherSplitRecordText { get { return ResourceManager.GetString("SplitRecordCanNotBeDeletedDueToStatusOfOtherSplitRecordText", Culture); } }

        internal static string SplitRecordCanNotBeDeletedMessage { get { return ResourceManager.GetString("SplitRecordCanNotBeDeletedMessage", Culture); } }

        internal static string SplitRecordCanNotBeDeletedText { get { return ResourceManager.GetString("SplitRecordCanNotBeDeletedText", Culture); } }

        internal static string SplitsCaption { get { return ResourceManager.GetString("SplitsCaption", Culture); } }

        /// <summary>
        /// Status1Caption and Status2Caption below are two independent keys; a translation may
        /// supply either without the other.
        /// </summary>
        internal static string Status1Caption { get { return ResourceManager.GetString("Status1Caption", Culture); } }

        internal static string Status2Caption { get { return ResourceManager.GetString("Status2Caption", Culture); } }

        internal static string StatusDescriptionCaption { get { return ResourceManager.GetString("StatusDescriptionCaption", Culture); } }

        internal static Bitmap Stop { get { return (Bitmap)ResourceManager.GetObject("Stop", Culture); } }

        internal static string TransitMrn { get { return ResourceManager.GetString("TransitMrn", Culture); } }

        internal static string UnableToSendMessageText { get { return ResourceManager.GetString("UnableToSendMessageText", Culture); } }

        internal static string UserNotInJobCostingRoleExplanation { get { return ResourceManager.GetString("UserNotInJobCostingRoleExplanation", Culture); } }

        internal static string ValidationError { get { return ResourceManager.GetString("ValidationError", Culture); } }

        internal static string WarehouseLocationCaption { get { return ResourceManager.GetString("WarehouseLocationCaption", Culture); } }

        internal static string WarehouseLocationIsMandatoryMessage { get { return ResourceManager.GetString("WarehouseLocationIsMandatoryMessage", Culture); } }

        internal static string WarehouseLocationIsNotActiveErrorMessage { get { return ResourceManager.GetString("WarehouseLocationIsNotActiveErrorMessage", Culture); } }

        internal static string WarehouseLocationLookupCaption { get { return ResourceManager.GetString("WarehouseLocationLookupCaption", Culture); } }

        internal static string WarehouseLocationLookupDescription { get { return ResourceManager.GetString("WarehouseLocationLookupDescription", Culture); } }

        internal static string WarehouseLocationNotValidForShedErrorMessage { get { return ResourceManager.GetString("WarehouseLocationNotValidForShedErrorMessage", Culture); } }

        internal static string WarehouseLocationReferenceCaption { get { return ResourceManager.GetString("WarehouseLocationReferenceCaption", Culture); } }

        /// <summary>
        /// The key starts with a lower-case letter. Matching is case-sensitive, so an entry named
        /// CollectionNote would not be found and this would read null.
        /// </summary>
        internal static Bitmap collectionNote { get { return (Bitmap)ResourceManager.GetObject("collectionNote", Culture); } }

        /// <summary>
        /// Lower-case key like collectionNote above, under the same exact-match rule.
        /// </summary>
        internal static Bitmap documents { get { return (Bitmap)ResourceManager.GetObject("documents", Culture); } }
    }
}

namespace CYRETIX.Sequoia.Client.Ics.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The strongly typed resources of the module.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        /// <summary>
        /// The cached resource manager.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// The culture used for the lookups.
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Initialises a new instance of the <see cref="Resources" /> class.
        /// </summary>
        internal Resources()
        {
        }

        /// <summary>
        /// Gets the cached resource manager.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("CYRETIX.Sequoia.Client.Ics.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        /// <summary>
        /// Gets or sets the culture used for the lookups.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Gets the Add image.
        /// </summary>
        internal static Bitmap Add
        {
            get { return (Bitmap)ResourceManager.GetObject("Add", resourceCulture); }
        }

        /// <summary>
        /// Gets the AddingTextNotSupportedMessageBoxMainInstruction text.
        /// </summary>
        internal static string AddingTextNotSupportedMessageBoxMainInstruction
        {
            get { return ResourceManager.GetString("AddingTextNotSupportedMessageBoxMainInstruction", resourceCulture); }
        }

        /// <summary>
        /// Gets the AdditionalInformationCodeColumnCaption text.
        /// </summary>
        internal static string AdditionalInformationCodeColumnCaption
        {
            get { return ResourceManager.GetString("AdditionalInformationCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the AdditionalInformationDescriptionColumnCaption text.
        /// </summary>
        internal static string AdditionalInformationDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("AdditionalInformationDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the AdditionalSupplyChainActorsIdentificationNumberColumnCaption text.
        /// </summary>
        internal static string AdditionalSupplyChainActorsIdentificationNumberColumnCaption
        {
            get { return ResourceManager.GetString("AdditionalSupplyChainActorsIdentificationNumberColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the AdditionalSupplyChainActorsRoleColumnCaption text.
        /// </summary>
        internal static string AdditionalSupplyChainActorsRoleColumnCaption
        {
            get { return ResourceManager.GetString("AdditionalSupplyChainActorsRoleColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the AmendmentRequestsAdditionalTextMessageBoxMessageText text.
        /// </summary>
        internal static string AmendmentRequestsAdditionalTextMessageBoxMessageText
        {
            get { return ResourceManager.GetString("AmendmentRequestsAdditionalTextMessageBoxMessageText", resourceCulture); }
        }

        /// <summary>
        /// Gets the AmendmentRequestsGridBuilderAddTextColumnCaption text.
        /// </summary>
        internal static string AmendmentRequestsGridBuilderAddTextColumnCaption
        {
            get { return ResourceManager.GetString("AmendmentRequestsGridBuilderAddTextColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the AmendmentRequestsGridBuilderReferenceColumnCaption text.
        /// </summary>
        internal static string AmendmentRequestsGridBuilderReferenceColumnCaption
        {
            get { return ResourceManager.GetString("AmendmentRequestsGridBuilderReferenceColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the AmendmentRequestsGridBuilderRequestColumnCaption text.
        /// </summary>
        internal static string AmendmentRequestsGridBuilderRequestColumnCaption
        {
            get { return ResourceManager.GetString("AmendmentRequestsGridBuilderRequestColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the AmendmentRequestsGridBuilderResponseColumnCaption text.
        /// </summary>
        internal static string AmendmentRequestsGridBuilderResponseColumnCaption
        {
            get { return ResourceManager.GetString("AmendmentRequestsGridBuilderResponseColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the attach_to_email image.
        /// </summary>
        internal static Bitmap attach_to_email
        {
            get { return (Bitmap)ResourceManager.GetObject("attach_to_email", resourceCulture); }
        }

        /// <summary>
        /// Gets the ClarificationRequestsGridBuilderAddTextColumnCaption text.
        /// </summary>
        internal static string ClarificationRequestsGridBuilderAddTextColumnCaption
        {
            get { return ResourceManager.GetString("ClarificationRequestsGridBuilderAddTextColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the ClarificationRequestsGridBuilderReferenceColumnCaption text.
        /// </summary>
        internal static string ClarificationRequestsGridBuilderReferenceColumnCaption
        {
            get { return ResourceManager.GetString("ClarificationRequestsGridBuilderReferenceColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the ClarificationRequestsGridBuilderRequestColumnCaption text.
        /// </summary>
        internal static string ClarificationRequestsGridBuilderRequestColumnCaption
        {
            get { return ResourceManager.GetString("ClarificationRequestsGridBuilderRequestColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the ClarificationRequestsGridBuilderResponseColumnCaption text.
        /// </summary>
        internal static string ClarificationRequestsGridBuilderResponseColumnCaption
        {
            get { return ResourceManager.GetString("ClarificationRequestsGridBuilderResponseColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the clear image.
        /// </summary>
        internal static Bitmap clear
        {
            get { return (Bitmap)ResourceManager.GetObject("clear", resourceCulture); }
        }

        /// <summary>
        /// Gets the Copy image.
        /// </summary>
        internal static Bitmap Copy
        {
            get { return (Bitmap)ResourceManager.GetObject("Copy", resourceCulture); }
        }

        /// <summary>
        /// Gets the CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption text.
        /// </summary>
        internal static string CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption
        {
            get { return ResourceManager.GetString("CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the CreateIcsDeclarationPermissionDeniedMainMessageBoxCaption text.
        /// </summary>
        internal static string CreateIcsDeclarationPermissionDeniedMainMessageBoxCaption
        {
            get { return ResourceManager.GetString("CreateIcsDeclarationPermissionDeniedMainMessageBoxCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the CustomsOfficeOfFirstArrivalGridBuilderNameColumnCaption text.
        /// </summary>
        internal static string CustomsOfficeOfFirstArrivalGridBuilderNameColumnCaption
        {
            get { return ResourceManager.GetString("CustomsOfficeOfFirstArrivalGridBuilderNameColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the CustomsOfficeOfFirstArrivalGridBuilderOfficeRefColumnCaption text.
        /// </summary>
        internal static string CustomsOfficeOfFirstArrivalGridBuilderOfficeRefColumnCaption
        {
            get { return ResourceManager.GetString("CustomsOfficeOfFirstArrivalGridBuilderOfficeRefColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the DangerousGoodsUnNumberColumnCaption text.
        /// </summary>
        internal static string DangerousGoodsUnNumberColumnCaption
        {
            get { return ResourceManager.GetString("DangerousGoodsUnNumberColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the DeclarationCreationFromTemplateViewTabName text.
        /// </summary>
        internal static string DeclarationCreationFromTemplateViewTabName
        {
            get { return ResourceManager.GetString("DeclarationCreationFromTemplateViewTabName", resourceCulture); }
        }

        /// <summary>
        /// Gets the delete image.
        /// </summary>
        internal static Bitmap delete
        {
            get { return (Bitmap)ResourceManager.GetObject("delete", resourceCulture); }
        }

        /// <summary>
        /// Gets the Delete_Record image.
        /// </summary>
        internal static Bitmap Delete_Record
        {
            get { return (Bitmap)ResourceManager.GetObject("Delete_Record", resourceCulture); }
        }

        /// <summary>
        /// Gets the DeleteIcsDeclarationEventHandlerDeleteFailedCaption text.
        /// </summary>
        internal static string DeleteIcsDeclarationEventHandlerDeleteFailedCaption
        {
            get { return ResourceManager.GetString("DeleteIcsDeclarationEventHandlerDeleteFailedCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the DeleteIcsDeclarationEventHandlerDeleteFailedDetail text.
        /// </summary>
        internal static string DeleteIcsDeclarationEventHandlerDeleteFailedDetail
        {
            get { return ResourceManager.GetString("DeleteIcsDeclarationEventHandlerDeleteFailedDetail", resourceCulture); }
        }

        /// <summary>
        /// Gets the DeleteIcsDeclarationEventHandlerDeleteFailedMessage text.
        /// </summary>
        internal static string DeleteIcsDeclarationEventHandlerDeleteFailedMessage
        {
            get { return ResourceManager.GetString("DeleteIcsDeclarationEventHandlerDeleteFailedMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the DocumentAttach image.
        /// </summary>
        internal static Bitmap DocumentAttach
        {
            get { return (Bitmap)ResourceManager.GetObject("DocumentAttach", resourceCulture); }
        }

        /// <summary>
        /// Gets the DocumentRequestsGridBuilderAddTextColumnCaption text.
        /// </summary>
        internal static string DocumentRequestsGridBuilderAddTextColumnCaption
        {
            get { return ResourceManager.GetString("DocumentRequestsGridBuilderAddTextColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the DocumentRequestsGridBuilderReferenceColumnCaption text.
        /// </summary>
        internal static string DocumentRequestsGridBuilderReferenceColumnCaption
        {
            get { return ResourceManager.GetString("DocumentRequestsGridBuilderReferenceColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the DocumentRequestsGridBuilderRequestColumnCaption text.
        /// </summary>
        internal static string DocumentRequestsGridBuilderRequestColumnCaption
        {
            get { return ResourceManager.GetString("DocumentRequestsGridBuilderRequestColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the DocumentRequestsGridBuilderResponseColumnCaption text.
        /// </summary>
        internal static string DocumentRequestsGridBuilderResponseColumnCaption
        {
            get { return ResourceManager.GetString("DocumentRequestsGridBuilderResponseColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the Error image.
        /// </summary>
        internal static Bitmap Error
        {
            get { return (Bitmap)ResourceManager.GetObject("Error", resourceCulture); }
        }

        /// <summary>
        /// Gets the ErrorNew1 image.
        /// </summary>
        internal static Bitmap ErrorNew1
        {
            get { return (Bitmap)ResourceManager.GetObject("ErrorNew1", resourceCulture); }
        }

        /// <summary>
        /// Gets the find image.
        /// </summary>
        internal static Bitmap find
        {
            get { return (Bitmap)ResourceManager.GetObject("find", resourceCulture); }
        }

        /// <summary>
        /// Gets the FindIcsDeclarationGridBuilderCreatedByColumnCaption text.
        /// </summary>
        internal static string FindIcsDeclarationGridBuilderCreatedByColumnCaption
        {
            get { return ResourceManager.GetString("FindIcsDeclarationGridBuilderCreatedByColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the FindIcsDeclarationGridBuilderCreatedOnColumnCaption text.
        /// </summary>
        internal static string FindIcsDeclarationGridBuilderCreatedOnColumnCaption
        {
            get { return ResourceManager.GetString("FindIcsDeclarationGridBuilderCreatedOnColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the FindIcsDeclarationGridBuilderLocalReferenceNumberColumnNameCaption text.
        /// </summary>
        internal static string FindIcsDeclarationGridBuilderLocalReferenceNumberColumnNameCaption
        {
            get { return ResourceManager.GetString("FindIcsDeclarationGridBuilderLocalReferenceNumberColumnNameCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the FindIcsDeclarationGridBuilderModifiedByColumnCaption text.
        /// </summary>
        internal static string FindIcsDeclarationGridBuilderModifiedByColumnCaption
        {
            get { return ResourceManager.GetString("FindIcsDeclarationGridBuilderModifiedByColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the FindIcsDeclarationGridBuilderModifiedOnColumnCaption text.
        /// </summary>
        internal static string FindIcsDeclarationGridBuilderModifiedOnColumnCaption
        {
            get { return ResourceManager.GetString("FindIcsDeclarationGridBuilderModifiedOnColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the FindIcsDeclarationGridBuilderMovementReferenceNumberColumnNameCaption text.
        /// </summary>
        internal static string FindIcsDeclarationGridBuilderMovementReferenceNumberColumnNameCaption
        {
            get { return ResourceManager.GetString("FindIcsDeclarationGridBuilderMovementReferenceNumberColumnNameCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the FindIcsDeclarationGridBuilderReferenceUCRColumnNameCaption text.
        /// </summary>
        internal static string FindIcsDeclarationGridBuilderReferenceUCRColumnNameCaption
        {
            get { return ResourceManager.GetString("FindIcsDeclarationGridBuilderReferenceUCRColumnNameCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the FindIcsDeclarationGridBuilderStatusColumnCaption text.
        /// </summary>
        internal static string FindIcsDeclarationGridBuilderStatusColumnCaption
        {
            get { return ResourceManager.GetString("FindIcsDeclarationGridBuilderStatusColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the FindIcsDeclarationGridBuilderStatusDateTimeColumnCaption text.
        /// </summary>
        internal static string FindIcsDeclarationGridBuilderStatusDateTimeColumnCaption
        {
            get { return ResourceManager.GetString("FindIcsDeclarationGridBuilderStatusDateTimeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the FindIcsDeclarationMainViewCaption text.
        /// </summary>
        internal static string FindIcsDeclarationMainViewCaption
        {
            get { return ResourceManager.GetString("FindIcsDeclarationMainViewCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the FindIcsDeclarationsCaption text.
        /// </summary>
        internal static string FindIcsDeclarationsCaption
        {
            get { return ResourceManager.GetString("FindIcsDeclarationsCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the FindIcsDeclarationTemplatesCaption text.
        /// </summary>
        internal static string FindIcsDeclarationTemplatesCaption
        {
            get { return ResourceManager.GetString("FindIcsDeclarationTemplatesCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the folderwithdoc image.
        /// </summary>
        internal static Bitmap folderwithdoc
        {
            get { return (Bitmap)ResourceManager.GetObject("folderwithdoc", resourceCulture); }
        }

        /// <summary>
        /// Gets the HouseAdditionalInformationCodeColumnCaption text.
        /// </summary>
        internal static string HouseAdditionalInformationCodeColumnCaption
        {
            get { return ResourceManager.GetString("HouseAdditionalInformationCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HouseAdditionalInformationDescriptionColumnCaption text.
        /// </summary>
        internal static string HouseAdditionalInformationDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("HouseAdditionalInformationDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HouseAdditionalInformationTextColumnCaption text.
        /// </summary>
        internal static string HouseAdditionalInformationTextColumnCaption
        {
            get { return ResourceManager.GetString("HouseAdditionalInformationTextColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HouseItemAdditionalInformationCodeColumnCaption text.
        /// </summary>
        internal static string HouseItemAdditionalInformationCodeColumnCaption
        {
            get { return ResourceManager.GetString("HouseItemAdditionalInformationCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HouseItemAdditionalInformationDescriptionColumnCaption text.
        /// </summary>
        internal static string HouseItemAdditionalInformationDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("HouseItemAdditionalInformationDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HouseItemAdditionalSupplyChainActorsIdentificationNumberColumnCaption text.
        /// </summary>
        internal static string HouseItemAdditionalSupplyChainActorsIdentificationNumberColumnCaption
        {
            get { return ResourceManager.GetString("HouseItemAdditionalSupplyChainActorsIdentificationNumberColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HouseItemAdditionalSupplyChainActorsRoleColumnCaption text.
        /// </summary>
        internal static string HouseItemAdditionalSupplyChainActorsRoleColumnCaption
        {
            get { return ResourceManager.GetString("HouseItemAdditionalSupplyChainActorsRoleColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HouseItemPassiveBorderTransportMeansNationalityColumnCaption text.
        /// </summary>
        internal static string HouseItemPassiveBorderTransportMeansNationalityColumnCaption
        {
            get { return ResourceManager.GetString("HouseItemPassiveBorderTransportMeansNationalityColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HouseItemSupportingDocumentCodeColumnCaption text.
        /// </summary>
        internal static string HouseItemSupportingDocumentCodeColumnCaption
        {
            get { return ResourceManager.GetString("HouseItemSupportingDocumentCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HouseItemSupportingDocumentReferenceNumberColumnCaption text.
        /// </summary>
        internal static string HouseItemSupportingDocumentReferenceNumberColumnCaption
        {
            get { return ResourceManager.GetString("HouseItemSupportingDocumentReferenceNumberColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HousePassiveBorderTransportMeansIdentifiedNumberColumnCaption text.
        /// </summary>
        internal static string HousePassiveBorderTransportMeansIdentifiedNumberColumnCaption
        {
            get { return ResourceManager.GetString("HousePassiveBorderTransportMeansIdentifiedNumberColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HousePassiveBorderTransportMeansTypeColumnCaption text.
        /// </summary>
        internal static string HousePassiveBorderTransportMeansTypeColumnCaption
        {
            get { return ResourceManager.GetString("HousePassiveBorderTransportMeansTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HouseSupportingDocumenDocumentReferenceColumnCaption text.
        /// </summary>
        internal static string HouseSupportingDocumenDocumentReferenceColumnCaption
        {
            get { return ResourceManager.GetString("HouseSupportingDocumenDocumentReferenceColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the HouseSupportingDocumenDocumentTypeColumnCaption text.
        /// </summary>
        internal static string HouseSupportingDocumenDocumentTypeColumnCaption
        {
            get { return ResourceManager.GetString("HouseSupportingDocumenDocumentTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsAdditionalSupplyChainActorsRoleLookupGridBuilderCodeColumnCaption text.
        /// </summary>
        internal static string IcsAdditionalSupplyChainActorsRoleLookupGridBuilderCodeColumnCaption
        {
            get { return ResourceManager.GetString("IcsAdditionalSupplyChainActorsRoleLookupGridBuilderCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsAdditionalSupplyChainActorsRoleLookupGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsAdditionalSupplyChainActorsRoleLookupGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsAdditionalSupplyChainActorsRoleLookupGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsContainerPackedStatusGridBuilderLookupCodeColumnCaption text.
        /// </summary>
        internal static string IcsContainerPackedStatusGridBuilderLookupCodeColumnCaption
        {
            get { return ResourceManager.GetString("IcsContainerPackedStatusGridBuilderLookupCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsContainerPackedStatusGridBuilderLookupDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsContainerPackedStatusGridBuilderLookupDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsContainerPackedStatusGridBuilderLookupDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsContainerSizeAndTypeIdentificationGridBuilderLookupCodeColumnCaption text.
        /// </summary>
        internal static string IcsContainerSizeAndTypeIdentificationGridBuilderLookupCodeColumnCaption
        {
            get { return ResourceManager.GetString("IcsContainerSizeAndTypeIdentificationGridBuilderLookupCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsContainerSizeAndTypeIdentificationGridBuilderLookupDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsContainerSizeAndTypeIdentificationGridBuilderLookupDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsContainerSizeAndTypeIdentificationGridBuilderLookupDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsContainerSupplierTypeCodeGridBuilderLookupCodeColumnCaption text.
        /// </summary>
        internal static string IcsContainerSupplierTypeCodeGridBuilderLookupCodeColumnCaption
        {
            get { return ResourceManager.GetString("IcsContainerSupplierTypeCodeGridBuilderLookupCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsContainerSupplierTypeCodeGridBuilderLookupDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsContainerSupplierTypeCodeGridBuilderLookupDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsContainerSupplierTypeCodeGridBuilderLookupDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsCreateHouseConsignmentCaption text.
        /// </summary>
        internal static string IcsCreateHouseConsignmentCaption
        {
            get { return ResourceManager.GetString("IcsCreateHouseConsignmentCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsCreateHouseConsignmentCheckBoxCaption text.
        /// </summary>
        internal static string IcsCreateHouseConsignmentCheckBoxCaption
        {
            get { return ResourceManager.GetString("IcsCreateHouseConsignmentCheckBoxCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsCreateHouseConsignmentMainInstruction text.
        /// </summary>
        internal static string IcsCreateHouseConsignmentMainInstruction
        {
            get { return ResourceManager.GetString("IcsCreateHouseConsignmentMainInstruction", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsCreateHouseConsignmentMessageText text.
        /// </summary>
        internal static string IcsCreateHouseConsignmentMessageText
        {
            get { return ResourceManager.GetString("IcsCreateHouseConsignmentMessageText", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsCreateHouseConsignmentPerExportDeclarationCheckboxCaptionButtonActionCaption text.
        /// </summary>
        internal static string IcsCreateHouseConsignmentPerExportDeclarationCheckboxCaptionButtonActionCaption
        {
            get { return ResourceManager.GetString("IcsCreateHouseConsignmentPerExportDeclarationCheckboxCaptionButtonActionCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsCreateHouseConsignmentPerShipmentCheckboxCaptionButtonActionCaption text.
        /// </summary>
        internal static string IcsCreateHouseConsignmentPerShipmentCheckboxCaptionButtonActionCaption
        {
            get { return ResourceManager.GetString("IcsCreateHouseConsignmentPerShipmentCheckboxCaptionButtonActionCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationEditorHostPresenterCannotCancelDueToStatusCaption text.
        /// </summary>
        internal static string IcsDeclarationEditorHostPresenterCannotCancelDueToStatusCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationEditorHostPresenterCannotCancelDueToStatusCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationEditorHostPresenterCannotCancelDueToStatusMessage text.
        /// </summary>
        internal static string IcsDeclarationEditorHostPresenterCannotCancelDueToStatusMessage
        {
            get { return ResourceManager.GetString("IcsDeclarationEditorHostPresenterCannotCancelDueToStatusMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationEditorHostPresenterCannotDeleteDueToMrnSetDetail text.
        /// </summary>
        internal static string IcsDeclarationEditorHostPresenterCannotDeleteDueToMrnSetDetail
        {
            get { return ResourceManager.GetString("IcsDeclarationEditorHostPresenterCannotDeleteDueToMrnSetDetail", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationEditorHostPresenterCannotDeleteDueToStatusCaption text.
        /// </summary>
        internal static string IcsDeclarationEditorHostPresenterCannotDeleteDueToStatusCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationEditorHostPresenterCannotDeleteDueToStatusCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationEditorHostPresenterCannotDeleteDueToStatusDetail text.
        /// </summary>
        internal static string IcsDeclarationEditorHostPresenterCannotDeleteDueToStatusDetail
        {
            get { return ResourceManager.GetString("IcsDeclarationEditorHostPresenterCannotDeleteDueToStatusDetail", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationEditorHostPresenterCannotDeleteDueToStatusMessage text.
        /// </summary>
        internal static string IcsDeclarationEditorHostPresenterCannotDeleteDueToStatusMessage
        {
            get { return ResourceManager.GetString("IcsDeclarationEditorHostPresenterCannotDeleteDueToStatusMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationEditorHostPresenterFailedActivityName text.
        /// </summary>
        internal static string IcsDeclarationEditorHostPresenterFailedActivityName
        {
            get { return ResourceManager.GetString("IcsDeclarationEditorHostPresenterFailedActivityName", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationEditorHostPresenterFailedMessage text.
        /// </summary>
        internal static string IcsDeclarationEditorHostPresenterFailedMessage
        {
            get { return ResourceManager.GetString("IcsDeclarationEditorHostPresenterFailedMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationErrorsOccurred text.
        /// </summary>
        internal static string IcsDeclarationErrorsOccurred
        {
            get { return ResourceManager.GetString("IcsDeclarationErrorsOccurred", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationErrorsViewCaption text.
        /// </summary>
        internal static string IcsDeclarationErrorsViewCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationErrorsViewCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHasNoErrorsInstructions text.
        /// </summary>
        internal static string IcsDeclarationHasNoErrorsInstructions
        {
            get { return ResourceManager.GetString("IcsDeclarationHasNoErrorsInstructions", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHasNoErrorsMessage text.
        /// </summary>
        internal static string IcsDeclarationHasNoErrorsMessage
        {
            get { return ResourceManager.GetString("IcsDeclarationHasNoErrorsMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseConsignmentItemsGridBuilderColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseConsignmentItemsGridBuilderColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseConsignmentItemsGridBuilderColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseConsignmentItemsGridBuilderCommodityCodeColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseConsignmentItemsGridBuilderCommodityCodeColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseConsignmentItemsGridBuilderCommodityCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseConsignmentItemsGridBuilderDescriptionOfGoodsColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseConsignmentItemsGridBuilderDescriptionOfGoodsColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseConsignmentItemsGridBuilderDescriptionOfGoodsColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseConsignmentItemsGridBuilderGrossMassColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseConsignmentItemsGridBuilderGrossMassColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseConsignmentItemsGridBuilderGrossMassColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseConsignmentItemsGridBuilderItemNumberColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseConsignmentItemsGridBuilderItemNumberColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseConsignmentItemsGridBuilderItemNumberColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseConsignmentsGridBuilderBuyerColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseConsignmentsGridBuilderBuyerColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseConsignmentsGridBuilderBuyerColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseConsignmentsGridBuilderGrossMassColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseConsignmentsGridBuilderGrossMassColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseConsignmentsGridBuilderGrossMassColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseConsignmentsGridBuilderHouseNumberColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseConsignmentsGridBuilderHouseNumberColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseConsignmentsGridBuilderHouseNumberColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseConsignmentsGridBuilderNumberOfItemsColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseConsignmentsGridBuilderNumberOfItemsColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseConsignmentsGridBuilderNumberOfItemsColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseConsignmentsGridBuilderPackagesColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseConsignmentsGridBuilderPackagesColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseConsignmentsGridBuilderPackagesColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseConsignmentsGridBuilderSellerColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseConsignmentsGridBuilderSellerColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseConsignmentsGridBuilderSellerColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseConsignmentsGridBuilderUcrColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseConsignmentsGridBuilderUcrColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseConsignmentsGridBuilderUcrColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseItemSealsColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseItemSealsColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseItemSealsColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseItemTransportEquipmentAdditionalSealsColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseItemTransportEquipmentAdditionalSealsColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseItemTransportEquipmentAdditionalSealsColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseItemTransportEquipmentContainerIdentificationNumberColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseItemTransportEquipmentContainerIdentificationNumberColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseItemTransportEquipmentContainerIdentificationNumberColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseItemTransportEquipmentContainerPackedStatusColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseItemTransportEquipmentContainerPackedStatusColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseItemTransportEquipmentContainerPackedStatusColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseItemTransportEquipmentContainerSizeAndTypeColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseItemTransportEquipmentContainerSizeAndTypeColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseItemTransportEquipmentContainerSizeAndTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseItemTransportEquipmentContainerSupplierTypeColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseItemTransportEquipmentContainerSupplierTypeColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseItemTransportEquipmentContainerSupplierTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseItemTransportEquipmentGridBuilderAdditionalSealsCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseItemTransportEquipmentGridBuilderAdditionalSealsCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseItemTransportEquipmentGridBuilderAdditionalSealsCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseItemTransportEquipmentGridBuilderAdditionalSealsColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseItemTransportEquipmentGridBuilderAdditionalSealsColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseItemTransportEquipmentGridBuilderAdditionalSealsColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseItemTransportEquipmentGridBuilderSealsMessageBoxMainInstruction text.
        /// </summary>
        internal static string IcsDeclarationHouseItemTransportEquipmentGridBuilderSealsMessageBoxMainInstruction
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseItemTransportEquipmentGridBuilderSealsMessageBoxMainInstruction", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseItemTransportEquipmentGridBuilderSealsMessageBoxMessageText text.
        /// </summary>
        internal static string IcsDeclarationHouseItemTransportEquipmentGridBuilderSealsMessageBoxMessageText
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseItemTransportEquipmentGridBuilderSealsMessageBoxMessageText", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseItemTransportEquipmentGridBuilderSealsMessageBoxWindowCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseItemTransportEquipmentGridBuilderSealsMessageBoxWindowCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseItemTransportEquipmentGridBuilderSealsMessageBoxWindowCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseItemTransportEquipmentSealNumberColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseItemTransportEquipmentSealNumberColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseItemTransportEquipmentSealNumberColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseSealsColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseSealsColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseSealsColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseTransportEquipmentAdditionalSealsColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseTransportEquipmentAdditionalSealsColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseTransportEquipmentAdditionalSealsColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseTransportEquipmentContainerIdentificationNumberColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseTransportEquipmentContainerIdentificationNumberColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseTransportEquipmentContainerIdentificationNumberColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseTransportEquipmentContainerPackedStatusColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseTransportEquipmentContainerPackedStatusColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseTransportEquipmentContainerPackedStatusColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseTransportEquipmentContainerSizeAndTypeColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseTransportEquipmentContainerSizeAndTypeColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseTransportEquipmentContainerSizeAndTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseTransportEquipmentContainerSupplierTypeColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseTransportEquipmentContainerSupplierTypeColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseTransportEquipmentContainerSupplierTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseTransportEquipmentGridBuilderAdditionalSealsCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseTransportEquipmentGridBuilderAdditionalSealsCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseTransportEquipmentGridBuilderAdditionalSealsCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseTransportEquipmentGridBuilderAdditionalSealsColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseTransportEquipmentGridBuilderAdditionalSealsColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseTransportEquipmentGridBuilderAdditionalSealsColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseTransportEquipmentGridBuilderSealsMessageBoxMainInstruction text.
        /// </summary>
        internal static string IcsDeclarationHouseTransportEquipmentGridBuilderSealsMessageBoxMainInstruction
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseTransportEquipmentGridBuilderSealsMessageBoxMainInstruction", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseTransportEquipmentGridBuilderSealsMessageBoxMessageText text.
        /// </summary>
        internal static string IcsDeclarationHouseTransportEquipmentGridBuilderSealsMessageBoxMessageText
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseTransportEquipmentGridBuilderSealsMessageBoxMessageText", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseTransportEquipmentGridBuilderSealsMessageBoxWindowCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseTransportEquipmentGridBuilderSealsMessageBoxWindowCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseTransportEquipmentGridBuilderSealsMessageBoxWindowCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationHouseTransportEquipmentSealNumberColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationHouseTransportEquipmentSealNumberColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationHouseTransportEquipmentSealNumberColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationItemPresenterMaximumHouseItemsReachedCaption text.
        /// </summary>
        internal static string IcsDeclarationItemPresenterMaximumHouseItemsReachedCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationItemPresenterMaximumHouseItemsReachedCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationItemPresenterMaximumHouseItemsReachedDetail text.
        /// </summary>
        internal static string IcsDeclarationItemPresenterMaximumHouseItemsReachedDetail
        {
            get { return ResourceManager.GetString("IcsDeclarationItemPresenterMaximumHouseItemsReachedDetail", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationItemPresenterMaximumHouseItemsReachedMessage text.
        /// </summary>
        internal static string IcsDeclarationItemPresenterMaximumHouseItemsReachedMessage
        {
            get { return ResourceManager.GetString("IcsDeclarationItemPresenterMaximumHouseItemsReachedMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationItemPresenterMaximumHousesReachedCaption text.
        /// </summary>
        internal static string IcsDeclarationItemPresenterMaximumHousesReachedCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationItemPresenterMaximumHousesReachedCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationItemPresenterMaximumHousesReachedDetail text.
        /// </summary>
        internal static string IcsDeclarationItemPresenterMaximumHousesReachedDetail
        {
            get { return ResourceManager.GetString("IcsDeclarationItemPresenterMaximumHousesReachedDetail", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationItemPresenterMaximumHousesReachedMessage text.
        /// </summary>
        internal static string IcsDeclarationItemPresenterMaximumHousesReachedMessage
        {
            get { return ResourceManager.GetString("IcsDeclarationItemPresenterMaximumHousesReachedMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationLinkedEntityMessageCaption text.
        /// </summary>
        internal static string IcsDeclarationLinkedEntityMessageCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationLinkedEntityMessageCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationLinkedEntityMessageMainInstruction text.
        /// </summary>
        internal static string IcsDeclarationLinkedEntityMessageMainInstruction
        {
            get { return ResourceManager.GetString("IcsDeclarationLinkedEntityMessageMainInstruction", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationPrintReportAction text.
        /// </summary>
        internal static string IcsDeclarationPrintReportAction
        {
            get { return ResourceManager.GetString("IcsDeclarationPrintReportAction", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationPrintReportCaption text.
        /// </summary>
        internal static string IcsDeclarationPrintReportCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationPrintReportCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationPrintReportMessage text.
        /// </summary>
        internal static string IcsDeclarationPrintReportMessage
        {
            get { return ResourceManager.GetString("IcsDeclarationPrintReportMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationReportCaption text.
        /// </summary>
        internal static string IcsDeclarationReportCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationReportCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationReportDateColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationReportDateColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationReportDateColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationReportDialogErrorTitle text.
        /// </summary>
        internal static string IcsDeclarationReportDialogErrorTitle
        {
            get { return ResourceManager.GetString("IcsDeclarationReportDialogErrorTitle", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationReportNameColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationReportNameColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationReportNameColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationReportsCaption text.
        /// </summary>
        internal static string IcsDeclarationReportsCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationReportsCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationReportsDialogErrorActivityName text.
        /// </summary>
        internal static string IcsDeclarationReportsDialogErrorActivityName
        {
            get { return ResourceManager.GetString("IcsDeclarationReportsDialogErrorActivityName", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationReportsDialogErrorMessage text.
        /// </summary>
        internal static string IcsDeclarationReportsDialogErrorMessage
        {
            get { return ResourceManager.GetString("IcsDeclarationReportsDialogErrorMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationReportsDialogPresenterNewReportCaption text.
        /// </summary>
        internal static string IcsDeclarationReportsDialogPresenterNewReportCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationReportsDialogPresenterNewReportCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationReportsDialogPresenterNewReportInstruction text.
        /// </summary>
        internal static string IcsDeclarationReportsDialogPresenterNewReportInstruction
        {
            get { return ResourceManager.GetString("IcsDeclarationReportsDialogPresenterNewReportInstruction", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationReportsDialogPresenterNewReportMessage text.
        /// </summary>
        internal static string IcsDeclarationReportsDialogPresenterNewReportMessage
        {
            get { return ResourceManager.GetString("IcsDeclarationReportsDialogPresenterNewReportMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationReportsEmailReportMessage text.
        /// </summary>
        internal static string IcsDeclarationReportsEmailReportMessage
        {
            get { return ResourceManager.GetString("IcsDeclarationReportsEmailReportMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationTemplateFindGridBuilderCreatedByColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationTemplateFindGridBuilderCreatedByColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationTemplateFindGridBuilderCreatedByColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationTemplateFindGridBuilderCreatedOnColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationTemplateFindGridBuilderCreatedOnColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationTemplateFindGridBuilderCreatedOnColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationTemplateFindGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationTemplateFindGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationTemplateFindGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationTemplateFindGridBuilderNameColumnCaption text.
        /// </summary>
        internal static string IcsDeclarationTemplateFindGridBuilderNameColumnCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationTemplateFindGridBuilderNameColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationTemplateLookupPresenterDialogAdditionalDialogButtonCaption text.
        /// </summary>
        internal static string IcsDeclarationTemplateLookupPresenterDialogAdditionalDialogButtonCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationTemplateLookupPresenterDialogAdditionalDialogButtonCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationTemplateLookupPresenterDialogButtonCaption text.
        /// </summary>
        internal static string IcsDeclarationTemplateLookupPresenterDialogButtonCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationTemplateLookupPresenterDialogButtonCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationTemplateLookupPresenterDialogCaption text.
        /// </summary>
        internal static string IcsDeclarationTemplateLookupPresenterDialogCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationTemplateLookupPresenterDialogCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationTemplateLookupPresenterDialogDescription text.
        /// </summary>
        internal static string IcsDeclarationTemplateLookupPresenterDialogDescription
        {
            get { return ResourceManager.GetString("IcsDeclarationTemplateLookupPresenterDialogDescription", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationUnexpectedErrorsOccurruedShowingErrors text.
        /// </summary>
        internal static string IcsDeclarationUnexpectedErrorsOccurruedShowingErrors
        {
            get { return ResourceManager.GetString("IcsDeclarationUnexpectedErrorsOccurruedShowingErrors", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationValidationBoxIdGridCaption text.
        /// </summary>
        internal static string IcsDeclarationValidationBoxIdGridCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationValidationBoxIdGridCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationValidationCaption text.
        /// </summary>
        internal static string IcsDeclarationValidationCaption
        {
            get { return ResourceManager.GetString("IcsDeclarationValidationCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationValidationDescriptionGridDescription text.
        /// </summary>
        internal static string IcsDeclarationValidationDescriptionGridDescription
        {
            get { return ResourceManager.GetString("IcsDeclarationValidationDescriptionGridDescription", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationValidationDialogDescription text.
        /// </summary>
        internal static string IcsDeclarationValidationDialogDescription
        {
            get { return ResourceManager.GetString("IcsDeclarationValidationDialogDescription", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationValidationDialogTitle text.
        /// </summary>
        internal static string IcsDeclarationValidationDialogTitle
        {
            get { return ResourceManager.GetString("IcsDeclarationValidationDialogTitle", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationValidationNoFailuresMessageInstruction text.
        /// </summary>
        internal static string IcsDeclarationValidationNoFailuresMessageInstruction
        {
            get { return ResourceManager.GetString("IcsDeclarationValidationNoFailuresMessageInstruction", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationValidationNoFailuresMessageText text.
        /// </summary>
        internal static string IcsDeclarationValidationNoFailuresMessageText
        {
            get { return ResourceManager.GetString("IcsDeclarationValidationNoFailuresMessageText", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDeclarationValidationResultsView text.
        /// </summary>
        internal static string IcsDeclarationValidationResultsView
        {
            get { return ResourceManager.GetString("IcsDeclarationValidationResultsView", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDocumentRequestPresenterFileInUseCaption text.
        /// </summary>
        internal static string IcsDocumentRequestPresenterFileInUseCaption
        {
            get { return ResourceManager.GetString("IcsDocumentRequestPresenterFileInUseCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDocumentRequestPresenterFileInUseDetail text.
        /// </summary>
        internal static string IcsDocumentRequestPresenterFileInUseDetail
        {
            get { return ResourceManager.GetString("IcsDocumentRequestPresenterFileInUseDetail", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDocumentRequestPresenterFileInUseMessage text.
        /// </summary>
        internal static string IcsDocumentRequestPresenterFileInUseMessage
        {
            get { return ResourceManager.GetString("IcsDocumentRequestPresenterFileInUseMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDocumentRequestPresenterFileTypeNotValidCaption text.
        /// </summary>
        internal static string IcsDocumentRequestPresenterFileTypeNotValidCaption
        {
            get { return ResourceManager.GetString("IcsDocumentRequestPresenterFileTypeNotValidCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDocumentRequestPresenterFileTypeNotValidDetail text.
        /// </summary>
        internal static string IcsDocumentRequestPresenterFileTypeNotValidDetail
        {
            get { return ResourceManager.GetString("IcsDocumentRequestPresenterFileTypeNotValidDetail", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDocumentRequestPresenterFileTypeNotValidMessage text.
        /// </summary>
        internal static string IcsDocumentRequestPresenterFileTypeNotValidMessage
        {
            get { return ResourceManager.GetString("IcsDocumentRequestPresenterFileTypeNotValidMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDocumentRequestPresenterMaximumFileSizeExceededCaption text.
        /// </summary>
        internal static string IcsDocumentRequestPresenterMaximumFileSizeExceededCaption
        {
            get { return ResourceManager.GetString("IcsDocumentRequestPresenterMaximumFileSizeExceededCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDocumentRequestPresenterMaximumFileSizeExceededDetail text.
        /// </summary>
        internal static string IcsDocumentRequestPresenterMaximumFileSizeExceededDetail
        {
            get { return ResourceManager.GetString("IcsDocumentRequestPresenterMaximumFileSizeExceededDetail", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDocumentRequestPresenterMaximumFileSizeExceededMessage text.
        /// </summary>
        internal static string IcsDocumentRequestPresenterMaximumFileSizeExceededMessage
        {
            get { return ResourceManager.GetString("IcsDocumentRequestPresenterMaximumFileSizeExceededMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDocumentTypeCommonLookupGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsDocumentTypeCommonLookupGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsDocumentTypeCommonLookupGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsDocumentTypeCommonLookupGridBuilderTypeColumnCaption text.
        /// </summary>
        internal static string IcsDocumentTypeCommonLookupGridBuilderTypeColumnCaption
        {
            get { return ResourceManager.GetString("IcsDocumentTypeCommonLookupGridBuilderTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilderTypeColumnCaption text.
        /// </summary>
        internal static string IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilderTypeColumnCaption
        {
            get { return ResourceManager.GetString("IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilderTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderCodeColumnCaption text.
        /// </summary>
        internal static string IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderCodeColumnCaption
        {
            get { return ResourceManager.GetString("IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderNameColumnCaption text.
        /// </summary>
        internal static string IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderNameColumnCaption
        {
            get { return ResourceManager.GetString("IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderNameColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderTypeColumnCaption text.
        /// </summary>
        internal static string IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderTypeColumnCaption
        {
            get { return ResourceManager.GetString("IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsInformationRequestHostPresenterFailedActivityName text.
        /// </summary>
        internal static string IcsInformationRequestHostPresenterFailedActivityName
        {
            get { return ResourceManager.GetString("IcsInformationRequestHostPresenterFailedActivityName", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsInformationRequestHostPresenterFailedMessage text.
        /// </summary>
        internal static string IcsInformationRequestHostPresenterFailedMessage
        {
            get { return ResourceManager.GetString("IcsInformationRequestHostPresenterFailedMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsMessagesGridBuilderActionCaption text.
        /// </summary>
        internal static string IcsMessagesGridBuilderActionCaption
        {
            get { return ResourceManager.GetString("IcsMessagesGridBuilderActionCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsMessagesGridBuilderTimeCaption text.
        /// </summary>
        internal static string IcsMessagesGridBuilderTimeCaption
        {
            get { return ResourceManager.GetString("IcsMessagesGridBuilderTimeCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsModuleControllerDeleteIcsDeclarationTemplateFailedCaption text.
        /// </summary>
        internal static string IcsModuleControllerDeleteIcsDeclarationTemplateFailedCaption
        {
            get { return ResourceManager.GetString("IcsModuleControllerDeleteIcsDeclarationTemplateFailedCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsModuleControllerDeleteIcsDeclarationTemplateFailedDetail text.
        /// </summary>
        internal static string IcsModuleControllerDeleteIcsDeclarationTemplateFailedDetail
        {
            get { return ResourceManager.GetString("IcsModuleControllerDeleteIcsDeclarationTemplateFailedDetail", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsModuleControllerDeleteIcsDeclarationTemplateFailedMessage text.
        /// </summary>
        internal static string IcsModuleControllerDeleteIcsDeclarationTemplateFailedMessage
        {
            get { return ResourceManager.GetString("IcsModuleControllerDeleteIcsDeclarationTemplateFailedMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsPackageLookupGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsPackageLookupGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsPackageLookupGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsPackageLookupGridBuilderTypeColumnCaption text.
        /// </summary>
        internal static string IcsPackageLookupGridBuilderTypeColumnCaption
        {
            get { return ResourceManager.GetString("IcsPackageLookupGridBuilderTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsPlaceOfAcceptanceUnlocationLookupGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsPlaceOfAcceptanceUnlocationLookupGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsPlaceOfAcceptanceUnlocationLookupGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsPlaceOfAcceptanceUnlocationLookupGridBuilderTypeColumnCaption text.
        /// </summary>
        internal static string IcsPlaceOfAcceptanceUnlocationLookupGridBuilderTypeColumnCaption
        {
            get { return ResourceManager.GetString("IcsPlaceOfAcceptanceUnlocationLookupGridBuilderTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsPlaceOfDeliveryUnlocationLookupGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsPlaceOfDeliveryUnlocationLookupGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsPlaceOfDeliveryUnlocationLookupGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsPlaceOfDeliveryUnlocationLookupGridBuilderTypeColumnCaption text.
        /// </summary>
        internal static string IcsPlaceOfDeliveryUnlocationLookupGridBuilderTypeColumnCaption
        {
            get { return ResourceManager.GetString("IcsPlaceOfDeliveryUnlocationLookupGridBuilderTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsPlaceOfLoadingUnlocationLookupGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsPlaceOfLoadingUnlocationLookupGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsPlaceOfLoadingUnlocationLookupGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsPlaceOfLoadingUnlocationLookupGridBuilderTypeColumnCaption text.
        /// </summary>
        internal static string IcsPlaceOfLoadingUnlocationLookupGridBuilderTypeColumnCaption
        {
            get { return ResourceManager.GetString("IcsPlaceOfLoadingUnlocationLookupGridBuilderTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsPlaceOfUnloadingUnlocationLookupGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsPlaceOfUnloadingUnlocationLookupGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsPlaceOfUnloadingUnlocationLookupGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsPlaceOfUnloadingUnlocationLookupGridBuilderNameColumnCaption text.
        /// </summary>
        internal static string IcsPlaceOfUnloadingUnlocationLookupGridBuilderNameColumnCaption
        {
            get { return ResourceManager.GetString("IcsPlaceOfUnloadingUnlocationLookupGridBuilderNameColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsPlaceOfUnloadingUnlocationLookupGridBuilderTypeColumnCaption text.
        /// </summary>
        internal static string IcsPlaceOfUnloadingUnlocationLookupGridBuilderTypeColumnCaption
        {
            get { return ResourceManager.GetString("IcsPlaceOfUnloadingUnlocationLookupGridBuilderTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsProcessResponsesExceptionCaption text.
        /// </summary>
        internal static string IcsProcessResponsesExceptionCaption
        {
            get { return ResourceManager.GetString("IcsProcessResponsesExceptionCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsProcessResponsesExceptionInstruction text.
        /// </summary>
        internal static string IcsProcessResponsesExceptionInstruction
        {
            get { return ResourceManager.GetString("IcsProcessResponsesExceptionInstruction", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsProcessResponsesExceptionMessage text.
        /// </summary>
        internal static string IcsProcessResponsesExceptionMessage
        {
            get { return ResourceManager.GetString("IcsProcessResponsesExceptionMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsStatusDoesNotEqualOperatorDisplayValue text.
        /// </summary>
        internal static string IcsStatusDoesNotEqualOperatorDisplayValue
        {
            get { return ResourceManager.GetString("IcsStatusDoesNotEqualOperatorDisplayValue", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsStatusEqualsOperatorDisplayValue text.
        /// </summary>
        internal static string IcsStatusEqualsOperatorDisplayValue
        {
            get { return ResourceManager.GetString("IcsStatusEqualsOperatorDisplayValue", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsTypeOfIdentificationOfMeansOfTransportLookupGridBuilderCodeColumnCaption text.
        /// </summary>
        internal static string IcsTypeOfIdentificationOfMeansOfTransportLookupGridBuilderCodeColumnCaption
        {
            get { return ResourceManager.GetString("IcsTypeOfIdentificationOfMeansOfTransportLookupGridBuilderCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsTypeOfIdentificationOfMeansOfTransportLookupGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsTypeOfIdentificationOfMeansOfTransportLookupGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsTypeOfIdentificationOfMeansOfTransportLookupGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsTypeOfMeansOfTransportLookupGridBuilderCodeColumnCaption text.
        /// </summary>
        internal static string IcsTypeOfMeansOfTransportLookupGridBuilderCodeColumnCaption
        {
            get { return ResourceManager.GetString("IcsTypeOfMeansOfTransportLookupGridBuilderCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsTypeOfMeansOfTransportLookupGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsTypeOfMeansOfTransportLookupGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsTypeOfMeansOfTransportLookupGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsUnDangerousGoodsCodeLookupGridBuilderCodeColumnCaption text.
        /// </summary>
        internal static string IcsUnDangerousGoodsCodeLookupGridBuilderCodeColumnCaption
        {
            get { return ResourceManager.GetString("IcsUnDangerousGoodsCodeLookupGridBuilderCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsUnDangerousGoodsCodeLookupGridBuilderDescriptionColumnCaption text.
        /// </summary>
        internal static string IcsUnDangerousGoodsCodeLookupGridBuilderDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("IcsUnDangerousGoodsCodeLookupGridBuilderDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsUnDangerousGoodsCodeLookupGridBuilderNameColumnCaption text.
        /// </summary>
        internal static string IcsUnDangerousGoodsCodeLookupGridBuilderNameColumnCaption
        {
            get { return ResourceManager.GetString("IcsUnDangerousGoodsCodeLookupGridBuilderNameColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsViewInformationRequestViewCaption text.
        /// </summary>
        internal static string IcsViewInformationRequestViewCaption
        {
            get { return ResourceManager.GetString("IcsViewInformationRequestViewCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the IcsViewInformationRequestViewMessage text.
        /// </summary>
        internal static string IcsViewInformationRequestViewMessage
        {
            get { return ResourceManager.GetString("IcsViewInformationRequestViewMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the Info image.
        /// </summary>
        internal static Bitmap Info
        {
            get { return (Bitmap)ResourceManager.GetObject("Info", resourceCulture); }
        }

        /// <summary>
        /// Gets the items image.
        /// </summary>
        internal static Bitmap items
        {
            get { return (Bitmap)ResourceManager.GetObject("items", resourceCulture); }
        }

        /// <summary>
        /// Gets the List_Check image.
        /// </summary>
        internal static Bitmap List_Check
        {
            get { return (Bitmap)ResourceManager.GetObject("List_Check", resourceCulture); }
        }

        /// <summary>
        /// Gets the LookupAccountDescription text.
        /// </summary>
        internal static string LookupAccountDescription
        {
            get { return ResourceManager.GetString("LookupAccountDescription", resourceCulture); }
        }

        /// <summary>
        /// Gets the LookupAccountTitle text.
        /// </summary>
        internal static string LookupAccountTitle
        {
            get { return ResourceManager.GetString("LookupAccountTitle", resourceCulture); }
        }

        /// <summary>
        /// Gets the ModuleName text.
        /// </summary>
        internal static string ModuleName
        {
            get { return ResourceManager.GetString("ModuleName", resourceCulture); }
        }

        /// <summary>
        /// Gets the Open image.
        /// </summary>
        internal static Bitmap Open
        {
            get { return (Bitmap)ResourceManager.GetObject("Open", resourceCulture); }
        }

        /// <summary>
        /// Gets the OpenDeletedIcsDeclarationMainInstructions text.
        /// </summary>
        internal static string OpenDeletedIcsDeclarationMainInstructions
        {
            get { return ResourceManager.GetString("OpenDeletedIcsDeclarationMainInstructions", resourceCulture); }
        }

        /// <summary>
        /// Gets the OpenDeletedIcsDeclarationMessage text.
        /// </summary>
        internal static string OpenDeletedIcsDeclarationMessage
        {
            get { return ResourceManager.GetString("OpenDeletedIcsDeclarationMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the OpenDeletedIcsDeclarationWindowCaption text.
        /// </summary>
        internal static string OpenDeletedIcsDeclarationWindowCaption
        {
            get { return ResourceManager.GetString("OpenDeletedIcsDeclarationWindowCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the PackagesGridBuilderNumberColumnCaption text.
        /// </summary>
        internal static string PackagesGridBuilderNumberColumnCaption
        {
            get { return ResourceManager.GetString("PackagesGridBuilderNumberColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the PackagesGridBuilderShippingMarks text.
        /// </summary>
        internal static string PackagesGridBuilderShippingMarks
        {
            get { return ResourceManager.GetString("PackagesGridBuilderShippingMarks", resourceCulture); }
        }

        /// <summary>
        /// Gets the PackagesGridBuilderTypeColumnCaption text.
        /// </summary>
        internal static string PackagesGridBuilderTypeColumnCaption
        {
            get { return ResourceManager.GetString("PackagesGridBuilderTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the PartyContactInformationColumnCaption text.
        /// </summary>
        internal static string PartyContactInformationColumnCaption
        {
            get { return ResourceManager.GetString("PartyContactInformationColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the PartyContactTypeColumnCaption text.
        /// </summary>
        internal static string PartyContactTypeColumnCaption
        {
            get { return ResourceManager.GetString("PartyContactTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the PassiveBorderTransportMeansTypeOfIdentificationColumnCaption text.
        /// </summary>
        internal static string PassiveBorderTransportMeansTypeOfIdentificationColumnCaption
        {
            get { return ResourceManager.GetString("PassiveBorderTransportMeansTypeOfIdentificationColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the PermissionDeniedMainInstruction text.
        /// </summary>
        internal static string PermissionDeniedMainInstruction
        {
            get { return ResourceManager.GetString("PermissionDeniedMainInstruction", resourceCulture); }
        }

        /// <summary>
        /// Gets the PermissionDeniedMainMessageBoxCaption text.
        /// </summary>
        internal static string PermissionDeniedMainMessageBoxCaption
        {
            get { return ResourceManager.GetString("PermissionDeniedMainMessageBoxCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the PermissionDeniedMessage text.
        /// </summary>
        internal static string PermissionDeniedMessage
        {
            get { return ResourceManager.GetString("PermissionDeniedMessage", resourceCulture); }
        }

        /// <summary>
        /// Gets the PreviousDocumentGridBuilderReferenceColumnCaption text.
        /// </summary>
        internal static string PreviousDocumentGridBuilderReferenceColumnCaption
        {
            get { return ResourceManager.GetString("PreviousDocumentGridBuilderReferenceColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the PreviousDocumentTypeColumnCaption text.
        /// </summary>
        internal static string PreviousDocumentTypeColumnCaption
        {
            get { return ResourceManager.GetString("PreviousDocumentTypeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the RecordNew image.
        /// </summary>
        internal static Bitmap RecordNew
        {
            get { return (Bitmap)ResourceManager.GetObject("RecordNew", resourceCulture); }
        }

        /// <summary>
        /// Gets the RecordNext image.
        /// </summary>
        internal static Bitmap RecordNext
        {
            get { return (Bitmap)ResourceManager.GetObject("RecordNext", resourceCulture); }
        }

        /// <summary>
        /// Gets the Refresh image.
        /// </summary>
        internal static Bitmap Refresh
        {
            get { return (Bitmap)ResourceManager.GetObject("Refresh", resourceCulture); }
        }

        /// <summary>
        /// Gets the Reports image.
        /// </summary>
        internal static Bitmap Reports
        {
            get { return (Bitmap)ResourceManager.GetObject("Reports", resourceCulture); }
        }

        /// <summary>
        /// Gets the RoutingCountriesCountryCodeColumnCaption text.
        /// </summary>
        internal static string RoutingCountriesCountryCodeColumnCaption
        {
            get { return ResourceManager.GetString("RoutingCountriesCountryCodeColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the SafetyAndSecurityMenuCaption text.
        /// </summary>
        internal static string SafetyAndSecurityMenuCaption
        {
            get { return ResourceManager.GetString("SafetyAndSecurityMenuCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the SafetyAndSecurityToolbarCaption text.
        /// </summary>
        internal static string SafetyAndSecurityToolbarCaption
        {
            get { return ResourceManager.GetString("SafetyAndSecurityToolbarCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the SaftyAndSecurityIcsSummaryViewTitle text.
        /// </summary>
        internal static string SaftyAndSecurityIcsSummaryViewTitle
        {
            get { return ResourceManager.GetString("SaftyAndSecurityIcsSummaryViewTitle", resourceCulture); }
        }

        /// <summary>
        /// Gets the Save_and_Close image.
        /// </summary>
        internal static Bitmap Save_and_Close
        {
            get { return (Bitmap)ResourceManager.GetObject("Save_and_Close", resourceCulture); }
        }

        /// <summary>
        /// Gets the Send1 image.
        /// </summary>
        internal static Bitmap Send1
        {
            get { return (Bitmap)ResourceManager.GetObject("Send1", resourceCulture); }
        }

        /// <summary>
        /// Gets the Send11 image.
        /// </summary>
        internal static Bitmap Send11
        {
            get { return (Bitmap)ResourceManager.GetObject("Send11", resourceCulture); }
        }

        /// <summary>
        /// Gets the setstatus image.
        /// </summary>
        internal static Bitmap setstatus
        {
            get { return (Bitmap)ResourceManager.GetObject("setstatus", resourceCulture); }
        }

        /// <summary>
        /// Gets the Stop image.
        /// </summary>
        internal static Bitmap Stop
        {
            get { return (Bitmap)ResourceManager.GetObject("Stop", resourceCulture); }
        }

        /// <summary>
        /// Gets the TemplateListTemplateDescriptionColumnCaption text.
        /// </summary>
        internal static string TemplateListTemplateDescriptionColumnCaption
        {
            get { return ResourceManager.GetString("TemplateListTemplateDescriptionColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the TemplateListTemplateNameColumnCaption text.
        /// </summary>
        internal static string TemplateListTemplateNameColumnCaption
        {
            get { return ResourceManager.GetString("TemplateListTemplateNameColumnCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the tools image.
        /// </summary>
        internal static Bitmap tools
        {
            get { return (Bitmap)ResourceManager.GetObject("tools", resourceCulture); }
        }

        /// <summary>
        /// Gets the UnsupportedActionMessageBoxWindowCaption text.
        /// </summary>
        internal static string UnsupportedActionMessageBoxWindowCaption
        {
            get { return ResourceManager.GetString("UnsupportedActionMessageBoxWindowCaption", resourceCulture); }
        }

        /// <summary>
        /// Gets the ViewInfo image.
        /// </summary>
        internal static Bitmap ViewInfo
        {
            get { return (Bitmap)ResourceManager.GetObject("ViewInfo", resourceCulture); }
        }

        /// <summary>
        /// Gets the ViewMessages image.
        /// </summary>
        internal static Bitmap ViewMessages
        {
            get { return (Bitmap)ResourceManager.GetObject("ViewMessages", resourceCulture); }
        }

        /// <summary>
        /// Gets the warning image.
        /// </summary>
        internal static Bitmap warning
        {
            get { return (Bitmap)ResourceManager.GetObject("warning", resourceCulture); }
        }
    }
}

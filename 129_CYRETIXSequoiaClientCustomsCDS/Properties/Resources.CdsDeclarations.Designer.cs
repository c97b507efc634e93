namespace CYRETIX.Sequoia.Client.Customs.CDS.Properties {
    internal partial class Resources {

        internal static string CdsDeclarationReportGridBuilderGrossWeightColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderGrossWeightColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderHeaderFiscalReferencesColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderHeaderFiscalReferencesColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderHeaderPreviousDocumentsColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderHeaderPreviousDocumentsColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderHouseColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderHouseColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderImporterEoriColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderImporterEoriColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderImporterNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderImporterNameColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderImporterShortCodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderImporterShortCodeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderInlandTransportModeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderInlandTransportModeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderInsuranceAmountColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderInsuranceAmountColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderInsuranceCurrencyColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderInsuranceCurrencyColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderInsuranceExchangeRateColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderInsuranceExchangeRateColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderInvoiceCurrencyColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderInvoiceCurrencyColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderInvoiceExchangeRateColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderInvoiceExchangeRateColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderInvoiceTotalColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderInvoiceTotalColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemBuyerEoriColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemBuyerEoriColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemBuyerNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemBuyerNameColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemBuyerShortcodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemBuyerShortcodeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemConsigneeEoriColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemConsigneeEoriColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemConsigneeNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemConsigneeNameColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemConsigneeShortcodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemConsigneeShortcodeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemConsignorEoriColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemConsignorEoriColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemConsignorNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemConsignorNameColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemConsignorShortcodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemConsignorShortcodeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemContainersColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemContainersColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemCountryOfPreferentialOriginColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemCountryOfPreferentialOriginColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemCustomerValueColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemCustomerValueColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemDestinationCountryColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemDestinationCountryColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemDispatchCountryColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemDispatchCountryColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemDutyColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemDutyColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemDutyRateColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemDutyRateColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemExporterEoriColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemExporterEoriColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemExporterNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemExporterNameColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemExporterShortcodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemExporterShortcodeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemFiscalReferencesColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemFiscalReferencesColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemGrossMassColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemGrossMassColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemNetMassColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemNetMassColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemNumberColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemNumberColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemOriginCountryColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemOriginCountryColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemOtherRevenueColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemOtherRevenueColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemPackagesColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemPackagesColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemPriceColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemPriceColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemSellerEoriColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemSellerEoriColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemSellerNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemSellerNameColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemSellerShortcodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemSellerShortcodeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemValueForVatColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemValueForVatColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemVatColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemVatColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderItemVatRateColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderItemVatRateColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderJobReferenceColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderJobReferenceColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderLocalReferenceNumberColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderLocalReferenceNumberColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderMasterColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderMasterColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderMasterUcrColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderMasterUcrColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderModeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderModeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderModifiedByColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderModifiedByColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderModifiedDateColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderModifiedDateColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderMovementReferenceNumberColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderMovementReferenceNumberColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderOriginColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderOriginColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderOtherAdditionsAndDeductionsColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderOtherAdditionsAndDeductionsColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderOtherAmountColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderOtherAmountColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderOtherCurrencyColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderOtherCurrencyColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderOtherExchangeRateColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderOtherExchangeRateColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderPackagesColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderPackagesColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderPreferenceColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderPreferenceColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderPreviousDocumentsColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderPreviousDocumentsColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderProcedureColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderProcedureColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderQuotaColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderQuotaColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderRepresentativeNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderRepresentativeNameColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderRepresentativeShortCodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderRepresentativeShortCodeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderSecondDefermentColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderSecondDefermentColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderSellerEoriColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderSellerEoriColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderSellerNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderSellerNameColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderSellerShortCodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderSellerShortCodeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderShipperNameColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderShipperNameColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderShipperShortCodeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderShipperShortCodeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderSplitColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderSplitColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderStatisticalValueColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderStatisticalValueColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderStatusColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderStatusColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderSupplementaryUnitsColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderSupplementaryUnitsColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTaxlinesColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTaxlinesColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTaxPointDateColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTaxPointDateColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTotalCustomsValueColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTotalCustomsValueColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTotalDutyColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTotalDutyColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTotalDutyPaidColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTotalDutyPaidColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTotalOtherColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTotalOtherColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTotalOtherPaidColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTotalOtherPaidColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTotalVatColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTotalVatColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTotalVatPaidColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTotalVatPaidColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTotalVatValueColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTotalVatValueColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTraderReferenceColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTraderReferenceColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTransportIdColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTransportIdColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTransportModeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTransportModeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTransportTypeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTransportTypeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderTypeColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderTypeColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderValuationIndicatorsColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderValuationIndicatorsColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderValuationMethodColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderValuationMethodColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderVatAdjustmentAmountColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderVatAdjustmentAmountColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderVatAdjustmentCurrencyColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderVatAdjustmentCurrencyColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderVatAdjustmentExchangeRateColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderVatAdjustmentExchangeRateColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportGridBuilderWarehouseIdColumnCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportGridBuilderWarehouseIdColumnCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportPreviewPresenterCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportPreviewPresenterCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportPreviewPresenterDescription {
            get {
                return ResourceManager.GetString("CdsDeclarationReportPreviewPresenterDescription", resourceCulture);
            }
        }

        internal static string CdsDeclarationReportsCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationReportsCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationStateDoesNotAllowDeletionCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationStateDoesNotAllowDeletionCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationStateDoesNotAllowDeletionExplanation {
            get {
                return ResourceManager.GetString("CdsDeclarationStateDoesNotAllowDeletionExplanation", resourceCulture);
            }
        }

        internal static string CdsDeclarationStateDoesNotAllowDeletionMessage {
            get {
                return ResourceManager.GetString("CdsDeclarationStateDoesNotAllowDeletionMessage", resourceCulture);
            }
        }

        internal static string CdsDeclarationStateHostDialogErrorActivityName {
            get {
                return ResourceManager.GetString("CdsDeclarationStateHostDialogErrorActivityName", resourceCulture);
            }
        }

        internal static string CdsDeclarationStateHostDialogErrorMessage {
            get {
                return ResourceManager.GetString("CdsDeclarationStateHostDialogErrorMessage", resourceCulture);
            }
        }

        internal static string CdsDeclarationStateHostDialogViewCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationStateHostDialogViewCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationTraderDressRehearsalCreationFromTemplateViewCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationTraderDressRehearsalCreationFromTemplateViewCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationTraderDressRehearsalDeclarationTypeViewTabName {
            get {
                return ResourceManager.GetString("CdsDeclarationTraderDressRehearsalDeclarationTypeViewTabName", resourceCulture);
            }
        }

        internal static string CdsDeclarationUcrCreationCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationUcrCreationCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationUpdateDcrMainInstruction {
            get {
                return ResourceManager.GetString("CdsDeclarationUpdateDcrMainInstruction", resourceCulture);
            }
        }

        internal static string CdsDeclarationUpdateDucrMessage {
            get {
                return ResourceManager.GetString("CdsDeclarationUpdateDucrMessage", resourceCulture);
            }
        }

        internal static string CdsDeclarationValidationCaption {
            get {
                return ResourceManager.GetString("CdsDeclarationValidationCaption", resourceCulture);
            }
        }

        internal static string CdsDeclarationValidationResultsView {
            get {
                return ResourceManager.GetString("CdsDeclarationValidationResultsView", resourceCulture);
            }
        }

        internal static string CdsDefermentAuthorisationInformationCaption {
            get {
                return ResourceManager.GetString("CdsDefermentAuthorisationInformationCaption", resourceCulture);
            }
        }

        internal static string CdsDefermentAuthorisationInformationMessage {
            get {
                return ResourceManager.GetString("CdsDefermentAuthorisationInformationMessage", resourceCulture);
            }
        }

        internal static string CdsDefermentAuthorisationInformationTitle {
            get {
                return ResourceManager.GetString("CdsDefermentAuthorisationInformationTitle", resourceCulture);
            }
        }

        internal static string CdsDocumentAuthorisationInformationCaption {
            get {
                return ResourceManager.GetString("CdsDocumentAuthorisationInformationCaption", resourceCulture);
            }
        }

        internal static string CdsDocumentAuthorisationInformationMessage {
            get {
                return ResourceManager.GetString("CdsDocumentAuthorisationInformationMessage", resourceCulture);
            }
        }

        internal static string CdsDocumentAuthorisationInformationTitle {
            get {
                return ResourceManager.GetString("CdsDocumentAuthorisationInformationTitle", resourceCulture);
            }
        }

        internal static string CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDeleteDocumentCaption {
            get {
                return ResourceManager.GetString("CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDeleteDocumentCaption", resourceCulture);
            }
        }

        internal static string CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDeleteDocumentDetail {
            get {
                return ResourceManager.GetString("CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDeleteDocumentDetail", resourceCulture);
            }
        }

        internal static string CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDeleteDocumentMessage {
            get {
                return ResourceManager.GetString("CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDeleteDocumentMessage", resourceCulture);
            }
        }

        internal static string CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDocumentUploadingCaption {
            get {
                return ResourceManager.GetString("CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDocumentUploadingCaption", resourceCulture);
            }
        }

        internal static string CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDocumentUploadingDetail {
            get {
                return ResourceManager.GetString("CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDocumentUploadingDetail", resourceCulture);
            }
        }

        internal static string CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDocumentUploadingMessage {
            get {
                return ResourceManager.GetString("CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDocumentUploadingMessage", resourceCulture);
            }
        }

        internal static string CdsExportC21DeclarationCaption {
            get {
                return ResourceManager.GetString("CdsExportC21DeclarationCaption", resourceCulture);
            }
        }

        internal static string CdsExportDeclarationOleDataCaption {
            get {
                return ResourceManager.GetString("CdsExportDeclarationOleDataCaption", resourceCulture);
            }
        }

        internal static string CdsExportDeclarationUcrCreationCaption {
            get {
                return ResourceManager.GetString("CdsExportDeclarationUcrCreationCaption", resourceCulture);
            }
        }

        internal static string CdsExportFullDeclarationCaption {
            get {
                return ResourceManager.GetString("CdsExportFullDeclarationCaption", resourceCulture);
            }
        }

        internal static string CdsExportSimplifiedDeclarationCaption {
            get {
                return ResourceManager.GetString("CdsExportSimplifiedDeclarationCaption", resourceCulture);
            }
        }

        internal static string CdsExportSupplementaryDeclarationCaption {
            get {
                return ResourceManager.GetString("CdsExportSupplementaryDeclarationCaption", resourceCulture);
            }
        }

        internal static string CdsFsdCalculationView {
            get {
                return ResourceManager.GetString("CdsFsdCalculationView", resourceCulture);
            }
        }

        internal static string CdsGrossMassCalculationManagerUnableToApportionGrossMassCaption {
            get {
                return ResourceManager.GetString("CdsGrossMassCalculationManagerUnableToApportionGrossMassCaption", resourceCulture);
            }
        }

        internal static string CdsGrossMassCalculationManagerUnableToApportionGrossMassDetail {
            get {
                return ResourceManager.GetString("CdsGrossMassCalculationManagerUnableToApportionGrossMassDetail", resourceCulture);
            }
        }

        internal static string CdsGrossMassCalculationManagerUnableToApportionGrossMassMessage {
            get {
                return ResourceManager.GetString("CdsGrossMassCalculationManagerUnableToApportionGrossMassMessage", resourceCulture);
            }
        }

        internal static string CdsImportClearanceRequestCaption {
            get {
                return ResourceManager.GetString("CdsImportClearanceRequestCaption", resourceCulture);
            }
        }

        internal static string CdsMenuGroupName {
            get {
                return ResourceManager.GetString("CdsMenuGroupName", resourceCulture);
            }
        }

        internal static string CdsModuleControllerCannotArriveInventoryLinkedDeclarationCaption {
            get {
                return ResourceManager.GetString("CdsModuleControllerCannotArriveInventoryLinkedDeclarationCaption", resourceCulture);
            }
        }
    }
}

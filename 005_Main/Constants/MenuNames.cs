namespace CYRETIX.Sequoia.Client.Interface.Constants
{
    public class MenuNames
    {
        public const string MainMenuUri = "bar://mainMenu";
        public const string FileMenuUri = "subMenu://fileMenu";
        public const string FileNewMenuUri = "subMenu://newMenu";
        public const string DataMenuUri = "subMenu://dataMenu";
        public const string HelpMenuUri = "subMenu://helpMenu";
        public const string SettingsMenuUri = "subMenu://settingsMenu";
        public const string ToolsMenuUri = "subMenu://toolsMenu";
        public const string MainToolbarUri = "bar://toolbar";
        public const string FindMenuUri = "subMenu://findMenu";
        public const string NavigationToolbarUri = "bar://navigationToolbar";

        // Context Menus
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public const string MainViewTabContextMenuUri = "popupMenu://mainViewTabControl";
        public const string TorroVikListContextMenuUri = "contextMenu://torroVikListContextMenu";     
        public const string MainErtsInventoryListContextMenu = "contextMenu://ertsListContextMenu";
        public const string UKDeclarationListGridContextMenu = "contextMenu://ukDeclarationListContextMenu";
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public const string OfflineDeclarationListGridContextMenu = "contextMenu://offlineDeclarationListContextMenu";
        public const string OfflineImportDeclarationListGridContextMenu = "contextMenu://offlineImportDeclarationListContextMenu";
        public const string MainShipmentListContextMenu = "contextMenu://shipmentListContextMenu";
        public const string MainRoadImportJobListContextMenu = "contextMenu://roadImportJobListContextMenu";
        /// <summary>
        /// The value drops the NonRoadImport part of the name and reads jobListContextMenu, so
        /// match on the value, not the constant name.
        /// </summary>
        public const string MainNonRoadImportJobListContextMenu = "contextMenu://jobListContextMenu";
        public const string MainDepListContextMenu = "contextMenu://depListContextMenu";
        public const string WorksheetListContextMenu = "contextMenu://worksheetListContextMenu";
        public const string CdsWorksheetListContextMenu = "contextMenu://cdsWorksheetListContextMenu";
        public const string ProductListContextMenu = "contextMenu://productListContextMenu";
        public const string UKCfspDeclarationListGridContextMenu = "contextMenu://ukCfspDeclarationListContextMenu";
        public const string FindWarehouseStockContextMenu = "contextMenu://findWarehouseStockContextMenu";
        public const string StockDetailsIncompleteContextMenu = "contextMenu://findWarehouseStockContextMenu";
        public const string StockItemsContextMenu = "contextMenu://stockItemContextMenu";
        public const string StockRemovalExceptionsContextMenu = "contextMenu://stockRemovalExceptionsContextMenu";
        public const string CustomsWarehousingMenuUri = "subMenu://customsWarehousingMenu";
        public const string FindWarehouseRemovalsContextMenu = "contextMenu://findWarehouseRemovalsContextMenu";
        public const string DutyVatLiabilityReportContextMenu = "contextMenu://dutyVatLiabilityReportContextMenu";
        public const string CustomsWarehousingAuditReportContextMenu = "contextMenu://customsWarehousingAuditReportContextMenu";
        public const string CustomsWarehousingDeclarationsAwaitingAcceptanceContextMenu = "contextMenu://customsWarehousingDeclarationsAwaitingAcceptanceContextMenu";

        /// <summary>
        /// Most entries below spell their path in PascalCase, while those above use camelCase, so
        /// copy each value exactly rather than retyping it.
        /// </summary>
        public const string TransportDriverDetailSummaryContextMenu = "contextMenu://TransportDriverDetailSummaryContextMenu";
        public const string MainAirlineFallbackMenu = "subMenu://mainAirLineFallbackMenu";
        /// <summary>
        /// The value lacks the Iata part of the constant name.
        /// </summary>
        public const string TransportIataOtherChargeCodeSummaryContextMenu = "contextMenu://TransportOtherChargeCodeSummaryContextMenu";
        public const string TransportFreightStatusUpdateContextMenu = "contextMenu://transportFreightStatusUpdateContextMenu";
        public const string ScreeningMethodContextMenu = "contextMenu://ScreeningMethodContextMenu";
        public const string RegulatedAgentContextMenu = "contextMenu://RegulatedAgentContextMenu";
        public const string ChargeCodesContextMenu = "contextMenu://ChargeCodesContextMenu";
        public const string ExchangeRateContextMenu = "contextMenu://ExchangeRateContextMenu";
        public const string ExchangeRateEditorContextMenu = "contextMenu://ExchangeRateEditorContextMenu";
        public const string PaymentTermsContextMenu = "contextMenu://PaymentTermsContextMenu";
        public const string VatCodeContextMenu = "contextMenu://VatCodeContextMenu";
        public const string VatRateContextMenu = "contextMenu://VatRateContextMenu";
        public const string AirWaybillStockContextMenu = "contextMenu://AirWaybillStockContextMenu";

        public const string PurchaseInvoiceContextMenu = "contextMenu://PurchaseInvoiceContextMenu";
        public const string OutstandingAccrualsContextMenu = "contextMenu://OutstandingAccrualsContextMenu";
        public const string OutstandingSalesContextMenu = "contextMenu://OutstandingSalesContextMenu";
        public const string SalesInvoiceListContextMenu = "contextMenu://SalesInvoiceListContextMenu";
        /// <summary>
        /// This value and several below end in GridBuilder rather than ContextMenu.
        /// </summary>
        public const string AccountsDataTransferBatchListGridBuilderContextMenu = "contextMenu://AccountsDataTransferBatchListGridBuilder";
        public const string ProfitAndLossSummaryListGridBuilderContextMenu = "contextMenu://ProfitAndLossSummaryListGridBuilder";
        public const string TransitGuaranteeListContextMenu = "contextMenu://TransitGuaranteeListContextMenu";
        public const string ExternalJobReferenceTypeGridBuilderContextMenu = "contextMenu://ExternalJobReferenceTypeGridBuilder";
        /// <summary>
        /// The value lacks the Job prefix of the constant name.
        /// </summary>
        public const string JobChargeableDimensionGridBuilderContextMenu = "contextMenu://ChargeableDimensionGridBuilder";
        public const string ExternalRemovalDataListContextMenu = "contextMenu://ExternalRemovalDataListContextMenu";
        /// <summary>
        /// This is the only value ending in ListGridContextMenu; the other declaration lists end in
        /// ListContextMenu.
        /// </summary>
        public const string SafetyAndSecurityDeclarationListGridContextMenu = "contextMenu://safetyAndSecurityDeclarationListGridContextMenu";
    }
}

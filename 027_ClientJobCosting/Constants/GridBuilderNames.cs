namespace CYRETIX.Sequoia.Client.JobCosting.Constants
{
    public static class GridBuilderNames
    {
        public const string ExchangeRatesListGridBuilder = "grid://exchangeRateListGridBuilder";
        /// <summary>
        /// The key ends in GridBuilder although the constant's name ends in Grid.
        /// </summary>
        public const string ExchangeRateBuyingSellingRateGrid = "grid://exchangeRateBuyingSellingRateGridBuilder";
        public const string ChargeCodeListGridBuilder = "grid://chargeCodeListGridBuilder";
        public const string PaymentTermsGridBuilder = "grid://paymentTermsListGridBuilder";
        public const string VatCodesGridBuilder = "grid://vatCodesGridBuilder";
        public const string VatRatesGridBuilder = "grid://vatRatesGridBuilder";
        public const string SalesInvoiceGridBuilder = "grid://salesInvoiceGridBuilder";
        public const string ConsolidatedSalesInvoiceGridBuilder = "grid://consolidatedSalesInvoiceGridBuilder";
        public const string SupplierPurchaseInvoiceGridBuilder = "grid://supplierPurchaseInvoiceGridBuilder";
        public const string OutstandingAccrualsGridBuilder = "grid://outstandingAccrualsGridBuilder";
        public const string OutstandingSalesGridBuilder = "grid://outstandingSalesGridBuilder";
        public const string SalesInvoiceListGridBuilder = "grid://salesInvoiceListGridBuilder";
        public const string TransferBatchEditorGridBuilder = "grid://transferBatchEditorGridBuilder";
        /// <summary>
        /// The key carries an accountsData prefix that the constant's name lacks.
        /// </summary>
        public const string TransferBatchListGridBuilder = "grid://accountsDataTransferBatchListGridBuilder";
        /// <summary>
        /// Code has to use this constant name exactly as spelled; its key text is spelled
        /// differently.
        /// </summary>
        public const string SalesInvoiceAwiatingActionListGridBuilder = "grid://salesInvoiceAwaitingActionListGridBuilder";
        public const string ProfitAndLossSummaryListGridBuilder = "grid://profitAndLossSummaryListGridBuilder";
    }
}

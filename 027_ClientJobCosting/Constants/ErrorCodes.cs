namespace CYRETIX.Sequoia.Client.JobCosting.Constants {
  /// <summary>
  /// The Job costing error codes.
  /// </summary>
  public class ErrorCodes {
    #region Constants

    /// <summary>
    /// The charge code list fetch data error.
    /// </summary>
    public const string ChargeCodeListFetchDataError = "800000";

    /// <summary>
    /// The exchange rate list fetch data error.
    /// </summary>
    public const string ExchangeRateListFetchDataError = "800001";

    /// <summary>
    /// The payment terms list fetch data error.
    /// </summary>
    public const string PaymentTermsListFetchDataError = "800002";

    /// <summary>
    /// The VAT codes list fetch data error.
    /// </summary>
    public const string VatCodesListFetchDataError = "800003";

    /// <summary>
    /// The sales invoice fetch data error.
    /// </summary>
    public const string SalesInvoiceFetchDataError = "800004";

    /// <summary>
    /// The purchase invoice list fetch data error.
    /// </summary>
    public const string PurchaseInvoiceListFetchDataError = "800005";

    /// <summary>
    /// The outstanding accruals fetch data error.
    /// </summary>
    public const string OutstandingAccrualsListFetchDataError = "800006";

    /// <summary>
    /// The outstanding sales fetch data error.
    /// </summary>
    public const string OutstandingSalesListFetchDataError = "800007";

    /// <summary>
    /// The sales invoice list fetch data error.
    /// </summary>
    public const string SalesInvoiceListFetchDataError = "800008";

    /// <summary>
    /// The JobCosting editor error fetching data.
    /// </summary>
    public const string JobCostingEditorFetchDataError = "800009";

    /// <summary>
    /// The SupplierPurchase Invoice error fetching data.
    /// </summary>
    public const string PurchaseInvoiceFetchDataError = "800010";

    /// <summary>
    /// The job costing control editor fetch data error.
    /// </summary>
    public const string JobCostingControlEditorFetchDataError = "800011";

    /// <summary>
    /// The account data transfer batch editor fetch data error.
    /// </summary>
    public const string TransferBatchEditorFetchDataError = "800012";
    
    /// <summary>
    /// The account data transfer batch list fetch data error.
    /// </summary>
    public const string TransferBatchListFetchDataError = "800013";

    /// <summary>
    /// The Exchange Rate error fetching data.
    /// </summary>
    public const string ExchangeRateFetchDataError = "800014";

    /// <summary>
    /// The Charge Code error fetching data.
    /// </summary>
    public const string ChargeCodeFetchDataError = "800015";

    /// <summary>
    /// The VAT Code error fetching data.
    /// </summary>
    public const string VatCodesFetchDataError = "800016";

    /// <summary>
    /// The Payment Terms error fetching data.
    /// </summary>
    public const string PaymentTermsFetchDataError = "800017";

    /// <summary>
    /// The CRM Defaults error fetching data.
    /// </summary>
    public const string CrmDefaultsFetchDataError = "800018";

    /// <summary>
    /// The sales invoice fetch exchange rates data error
    /// </summary>
    public const string SalesInvoiceFetchExchangeRateDataError = "800019";

    #endregion
  }
}

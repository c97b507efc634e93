namespace CYRETIX.Sequoia.Client.JobCosting.Constants {

  /// <summary>
  /// The command names.
  /// </summary>
  public class CommandNames {
    /// <summary>
    /// The Show charge code list command
    /// </summary>
    public const string ShowChargeCodeList = "command://showChargeCodeList";

    /// <summary>
    /// The show exchange rates list command
    /// </summary>
    public const string ShowExchangeRatesList = "command://showExchangeRatesList";

    /// <summary>
    /// The show payments term list command
    /// </summary>
    public const string ShowPaymentTermsList = "command://showPaymentTermsList";

    /// <summary>
    /// The show VAT codes list command
    /// </summary>
    public const string ShowVatCodesList = "command://showVatCodesList";

    /// <summary>
    /// The show job costing editor command
    /// </summary>
    public const string ShowJobCostingEditor = "command://showJobCostingEditor";

    /// <summary>
    /// The show job costing control command
    /// </summary>
    public const string ShowJobCostingControl = "command://showJobCostingControl";

    /// <summary>
    /// The job Costing Conslidation command
    /// </summary>
    public const string JobCostingConsolidatedInvoice = "command://buildConsolidatedInvoiceCommand";
  }
}

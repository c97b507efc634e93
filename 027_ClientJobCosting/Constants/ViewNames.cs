namespace CYRETIX.Sequoia.Client.JobCosting.Constants {
  /// <summary>
  /// View names for the task region manager view registrations.
  /// </summary>
  public class ViewNames {
    #region Constants

    /// <summary>
    /// Job costing editor view name
    /// </summary>
    internal const string JobCostingEditor = "view://jobCostingEditor";

    /// <summary>
    /// Sales Invoice editor view name
    /// </summary>
    internal const string SalesInvoiceEditor = "view://salesInvoiceEditor";

    /// <summary>
    /// Purchase Invoice Creation editor view name
    /// </summary>
    internal const string PurchaseInvoiceCreationEditor = "view://purchaseInvoiceCreationEditor";

    /// <summary>
    /// Purchase Invoice editor view name
    /// </summary>
    internal const string PurchaseInvoiceEditor = "view://purchaseInvoiceEditor";

    /// <summary>
    /// JobCosting Transfer To Accounting System Editor view name.
    /// </summary>
    internal const string TransferToAccountingSystem = "view://transferToAccountingSystemEditor";

    /// <summary>
    /// The apportion cost dialog view.
    /// </summary>
    internal const string ApportionCostDialogView = "view://apportionCostDialogView";

    /// <summary>
    /// The consolidated sales invoice creation editor.
    /// </summary>
    internal const string ConsolidatedSalesInvoiceCreationEditor = "view://consolidatedSalesInvoiceCreationEditor";

    #endregion
  }
}

namespace CYRETIX.Sequoia.Client.JobCosting.Constants {
  using System;

  /// <summary>
  /// Provides the names for the modules views, presenters and commands.
  /// </summary>
  public static class ModuleConstants {
    /// <summary>
    /// The charge code editor presenter name.
    /// </summary>
    public const string ChargeCodeEditorPresenterName = "editor://chargeCode";

    /// <summary>
    /// The jobCosting exchange rates presenter name.
    /// </summary>
    public const string ExchangeRatesPresenterName = "editor://exchangeRate";

    /// <summary>
    /// The payment terms editor presenter name.
    /// </summary>
    public const string PaymentTermsEditorPresenterName = "editor://paymentTerms";

    /// <summary>
    /// The VAT code editor presenter name.
    /// </summary>
    public const string VatCodeEditorPresenterName = "editor://vatCode";

    /// <summary>
    /// Crm Job Costing editor presenter name
    /// </summary>
    public const string CrmJobCostingName = "editor://crmJobCostingDefault";

    /// <summary>
    /// JobSummary view name.
    /// </summary>
    public const string JobCostingJobSummaryViewName = "jobCostingSummaryView://Job";

    /// <summary>
    /// The jobCosting Job Summary Presenter name.
    /// </summary>
    public const string JobCostingJobSummaryPresenterName = "jobCostingSummaryPresenter://Job";

    /// <summary>
    /// Shipment Summary view name.
    /// </summary>
    public const string JobCostingShipmentSummaryViewName = "jobCostingSummaryView://Shipment";

    /// <summary>
    /// The jobCosting Shipment Summary Presenter name.
    /// </summary>
    public const string JobCostingShipmentSummaryPresenterName = "jobCostingSummaryPresenter://Shipment";

    /// <summary>
    /// Consolidation Summary view name.
    /// </summary>
    public const string JobCostingConsolidationSummaryViewName = "jobCostingSummaryView://Consolidation";

    /// <summary>
    /// The jobCosting Consolidation Summary Presenter name.
    /// </summary>
    public const string JobCostingConsolidationSummaryPresenterName = "jobCostingSummaryPresenter://Consolidation";

    /// <summary>
    /// The jobCosting Agent Inventory Summary view name.
    /// </summary>
    public const string JobCostingAgentInventorySummaryViewName = "jobCostingSummaryView://AgentInventory";

    /// <summary>
    /// The jobCosting QUANEBEX Inventory Summary view name.
    /// </summary>
    public const string JobCostingQuanebexInventorySummaryViewName = "jobCostingSummaryView://QuanebexInventory";

    /// <summary>
    /// The jobCosting Agent Inventory Summary Presenter name.
    /// </summary>
    public const string JobCostingAgentInventorySummaryPresenterName = "jobCostingSummaryPresenter://AgentInventory";

    /// <summary>
    /// The jobCosting ESTF Inventory Summary Presenter name.
    /// </summary>
    public const string JobCostingQuanebexInventorySummaryPresenterName = "jobCostingSummaryPresenter://QuanebexInventory";

    /// <summary>
    /// The jobCosting editor presenter name.
    /// </summary>
    public const string JobCostingEditorPresenter = "presenter://JobCostingeditor";

    /// <summary>
    /// The Job Costing Job Task name.
    /// </summary>
    public const string JobCostingEditorTask = "jobTask://jobCosting";

    /// <summary>
    /// JobCosting Jobbing cache component endpoint name.
    /// </summary>
    public const string JobCostingServiceClientEndpointName = "endPointJobCostingServiceNetTcp";

    /// <summary>
    /// The sales invoice editor presenter name.
    /// </summary>
    public const string SalesInvoiceEditorPresenterName = "presenter://SalesInvoiceEditor";

    /// <summary>
    /// The sales invoice editor view name.
    /// </summary>
    public const string SalesInvoiceEditorViewName = "view://SalesInvoiceEditor";

    /// <summary>
    /// Holds the Supplier Purchase Invoice URI template.
    /// </summary>
    public const string SupplierPurchaseInvoiceUri = "presenter://supplierPurchaseInvoice";

    /// <summary>
    /// Holds the Outstanding Accruals List URI template.
    /// </summary>
    public const string OutstandingAccrualsListUri = "presenter://outstandingAccruals";

    /// <summary>
    /// Holds the Outstanding Sales List URI template.
    /// </summary>
    public const string OutstandingSalesListUri = "presenter://outstandingSales";

    /// <summary>
    /// Holds the Sales Invoice List URI template.
    /// </summary>
    public const string SalesInvoiceListUri = "presenter://salesInvoices";

    /// <summary>
    /// Holds the Account Data Transfer Batch List URI template.
    /// </summary>
    public const string AccountsDataTransferBatchesUri = "presenter://accountsDataTransferBatches";

    /// <summary>
    /// Holds the Sales Invoice Awaiting Action List URI template.
    /// </summary>
    public const string SalesInvoiceAwaitingActionListUri = "presenter://salesInvoicesAwaitingAction";

    /// <summary>
    /// Holds the Profit And Lost Find List URI template.
    /// </summary>
    public const string ProfitAndLostFindListUri = "presenter://profitAndLoss";

    /// <summary>
    /// The profit and loss find query repository name.
    /// </summary>
    public const string ProfitAndLossFindQueryRepositoryName = @"query:\\jobCostingProfitAndLossFind";

    /// <summary>
    /// Module URI.
    /// </summary>
    public const string ModuleUri = "module://jobCosting";

    /// <summary>
    /// Holds an id that we gonna use to lock all data transfer batch editors.
    /// </summary>
    public static Guid TransferBatchEditorCacheLockingId = new Guid("A207B94F-13B8-4871-8F93-7555B385DF1A");
  }
}

namespace CYRETIX.Sequoia.Client.JobCosting.Constants {

  /// <summary>The command names.</summary>
  public class ActionCommandNames {
    #region Constants

    /// <summary>The maintain charge codes privilege name.</summary>
    public const string MaintainChargeCodesPrivilegeName = "action://jobCosting/maintainChargeCodes";

    /// <summary>The maintain exchange rates privilege name.</summary>
    public const string MaintainExchangeRatesPrivilegeName = "action://jobCosting/maintainExchangeRates";

    /// <summary>The maintain payment terms privilege name.</summary>
    public const string MaintainPaymentTermsPrivilegeName = "action://jobCosting/maintainPaymentTerms";

    /// <summary>The maintain VAT codes privilege name.</summary>
    public const string MaintainVatCodesPrivilegeName = "action://jobCosting/maintainVatCodes";

    // JOB COSTING CONTROL MENU PAGE
    // ---------------------------------------------------

    /// <summary>The create sales invoices.</summary>
    public const string CreateSalesInvoices = "action://jobCosting/createSalesInvoices";

    /// <summary>The authorised to generate sales invoices.</summary>
    public const string AuthorisedToGenerateSalesInvoices = "action://jobCosting/authorisedToGenerateSalesInvoices";

    /// <summary>The authorised to reconcile purchase invoices.</summary>
    public const string AuthorisedToReconcilePurchaseInvoices = "action://jobCosting/allowReconciliation";

    /// <summary>The authorised to generate credit notes.</summary>
    public const string AuthorisedToGenerateCreditNotes = "action://jobCosting/authorisedToGenerateCreditNotes";

    /// <summary>The transfer data to accounting system.</summary>
    public const string TransferDataToAccountingSystem = "action://jobCosting/transferToAccountingSystem";

    /// <summary>The allow job costing complete.</summary>
    public const string AllowJobCostingComplete = "action://jobCosting/allowJobCostingComplete";

    /// <summary>The edit sales invoice.</summary>
    public const string AmendSalesInvoices = "action://jobCosting/amendSalesInvoices";

    /// <summary>The authorised to delete sales invoice.</summary>
    public const string AuthorisedToDeleteSalesInvoices = "action://jobCosting/authorisedToDeleteSalesInvoices";

    /// <summary>The authorised to Maintain Supplier Purchase Invoices .</summary>
    public const string AuthorisedToMaintainSupplierPurchaseInvoices = "action://jobCosting/maintainSupplierPurchaseInvoice";

    /// <summary>The authorised to delete Supplier Purchase Invoice .</summary>
    public const string AuthorisedToDeletePurchaseInvoices = "action://jobCosting/deletePurchaseInvoice";

    /// <summary>The authorised to profit and loss reports.</summary>
    public const string AuthorisedToProfitAndLossReports = "action://jobCosting/accessProfitAndLossReport";

    /// <summary>The authorised to change sales invoice's currency.</summary>
    public const string AuthorisedToChangeSalesInvoiceCurrency = "action://jobCosting/authorisedToChangeSalesInvoiceCurrency";

    /// <summary>The authorised to manage exchange rates.</summary>
    public const string AuthorisedToManageExchangeRates = "action://jobCosting/maintainExchangeRates";
    #endregion
  }
}

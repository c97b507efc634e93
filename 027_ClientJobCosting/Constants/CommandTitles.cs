namespace CYRETIX.Sequoia.Client.JobCosting.Constants {

  /// <summary>The command titles.</summary>
  public class CommandTitles {
    #region Constants

    /// <summary>The charge codes name.</summary>
    public const string ChargeCodes = "Data - Job Costing - Reference Data - Charge Codes";

    /// <summary>The exchange rate name.</summary>
    public const string ExchangeRates = "Data - Job Costing - Reference Data - Exchange Rates";
    
    /// <summary>The payment terms name.</summary>
    public const string PaymentTerms = "Data - Job Costing - Reference Data - Payment Terms";

    /// <summary>The VAT codes name.</summary>
    public const string VatCodes = "Data - Job Costing - Reference Data - Vat Codes";

    /// <summary>The job costing editor name.</summary>
    public const string ShowJobCostingEditor = "Jobs List - Job Costing Editor";

    /// <summary>The job costing control editor.</summary>
    public const string JobCostingControl = "Data - Job Costing - Job Costing Control";

    #endregion
  }
}

namespace CYRETIX.Sequoia.Client.JobCosting.ConsolidatedSalesInvoiceCreation {
  using System;
  using Common.Domain.Entities.Lookup;

  /// <summary>
  /// Holds the output of the new Consolidated Invoice dialog.
  /// </summary>
  public class ConsolidatedSalesInvoiceCreationArgs {
    /// <summary>
    /// Gets or sets the Invoicee account lookup.
    /// </summary>
    public IAccountLookup InvoiceeLookup { get; set; }

    /// <summary>
    /// Gets or sets the date range from which to query sales. 
    /// </summary>
    public DateTime DateFrom { get; set; }

    /// <summary>
    /// Gets or sets the date range to which to query sales.
    /// </summary>
    public DateTime DateTo { get; set; }
  }
}

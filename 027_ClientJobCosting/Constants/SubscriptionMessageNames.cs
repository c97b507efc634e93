namespace CYRETIX.Sequoia.Client.JobCosting.Constants {
  /// <summary>
  /// Holds the subscription message names.
  /// </summary>
  internal static class SubscriptionMessageNames {
    /// <summary>
    /// Holds the sales invoice generated message name.
    /// </summary>
    internal static string SalesInvoiceGeneratedMessageName = "salesInvoiceGeneratedEvent";

    /// <summary>
    /// Holds the sales invoice saved message name.
    /// </summary>
    internal static string SalesInvoiceSavedMessageName = "salesInvoiceSavedEvent";
    
    /// <summary>
    /// Holds the purchase invoice saved name
    /// </summary>
    internal static string PurchaseInvoiceSavedMessageName = "purchaseInvoiceSaved";

    /// <summary>
    /// Holds the CRM Job Costing Defaults updated message name.
    /// </summary>
    internal static string CrmJobCostingDefaultsUpdatedMessageName = "crmJobCostingDefaultsUpdatedEvent";

    /// <summary>
    /// Holds the charge code updated message name.
    /// </summary>
    internal static string ChargeCodeUpdatedMessageName = "chargeCodeUpdatedEvent";

    /// <summary>
    /// Holds the vat code updated message name.
    /// </summary>
    internal static string VatCodeUpdatedMessageName = "vatCodeUpdatedEvent";

    /// <summary>
    /// Holds the charge lines saved message.
    /// </summary>
    internal static string ChargeLinesSavedMessageName = "chargeLinesSavedEvent";

    /// <summary>
    /// Holds the multiple charge lines saved message.
    /// </summary>
    internal static string MultipleChargeLinesSavedMessageName = "multipleChargeLinesSavedEvent";
  }
}

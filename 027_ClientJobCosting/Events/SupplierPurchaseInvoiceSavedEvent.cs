namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Client.JobCosting.DataModel;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// The supplier purchase invoice saved event.
    /// </summary>
    public class SupplierPurchaseInvoiceSavedEvent : CompositeEvent<SupplierPurchaseInvoiceSavedPayload>
    {
    }
}

namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Designates an event for creating a new Supplier Purchase invoice
    /// </summary>
    public class CreateNewSupplierPurchaseInvoiceEvent : CompositeEvent<object>
    {
    }
}

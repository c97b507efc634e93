namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// The supplier purchase invoice created event.
    /// </summary>
    public class SupplierPurchaseInvoiceCreatedEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}

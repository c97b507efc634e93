namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Designates an event for opening a Purchase invoice
    /// </summary>
    public class OpenPurchaseInvoiceEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}

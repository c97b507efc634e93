namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Designates an event for amending a Sales invoice
    /// </summary>
    public class AmendSalesInvoiceEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}

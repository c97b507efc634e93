namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Designates an event for creating a new Sales invoice
    /// </summary>
    public class CreateNewSalesInvoiceEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}

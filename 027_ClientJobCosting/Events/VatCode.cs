namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// The Payment Terms Updated Event.
    /// </summary>
    public class PaymentTermsUpdatedEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}

namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// The Vat Code Updated Event.
    /// </summary>
    public class VatCodeUpdatedEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}

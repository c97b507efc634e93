namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Designates that CRM defaults with JobCosting defaults have been saved.
    /// </summary>
    public class CrmJobCostingDefaultsUpdatedEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}

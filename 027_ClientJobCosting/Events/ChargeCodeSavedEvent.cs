namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// The Charge Code Saved Event.
    /// </summary>
    public class ChargeCodeSavedEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}

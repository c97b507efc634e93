using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Transportation.Events {
    /// <summary>
    /// Event fired when a new <see cref="IIataOtherChargeCodeModel"/> is added to the system.
    /// </summary>
    public class IataOtherChargeCodeAddedEvent : Composite.WinForms.Events.CompositeEvent<IEntityIdentifier> { }
}

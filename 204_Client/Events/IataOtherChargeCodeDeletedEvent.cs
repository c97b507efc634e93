using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Transportation.Events {
    /// <summary>
    /// Event fired when an existing <see cref="IIataOtherChargeCodeModel"/> is deleted.
    /// </summary>
    public class IataOtherChargeCodeDeletedEvent : Composite.WinForms.Events.CompositeEvent<IEntityIdentifier> { }
}

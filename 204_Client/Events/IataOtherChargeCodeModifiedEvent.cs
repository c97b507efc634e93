using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Transportation.Events {
    /// <summary>
    /// Event fired when an existing <see cref="IIataOtherChargeCodeModel"/> is edited
    /// </summary>
    public class IataOtherChargeCodeModifiedEvent : Composite.WinForms.Events.CompositeEvent<IEntityIdentifier> {}
}

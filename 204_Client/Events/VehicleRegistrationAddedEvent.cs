/*
 * Internal composite event type carrying an IEntityIdentifier, with no members of its own.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Transportation.Events {
    internal class VehicleRegistrationAddedEvent : CompositeEvent<IEntityIdentifier> { }
}

/*
 * Internal composite event type whose payload is an IEntityIdentifier.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Transportation.Events {
    internal class DeleteDriverEvent : Composite.WinForms.Events.CompositeEvent<IEntityIdentifier> {
    }
}

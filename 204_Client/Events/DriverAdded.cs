/*
 * Internal composite event type whose payload is an untyped object.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Transportation.Events {
    internal class DriverAddedEvent : CompositeEvent<object> { }
}

/*
 * Event for a saved external job reference; its payload is untyped.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.Events
{
    public class ExternalJobReferenceSavedEvent : CompositeEvent<object>
    { }
}

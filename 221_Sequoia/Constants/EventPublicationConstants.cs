/*
 * Holds the event name published when a new job is raised.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.Constants
{
    internal static class EventPublicationConstants
    {
        internal const string NewJobEventName = "event://job/newJob";
    }
}

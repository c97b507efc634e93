// Written for the build: the event a customs declaration editor (129, 172) publishes with the job task status when the user
// cancels the declaration of a job task; the job module's customs action tasks (221) subscribe to it to drop the task's button.
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class CancelTaskButtonEvent : CompositeEvent<BusinessObjectSummary>
    {
    }
}

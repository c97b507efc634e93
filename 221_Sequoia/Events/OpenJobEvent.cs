/*
 * Event whose payload is a single JobHeader.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.Events
{
    public class OpenJobEvent : CompositeEvent<JobHeader>
    { }
}

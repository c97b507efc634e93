/*
 * Event whose payload is the identifier of a deleted external job reference.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.Events
{
    public class ExternalJobReferenceDeletedEvent : CompositeEvent<IEntityIdentifier>
    { }
}

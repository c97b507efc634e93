/*
 * Defines an event whose payload pairs a JobHeader with an IPersistenceController. The constructor
 * fixes both values, and the private setters keep them read-only after that. Unlike
 * CreateDepFromDeclarationEventArgs, it carries no JobTaskStatus.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.Events
{
    public class LinkJobToExistingDeclarationEvent : CompositeEvent<LinkJobToExistingDeclarationEventArgs>
    {
    }

    public class LinkJobToExistingDeclarationEventArgs
    {
        public JobHeader JobHeader { get; private set; }

        public IPersistenceController PersistenceController { get; private set; }

        public LinkJobToExistingDeclarationEventArgs(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            JobHeader = jobHeader;
            PersistenceController = persistenceController;
        }

    }
}

/*
 * Defines an event-aggregator event whose payload bundles a JobHeader, a JobTaskStatus and an
 * IPersistenceController, so that one publish hands a subscriber all three values. The constructor
 * sets each value once, and the private setters keep them read-only after that.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.Events
{
    public class CreateDepFromDeclarationEvent : CompositeEvent<CreateDepFromDeclarationEventArgs>
    {}

    public class CreateDepFromDeclarationEventArgs
    {
        public JobHeader JobHeader { get; private set; }
        
        public JobTaskStatus JobTaskStatus { get; private set; }
        public IPersistenceController PersistenceController { get; private set; }

        /// <summary>
        /// The parameter order differs from the property order: the controller comes first, then
        /// the header, then the status.
        /// </summary>
        public CreateDepFromDeclarationEventArgs(IPersistenceController persistenceController, JobHeader jobHeader, JobTaskStatus jobTaskStatus)
        {
            PersistenceController = persistenceController;
            JobHeader = jobHeader;
            JobTaskStatus = jobTaskStatus;
        }
    }
}

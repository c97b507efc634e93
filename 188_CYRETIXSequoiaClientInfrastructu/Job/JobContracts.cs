// Written for the build: the job page's task menu entry and the CDS declaration key that the job modules name here.
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    /// <summary>
    /// An entry of a job's "add task" menu: the key under which the job task presenter is registered ("jobTask://...").
    /// </summary>
    public class JobTaskContextMenuDescriptor
    {
        public JobTaskContextMenuDescriptor(string taskName)
        {
            TaskName = taskName;
        }

        public string TaskName { get; private set; }
    }

    /// <summary>
    /// The references that name a CDS declaration of a job (handed to the declaration commands of the customs action tasks).
    /// </summary>
    public class JobHeaderCdsDeclarationNaturalKey
    {
        public string LocalReferenceNumber { get; set; }

        public string MovenentReferenceNumber { get; set; }

        // the CDS client module (129) makes the key from the summary view's two references and adds the job's type
        // ("Air Import", ...), which its arrival authorisation provider reads
        public JobHeaderCdsDeclarationNaturalKey()
        {
        }

        public JobHeaderCdsDeclarationNaturalKey(string localReferenceNumber, string movementReferenceNumber)
        {
            LocalReferenceNumber = localReferenceNumber;
            MovenentReferenceNumber = movementReferenceNumber;
        }

        public string JobType { get; set; }
    }
}

/*
 * Links a task type string and an integer Position to one IIcsConsignmentTask.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Task
{
    public interface IConsignmentTaskStatus : ISequoiaEntity, IUniqueIdentifier
    {
        string TaskType { get; set; }
        
        int Position { get; set; }

        IIcsConsignmentTask IcsConsignment { get; set; }
    }
}

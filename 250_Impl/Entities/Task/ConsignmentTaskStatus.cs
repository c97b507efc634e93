/*
 * Status entry for a consignment task: a task type string, an integer Position and a direct
 * reference to the IIcsConsignmentTask it belongs to. It has no logic.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Task
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Task;

    public class ConsignmentTaskStatus : IConsignmentTaskStatus
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string TaskType { get; set; }
        public int Position { get; set; }
        public IIcsConsignmentTask IcsConsignment { get; set; }
    }
}

/*
 * Links a message id to the workflow instance handling it, with persistence.
 */
using System;

namespace CYRETIX.Sequoia.OrchestrationEngine
{
    public interface IWorkflowMapping
    {
        Guid Id { get; }
        string MessageId { get; }
        Guid WorkflowInstanceId { get; }

        void Save();
    }
}

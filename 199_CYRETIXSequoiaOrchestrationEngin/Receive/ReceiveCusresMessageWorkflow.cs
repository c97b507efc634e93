/*
 * Summarises the message log, then passes the message to the 04A or 912 hosted child workflow,
 * chosen by rule condition; exceptions are logged, announced and rethrown.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;

    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

    public sealed partial class ReceiveCusresMessageWorkflow : BaseEdiMessageWorkflow
    {
        public ReceiveCusresMessageWorkflow()
        {
            // Builds the activity tree and its data bindings.
            this.InitializeComponent();
        }
    }
}

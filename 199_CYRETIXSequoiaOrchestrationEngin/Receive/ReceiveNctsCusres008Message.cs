/*
 * Handles a received CUSRES 008 message: reads its movement reference number, finds the matching
 * NCTS arrival and movement, updates the arrival, marks both arrival-rejected, then records and
 * publishes the change; any exception is logged, published and rethrown.
 */
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive 
{
    public sealed partial class ReceiveNctsCusres008MessageWorkflow : BaseEdiMessageWorkflow
    {
        public ReceiveNctsCusres008MessageWorkflow()
        {
            // Builds the activity sequence, fault handler and property bindings; without this call
            // the workflow has no activities to run.
            InitializeComponent();
        }
    }
}

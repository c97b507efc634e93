/*
 * Defines a workflow that reads reference numbers from the incoming message, updates the NCTS
 * declaration and movement, prints TSAD or TAD reports, and publishes notifications; any exception
 * is logged, published and rethrown.
 */
using System.CodeDom;
using System.ComponentModel.Design;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed partial class ReceiveNctsCusdec029MessageWorkflow : BaseEdiMessageWorkflow
    {
        public ReceiveNctsCusdec029MessageWorkflow()
        {
            // Builds and binds the activity tree, so the workflow has no steps until this runs.
            InitializeComponent();
        }
    }
}

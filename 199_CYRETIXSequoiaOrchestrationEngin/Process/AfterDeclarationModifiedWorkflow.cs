/*
 * Handles a modified declaration held in Entity: when the IsDeclarationDeleted rule holds, it
 * post-processes the deletion and detaches stock removals. It then updates the job task and
 * notifies the data warehouse. Any exception is published, logged and rethrown.
 */
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    #region Using Directives

    #endregion // Using Directives

    public sealed partial class AfterDeclarationModifiedWorkflow : BaseBusinessObjectWorkflow
    {
        public AfterDeclarationModifiedWorkflow()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// This is the condition for the WasJobUpdated branch. UpdateJobTaskFromDeclaration runs
        /// earlier in the sequence, so JobUpdated is already set here, and true publishes its
        /// JobSummary as jobLinksUpdate.
        /// </summary>
        private void CheckJobUpdated(object sender, ConditionalEventArgs e)
        {
            e.Result = UpdateJobTaskFromDeclaration.JobUpdated;
        }

        #endregion // Methods
    }
}

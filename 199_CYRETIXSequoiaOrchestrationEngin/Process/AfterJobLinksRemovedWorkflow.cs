/*
 * Runs three steps on the declaration bound to Entity: updating its modified-on value, notifying
 * the data warehouse, then updating the agent inventory modified-on value. An exception is logged,
 * sent to RequestingClient as sendAfterJobLinksRemovedFailed, then rethrown; cancellation is only
 * logged.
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

    /// <summary>
    /// AfterJobLinksRemovedWorkflow for SQ 
    /// </summary>
    public sealed partial class AfterJobLinksRemovedWorkflow : BaseBusinessObjectWorkflow
    {
        public AfterJobLinksRemovedWorkflow()
        {
            InitializeComponent();
        }
    }
}

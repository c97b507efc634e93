using System.Workflow.ComponentModel;

using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    /// <summary>
    /// Describes a workflow that will process the message of type CUSDEC.
    /// </summary>
    public sealed partial class ProcessCusDecMessageWorkflow: BaseEdiMessageWorkflow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessCusDecMessageWorkflow"/> class.
        /// </summary>
        public ProcessCusDecMessageWorkflow()
        {
            this.InitializeComponent();
        }
    }
}

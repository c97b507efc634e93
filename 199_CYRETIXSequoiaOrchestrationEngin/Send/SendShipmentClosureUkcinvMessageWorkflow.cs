namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;

    /// <summary>
    /// Represents a workflow that composes and transmits a UK EDI ukcinv message to 
    /// 00A.
    /// </summary>
    public sealed partial class SendShipmentClosureUkcinvMessageWorkflow : BaseBusinessObjectWorkflow
    {
        /// <summary>
        /// Initialises a new instance of the SendShipmentClosureUkcinvMessageWorkflow
        /// workflow type.
        /// </summary>
        public SendShipmentClosureUkcinvMessageWorkflow()
        {
            InitializeComponent();
        }
    }
}

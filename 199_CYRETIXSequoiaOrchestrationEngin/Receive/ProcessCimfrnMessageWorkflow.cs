/*
 * Constructs the workflow whose designer-built activity tree finds the record for a received
 * message and renominates it.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed partial class ProcessCimfrnMessageWorkflow : BaseEdiMessageWorkflow
    {
        public ProcessCimfrnMessageWorkflow()
        {
            // Must run first: it builds all activities and bindings, then locks modification.
            InitializeComponent();
        }
    }
}

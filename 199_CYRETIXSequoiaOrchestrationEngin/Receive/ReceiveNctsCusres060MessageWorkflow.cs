/*
 * Builds this workflow; InitializeComponent chains MRN lookup, declaration and movement status
 * updates, and notifications, and adds fault logging with rethrow and cancellation logging.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive {
    public sealed partial class ReceiveNctsCusres060MessageWorkflow : BaseEdiMessageWorkflow {
        public ReceiveNctsCusres060MessageWorkflow()
        {
            InitializeComponent();
        }
    }
}

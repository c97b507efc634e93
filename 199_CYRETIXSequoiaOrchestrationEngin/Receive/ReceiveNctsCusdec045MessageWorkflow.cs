/*
 * Marks the declaration and movement found by the message's reference number as goods released
 * from transit.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive {
    public sealed partial class ReceiveNctsCusdec045MessageWorkflow : BaseEdiMessageWorkflow {
        public ReceiveNctsCusdec045MessageWorkflow() {
            // Builds the ordered activities and bindings; any fault is logged, published, then
            // rethrown.
            InitializeComponent();
        }
    }
}

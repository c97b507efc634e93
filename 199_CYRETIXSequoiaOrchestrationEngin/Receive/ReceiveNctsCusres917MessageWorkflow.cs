/*
 * Builds this workflow; InitializeComponent chains movement lookup from message references,
 * movement update, and notifications, and adds a fault handler that logs, publishes and rethrows.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive {
    public sealed partial class ReceiveNctsCusres917MessageWorkflow : BaseEdiMessageWorkflow {
        public ReceiveNctsCusres917MessageWorkflow()
        {
            InitializeComponent();
        }
    }
}

// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
// ReSharper restore CheckNamespace
{
    public sealed partial class AgentRequestToRenominateCimfrnWorkflow : BaseBusinessObjectWorkflow
    {
        public AgentRequestToRenominateCimfrnWorkflow()
        {
            // Builds the designer-defined activities: create the message and its log, populate the
            // CIMFRN message, then send it.
            InitializeComponent();
        }
    }
}

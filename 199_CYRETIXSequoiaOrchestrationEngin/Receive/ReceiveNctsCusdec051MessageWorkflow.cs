/*
 * Constructs the workflow for a received CUSDEC 051 message, taking its whole activity tree from
 * InitializeComponent.
 */
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed partial class ReceiveNctsCusdec051MessageWorkflow : BaseEdiMessageWorkflow
    {
        public ReceiveNctsCusdec051MessageWorkflow()
        {
            // Adds the activities in run order, with the fault handlers last, then sets
            // CanModifyActivities to false.
            InitializeComponent();
        }
    }
}

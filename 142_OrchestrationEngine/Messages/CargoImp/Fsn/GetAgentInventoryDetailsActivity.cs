/*
 * An empty sequence with no child activities: it only sets its name, so running it finishes
 * without doing any work.
 */
using System.Workflow.Activities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
    public class GetAgentInventoryDetailsActivity : SequenceActivity
    {
        public GetAgentInventoryDetailsActivity()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "GetAgentInventoryDetailsActivity";
        }
    }
}

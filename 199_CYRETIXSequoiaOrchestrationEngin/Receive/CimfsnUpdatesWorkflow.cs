namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;

    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;

    /// <summary>
    /// This class is the CQL entry point that handles incoming FSN messages.
    /// Work for ERTS is handled.
    /// Work for Agent Inventory Reconciliation is handled.
    /// </summary>
    public sealed partial class CimfsnUpdatesWorkflow : BaseEdiMessageWorkflow
    {
        /// <summary>
        /// Initializes a new instance of the CimfsnUpdatesWorkflow class.
        /// </summary>
        public CimfsnUpdatesWorkflow()
        {
            this.InitializeComponent();
        }
    }
}

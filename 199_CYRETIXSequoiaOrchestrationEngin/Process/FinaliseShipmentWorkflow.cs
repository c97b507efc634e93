using System;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    /// <summary>
    /// Describes a workflow that will finalise a series of T Shipments.
    /// </summary>
    public sealed partial class FinaliseShipmentWorkflow: BaseBusinessObjectWorkflow
    {
        /// <summary>
        /// Process Uri for the CUC component to which a G2G message should be sent.
        /// </summary>
        public ProcessUri CukG2GMessageProcessUri
        {
            get
            {
                return new ProcessUri("process://cukg2g.ccsuk");
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FinaliseShipmentWorkflow"/> class.
        /// </summary>
        public FinaliseShipmentWorkflow()
        {
            this.InitializeComponent();
        }
    }
}

using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    /// <summary>
    ///   This workflow is used to send CUK G2G messages for Shipments
    /// </summary>
    public sealed partial class SendCukG2gMessageforShipmentWorkflow : BaseBusinessObjectWorkflow
    {
        public SendCukG2gMessageforShipmentWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        ///   The Process Uri used to send the message
        /// </summary>
        public ProcessUri CukG2GMessageProcessUri
        {
            get { return new ProcessUri("process://cukg2g.ccsuk"); }
        }
    }
}

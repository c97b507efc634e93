/*
 * Sets a consolidation to finalisation in progress and publishes the status, loads its shipments
 * and fallback details, then finalises each shipment one after another. If airline fallback is
 * enabled, it may also invoke the MUCR closure workflow and send a CCSUK message. Any exception is
 * logged, published as a failure notification and rethrown.
 */
using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments;
using EnterpriseLibraryLogExceptionActivity = CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    public sealed partial class FinaliseConsolidationWorkflow : BaseBusinessObjectWorkflow
    {
        /// <summary>
        /// Each replicated child is initialised here before it runs. Because children run in
        /// sequence, this shared property always holds the current shipment. Each ShipmentRecords
        /// item must be a Guid, or the cast throws.
        /// </summary>
        private void UpdateShipmentRecordInitialized(object sender, ReplicatorChildEventArgs e){
            ShipmentSummary = (BusinessObjectSummary.Create((Guid)e.InstanceData, typeof(Shipment)));
        }
        public BusinessObjectSummary ShipmentSummary { get; private set; }

        /// <summary>
        /// Returns a new instance on every read. It is bound as the CCSUK message's destination
        /// process.
        /// </summary>
        public ProcessUri CukG2GProcessUri
        { get { return new ProcessUri("process://cukg2g.ccsuk"); } }

	    public FinaliseConsolidationWorkflow()
	    {
            InitializeComponent();
	    }

    }
}

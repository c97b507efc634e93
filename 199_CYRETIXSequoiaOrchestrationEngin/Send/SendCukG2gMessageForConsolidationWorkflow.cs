/*
 * Holds the code-behind of a workflow that takes fallback information from the consolidation in
 * Entity, then, if rule IsCukG2GMessageRequired holds, creates, populates, logs and sends a
 * message through the CCSUK gateway.
 */
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.Common;
using System;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
	public sealed partial class SendCukG2gMessageForConsolidationWorkflow : BaseBusinessObjectWorkflow
	{
		public SendCukG2gMessageForConsolidationWorkflow()
		{
			// Builds the activity tree and bindings; nothing runs correctly without it.
			InitializeComponent();
		}

		private void UpdateShipmentRecordInitialized(object sender, ReplicatorChildEventArgs e)
		{
			// InstanceData must be a boxed Guid, or the cast throws.
			this.ShipmentSummary = BusinessObjectSummary.Create((Guid)e.InstanceData, typeof(Shipment));
		}

		#region Public Properties
		public BusinessObjectSummary ShipmentSummary { get; private set; }

		/// <summary>
		/// Builds a new ProcessUri on each read; CreateNewCukG2GMessageAndLog binds it as its
		/// destination.
		/// </summary>
		public ProcessUri CukG2GProcessUri { get { return new ProcessUri("process://cukg2g.ccsuk"); } }
		#endregion Public Properties
	}
}

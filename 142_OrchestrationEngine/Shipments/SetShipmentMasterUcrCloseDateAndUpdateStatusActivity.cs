/*
 * A workflow sequence that, for one shipment, runs four child activities in order. It sets the
 * master UCR close date on the shipment by its Id, then fetches the DEP header keys linked to the
 * shipment. Next it loops over those keys, setting each DEP header's state to Departed. Last, it
 * runs the shipment status and notification child with the bound status and event name. The loop
 * is driven by a code condition that advances a private index and publishes the current header
 * through DepSummary, which the loop body reads by binding.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments
{
	public class SetShipmentMasterUcrCloseDateAndUpdateStatusActivity : SequenceActivity
	{
		public SetShipmentMasterUcrCloseDateAndUpdateStatusActivity()
		{
			InitializeComponent();
		}

		public static readonly DependencyProperty ShipmentSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<SetShipmentMasterUcrCloseDateAndUpdateStatusActivity>(x=>x.ShipmentSummary),typeof(BusinessObjectSummary),typeof(SetShipmentMasterUcrCloseDateAndUpdateStatusActivity));
        public BusinessObjectSummary ShipmentSummary
        {
            get { return (BusinessObjectSummary) GetValue(ShipmentSummaryProperty); }
			set { SetValue(ShipmentSummaryProperty, value); }
		}

		public static readonly DependencyProperty ShipmentStatusProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<SetShipmentMasterUcrCloseDateAndUpdateStatusActivity>(x=>x.ShipmentStatus),typeof(ShipmentStateEnum),typeof(SetShipmentMasterUcrCloseDateAndUpdateStatusActivity));
        public ShipmentStateEnum ShipmentStatus
        {
            get { return (ShipmentStateEnum) GetValue(ShipmentStatusProperty); }
			set { SetValue(ShipmentStatusProperty, value); }
		}

		public static readonly DependencyProperty EventNameProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<SetShipmentMasterUcrCloseDateAndUpdateStatusActivity>(x=>x.EventName),typeof(string),typeof(SetShipmentMasterUcrCloseDateAndUpdateStatusActivity));
        public string EventName
        {
            get { return (string) GetValue(EventNameProperty); }
			set { SetValue(EventNameProperty, value); }
		}

		/// <summary>
		/// Position in DepHeaderPrimaryKeys of the next key to hand to the loop body; only
		/// ProcessNextRecord moves it.
		/// </summary>
		private int m_DepHeaderIndex = 0;

		private BusinessObjectSummary m_DepSummary;
		/// <summary>
		/// Holds the header for the current loop pass; UpdateDepHeaderStatusToDeparted reads it
		/// through an ActivityBind, so it must be set before each pass runs.
		/// </summary>
		public BusinessObjectSummary DepSummary
		{
			get { return m_DepSummary; }
			private set { m_DepSummary = value; }
		}

		public Guid[] DepHeaderPrimaryKeys
		{
			// Reads the child activity's result, so it has keys only after
			// GetDepRecordsAssociatedToShipment has executed earlier in the sequence.
			get { return GetDepRecordsAssociatedToShipment.DepHeaderPrimaryKeys; }
		}

		/// <summary>
		/// The while loop evaluates this before every pass, so each true result both moves to the
		/// next key and lets the body run once.
		/// </summary>
		private void DepHeaderRequiresUpdate(object sender, ConditionalEventArgs e)
		{
			e.Result = ProcessNextRecord();
		}

		/// <summary>
		/// Example: with two keys, successive calls return true (index 0 to 1), true (1 to 2), then
		/// false because 2 equals Length, so the body runs twice; with no keys it never runs.
		/// </summary>
		private bool ProcessNextRecord()
		{
			if (m_DepHeaderIndex == DepHeaderPrimaryKeys.Length)
				return false;
			DepSummary = BusinessObjectSummary.Create(DepHeaderPrimaryKeys[m_DepHeaderIndex], typeof(DepHeader));
		    m_DepHeaderIndex++;
			return true;
		}

		#region Designer generated code

		[DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
			ActivityBind activitybind1 = new ActivityBind();
			ActivityBind activitybind2 = new ActivityBind();
			ActivityBind activitybind3 = new ActivityBind();
			ActivityBind activitybind4 = new ActivityBind();
			CodeCondition codecondition1 = new CodeCondition();
			ActivityBind activitybind5 = new ActivityBind();
			ActivityBind activitybind6 = new ActivityBind();
			this.UpdateDepHeaderStatusToDeparted = new SetDepStateActivity();
			this.UpdateShipmentStatusAndPublishNotification = new UpdateShipmentStatusAndNotifyActivity();
			this.WhileDepHeaderRequiresUpdating = new WhileActivity();
			this.GetDepRecordsAssociatedToShipment = new GetDepRecordsAssociatedWithShipmentActivity();
			this.SetMasterUcrClosedDateTime = new SetMasterUcrCloseDateOnShipmentActivity();
			// 
			// UpdateDepHeaderStatusToDeparted
			// 
			activitybind1.Name = "SetShipmentMasterUcrCloseDateAndUpdateStatusActivity";
			activitybind1.Path = "DepSummary";
			this.UpdateDepHeaderStatusToDeparted.DepState = DepStateEnum.Departed;
			this.UpdateDepHeaderStatusToDeparted.Name = "UpdateDepHeaderStatusToDeparted";
			this.UpdateDepHeaderStatusToDeparted.SetBinding(SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, activitybind1);
			// 
			// UpdateShipmentStatusAndPublishNotification
			// 
			activitybind2.Name = "SetShipmentMasterUcrCloseDateAndUpdateStatusActivity";
			activitybind2.Path = "EventName";
			this.UpdateShipmentStatusAndPublishNotification.Name = "UpdateShipmentStatusAndPublishNotification";
			activitybind3.Name = "SetShipmentMasterUcrCloseDateAndUpdateStatusActivity";
			activitybind3.Path = "ShipmentStatus";
			activitybind4.Name = "SetShipmentMasterUcrCloseDateAndUpdateStatusActivity";
			activitybind4.Path = "ShipmentSummary";
			this.UpdateShipmentStatusAndPublishNotification.SetBinding(UpdateShipmentStatusAndNotifyActivity.ShipmentStatusProperty, activitybind3);
			this.UpdateShipmentStatusAndPublishNotification.SetBinding(UpdateShipmentStatusAndNotifyActivity.EventNameProperty, activitybind2);
			this.UpdateShipmentStatusAndPublishNotification.SetBinding(UpdateShipmentStatusAndNotifyActivity.ShipmentSummaryProperty, activitybind4);
			// 
			// WhileDepHeaderRequiresUpdating
			// 
			this.WhileDepHeaderRequiresUpdating.Activities.Add(this.UpdateDepHeaderStatusToDeparted);
			codecondition1.Condition += new EventHandler<ConditionalEventArgs>(this.DepHeaderRequiresUpdate);
			this.WhileDepHeaderRequiresUpdating.Condition = codecondition1;
			this.WhileDepHeaderRequiresUpdating.Name = "WhileDepHeaderRequiresUpdating";
			// 
			// GetDepRecordsAssociatedToShipment
			// 
			this.GetDepRecordsAssociatedToShipment.Name = "GetDepRecordsAssociatedToShipment";
			activitybind5.Name = "SetShipmentMasterUcrCloseDateAndUpdateStatusActivity";
			activitybind5.Path = "ShipmentSummary";
			this.GetDepRecordsAssociatedToShipment.SetBinding(GetDepRecordsAssociatedWithShipmentActivity.ShipmentSummaryProperty, activitybind5);
			// 
			// SetMasterUcrClosedDateTime
			// 
			this.SetMasterUcrClosedDateTime.Name = "SetMasterUcrClosedDateTime";
			activitybind6.Name = "SetShipmentMasterUcrCloseDateAndUpdateStatusActivity";
			activitybind6.Path = "ShipmentSummary.Id";
			this.SetMasterUcrClosedDateTime.SetBinding(SetMasterUcrCloseDateOnShipmentActivity.ShipmentIdProperty, activitybind6);
			// 
			// SetShipmentMasterUcrCloseDateAndUpdateStatusActivity
			// 
			this.Activities.Add(this.SetMasterUcrClosedDateTime);
			this.Activities.Add(this.GetDepRecordsAssociatedToShipment);
			this.Activities.Add(this.WhileDepHeaderRequiresUpdating);
			this.Activities.Add(this.UpdateShipmentStatusAndPublishNotification);
			this.Name = "SetShipmentMasterUcrCloseDateAndUpdateStatusActivity";
			this.CanModifyActivities = false;
		}

		#endregion

		private GetDepRecordsAssociatedWithShipmentActivity GetDepRecordsAssociatedToShipment;
		private SetDepStateActivity UpdateDepHeaderStatusToDeparted;
		private WhileActivity WhileDepHeaderRequiresUpdating;
		private SetMasterUcrCloseDateOnShipmentActivity SetMasterUcrClosedDateTime;
		private UpdateShipmentStatusAndNotifyActivity UpdateShipmentStatusAndPublishNotification;
	}
}

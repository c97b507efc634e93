namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Linq.Expressions;
	using System.Workflow.Activities;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;
	using CYRETIX.Common;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.EdiMessages;
	using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
	using CYRETIX.Sequoia.Common.Resources;

	/// <summary>
	/// Constructs a Cargo Imp Frn message and updates the message log
	/// with the results
	/// </summary>
	[ActivityValidator(typeof(PopulateCimfrnMessageActivity.PopulateCimfrnMessageActivityValidator))]
	public class PopulateCimfrnMessageActivity : SequenceActivity
	{
		#region Private Members
		#region Activities
		private PopulateNewCimfrnFromAgentInventoryActivity PopulateNewCimfrnFromAgentInventory;
		private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
		private UpdateAgentInventoryStatusActivity UpdateAgentInventoryStatus;
		#endregion
		#region Dependency Properties
		/// <summary>
		/// Agent Inventory Summary
		/// </summary>
		public static readonly DependencyProperty AgentInventorySummaryProperty =
			DependencyProperty.Register(Utilities.GetMemberName<PopulateCimfrnMessageActivity>(activity => activity.AgentInventorySummary),
			typeof(BusinessObjectSummary), typeof(PopulateCimfrnMessageActivity));
		/// <summary>
		/// Frn message
		/// </summary>
		public static readonly DependencyProperty NewFrnMessageProperty =
			DependencyProperty.Register(Utilities.GetMemberName<PopulateCimfrnMessageActivity>(activity => activity.NewFrnMessage),
			typeof(IEdiMessage), typeof(PopulateCimfrnMessageActivity));
		/// <summary>
		/// The name of the Gateway to send the live message to
		/// </summary>
		public static readonly DependencyProperty GatewayNameProperty =
			DependencyProperty.Register(Utilities.GetMemberName<PopulateCimfrnMessageActivity>(activity => activity.GatewayName),
			typeof(string), typeof(PopulateCimfrnMessageActivity));
		/// <summary>
		/// Message Log Summary
		/// </summary>
		public static readonly DependencyProperty MessageLogSummaryProperty =
			DependencyProperty.Register(Utilities.GetMemberName<PopulateCimfrnMessageActivity>(activity => activity.MessageLogSummary),
			typeof(BusinessObjectSummary), typeof(PopulateCimfrnMessageActivity));
		#endregion
		#endregion
		#region Public Properties
		/// <summary>
		/// Agent Inventory Summary
		/// </summary>
		public BusinessObjectSummary AgentInventorySummary
		{
			get { return ((BusinessObjectSummary)(base.GetValue(PopulateCimfrnMessageActivity.AgentInventorySummaryProperty))); }
			set { base.SetValue(PopulateCimfrnMessageActivity.AgentInventorySummaryProperty, value); }
		}
		/// <summary>
		/// The Frn message that will be generated
		/// </summary>
		public IEdiMessage NewFrnMessage
		{
			get { return ((IEdiMessage)(base.GetValue(PopulateCimfrnMessageActivity.NewFrnMessageProperty))); }
			set { base.SetValue(PopulateCimfrnMessageActivity.NewFrnMessageProperty, value); }
		}
		/// <summary>
		/// The name of the Gateway to send the live message to
		/// </summary>
		public string GatewayName
		{
			get { return ((string)(base.GetValue(PopulateCimfrnMessageActivity.GatewayNameProperty))); }
			set { base.SetValue(PopulateCimfrnMessageActivity.GatewayNameProperty, value); }
		}
		/// <summary>
		/// Message Log Summary
		/// </summary>
		public BusinessObjectSummary MessageLogSummary
		{
			get { return ((BusinessObjectSummary)(base.GetValue(PopulateCimfrnMessageActivity.MessageLogSummaryProperty))); }
			set { base.SetValue(PopulateCimfrnMessageActivity.MessageLogSummaryProperty, value); }
		}
		/// <summary>
		/// The message that was sent
		/// </summary>
		public string MessageToSend
		{
			get { return this.UpdateOutgoingMessageLogWithMessageDetail.MessageToSend; }
		}
		#endregion
		/// <summary>
		/// Initializes Activity with component
		/// </summary>
		public PopulateCimfrnMessageActivity()
		{
			this.InitializeComponent();
		}

		#region Activity Validator
		private static void CheckAgentInventorySummary(PopulateCimfrnMessageActivity activity, ValidationErrorCollection errors)
		{
			if (activity.AgentInventorySummary == null && activity.GetBinding(PopulateCimfrnMessageActivity.AgentInventorySummaryProperty) == null)
			{
				var fieldDefault = activity.GetMemberName(x => x.AgentInventorySummary);
				var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, fieldDefault), 5001) {PropertyName = fieldDefault};
				errors.Add(error);
			}
		}
		private static void CheckNewFrnMessage(PopulateCimfrnMessageActivity activity, ValidationErrorCollection errors)
		{
			if (activity.NewFrnMessage == null && activity.GetBinding(PopulateCimfrnMessageActivity.NewFrnMessageProperty) == null)
			{
				var fieldDefault = activity.GetMemberName(x => x.NewFrnMessage);
				var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, fieldDefault), 5001) { PropertyName = fieldDefault };
				errors.Add(error);
			}
		}
		private static void CheckGatewayName(PopulateCimfrnMessageActivity activity, ValidationErrorCollection errors)
		{
			if (activity.GatewayName == null && activity.GetBinding(PopulateCimfrnMessageActivity.GatewayNameProperty) == null)
			{
				var fieldDefault = activity.GetMemberName(x => x.GatewayName);
				var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, fieldDefault), 5001) { PropertyName = fieldDefault };
				errors.Add(error);
			}
		}
		private static void CheckMessageLogSummary(PopulateCimfrnMessageActivity activity, ValidationErrorCollection errors)
		{
			if (activity.MessageLogSummary == null && activity.GetBinding(PopulateCimfrnMessageActivity.MessageLogSummaryProperty) == null)
			{
				var fieldDefault = activity.GetMemberName(x => x.MessageLogSummary);
				var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, fieldDefault), 5001) { PropertyName = fieldDefault };
				errors.Add(error);
			}
		}
		private class PopulateCimfrnMessageActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as PopulateCimfrnMessageActivity;
				if (activity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PopulateCimfrnMessageActivity)));
				var errors = base.ValidateProperties(manager, obj);
				//If the activity parent is null assume the activity is not being validated because it is not in the workflow
				if (activity.Parent != null)
				{
					CheckAgentInventorySummary(activity, errors);
					CheckNewFrnMessage(activity, errors);
					CheckGatewayName(activity, errors);
					CheckMessageLogSummary(activity, errors);
				}
				return errors;
			}
		}
		#endregion

		#region Initialize Component
		[DebuggerNonUserCode()]
		[GeneratedCode("", "")]
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();

			this.UpdateAgentInventoryStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity();
			this.UpdateOutgoingMessageLogWithMessageDetail = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
			this.PopulateNewCimfrnFromAgentInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn.PopulateNewCimfrnFromAgentInventoryActivity();
			// 
			// activitybind1
			// 
			activitybind1.Name = "PopulateCimfrnMessageActivity";
			activitybind1.Path = "AgentInventorySummary";
			// 
			// activitybind2
			// 
			activitybind2.Name = "PopulateCimfrnMessageActivity";
			activitybind2.Path = "AgentInventorySummary";
			// 
			// UpdateAgentInventoryStatus
			// 
			this.UpdateAgentInventoryStatus.InventoryStatus = CYRETIX.Sequoia.DirectDataAccess.InventoryStatusEnum.ConsignmentAwaitingRenomination;
			this.UpdateAgentInventoryStatus.Name = "UpdateAgentInventoryStatus";
			activitybind3.Name = "PopulateCimfrnMessageActivity";
			activitybind3.Path = "MessageLogSummary";
			this.UpdateAgentInventoryStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity.BusinessObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
			this.UpdateAgentInventoryStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity.AgentInventoryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
			// 
			// UpdateOutgoingMessageLogWithMessageDetail
			// 
			this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
			activitybind4.Name = "PopulateCimfrnMessageActivity";
			activitybind4.Path = "NewFrnMessage";
			this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
			this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
			// 
			// activitybind5
			// 
			activitybind5.Name = "PopulateCimfrnMessageActivity";
			activitybind5.Path = "GatewayName";
			// 
			// activitybind6
			// 
			activitybind6.Name = "PopulateCimfrnMessageActivity";
			activitybind6.Path = "AgentInventorySummary";
			// 
			// PopulateNewCimfrnFromAgentInventory
			// 
			this.PopulateNewCimfrnFromAgentInventory.Name = "PopulateNewCimfrnFromAgentInventory";
			activitybind7.Name = "PopulateCimfrnMessageActivity";
			activitybind7.Path = "NewFrnMessage";
			this.PopulateNewCimfrnFromAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.BasePopulateMessageActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
			this.PopulateNewCimfrnFromAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.BasePopulateMessageActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
			this.PopulateNewCimfrnFromAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.BasePopulateMessageActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
			// 
			// PopulateCimfrnMessageActivity
			// 
			this.Activities.Add(this.PopulateNewCimfrnFromAgentInventory);
			this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
			this.Activities.Add(this.UpdateAgentInventoryStatus);
			this.Name = "PopulateCimfrnMessageActivity";
			this.CanModifyActivities = false;

		}
		#endregion
	}
}

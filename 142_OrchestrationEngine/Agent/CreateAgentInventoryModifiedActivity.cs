using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Resources;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
	/// <summary>
	/// This activity would look at the persisted data, and set the output property to a xml string for the persisited data
	/// </summary>
	[ActivityValidator(typeof(CreateAgentInventoryModifiedActivity.CreateAgentInventoryModifiedActivityValidator))]
	public class CreateAgentInventoryModifiedActivity : Activity
	{
		/// <summary>
		/// Logger service object used to log debug messages
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string payLoad;

		public string PayLoad
		{
			get { return payLoad; }
			private set { payLoad = value; }
		}

		public Guid MessageLogId
		{
			get { return ((Guid)(base.GetValue(CreateAgentInventoryModifiedActivity.MessageLogIdProperty))); }
			set { base.SetValue(CreateAgentInventoryModifiedActivity.MessageLogIdProperty, value); }
		}

		/// <summary>
		/// Stronly typed getter/setter of MessageTypeProperty
		/// </summary>
		public string MessageType
		{
			get { return ((string)(base.GetValue(CreateAgentInventoryModifiedActivity.MessageTypeProperty))); }
			set { base.SetValue(CreateAgentInventoryModifiedActivity.MessageTypeProperty, value); }
		}

		/// <summary>
		/// Stronly typed getter/setter of AgentInventorySummaryProperty
		/// </summary>
		public BusinessObjectSummary AgentInventorySummary
		{
			get { return ((BusinessObjectSummary)(base.GetValue(CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty))); }
			set { base.SetValue(CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty, value); }
		}

		public CreateAgentInventoryModifiedActivity()
		{
			InitializeComponent();
		}


		protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
		{
			PayLoad = string.Empty;

			Logger.Debug("About to start trying to generate AgentinventoryModifiedEvent payload");
   
			CYRETIX.Common.Guard.Check.PropertyNotNull(AgentInventorySummary, "AgentInventorySummary");

			Logger.Debug(m => m.Message("Creating AgentInventory BusinessObject using Fensafen for: ({0})", this.AgentInventorySummary.Id));
			var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
			AgentInventory ai = AgentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;
			if ((ai != null) && (!BusinessObjectFunctions.IsBusinessObjectNull(ai)))
			{
				Logger.Debug("Found a record, about to create event");


				AgentInventoryModifiedEvent agentInventoryModifiedEvent = new AgentInventoryModifiedEvent()
				{
					AgentInventory = ai.AgentInventoryID,
					Shed = ai.Shed.Code,
					ArrivalPort = ai.Shed.ShedUnLocation.IataPortCode,
					MasterAirwayBillPrefix = ai.AirWaybillPrefix,
					MasterAirwayBillNumber = ai.AirWaybillMaster,
					HouseAirwayBillNumber = ai.AirWaybillHouse,
					SplitReferenceNumber = ai.AirWaybillSplitReference,
					NominatedAgent = BusinessObjectFunctions.IsBusinessObjectNull(ai.RenominateToAgent) ? ai.Agent.Code : ai.RenominateToAgent.Code,
					ModifiedTime = DateTime.Now,
                    MessageLogId = MessageLogId,
                    MessageType = MessageType
			};

				PayLoad = Utilities.SerializeObjectToXml(agentInventoryModifiedEvent);
				Logger.DebugFormat("Created AgentInventoryModifiedEvent {0}", PayLoad);

				return ActivityExecutionStatus.Closed;
			}
			return ActivityExecutionStatus.Closed;
		}

		private class CreateAgentInventoryModifiedActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				CreateAgentInventoryModifiedActivity activity = obj as CreateAgentInventoryModifiedActivity;
				if (activity == null)
				{
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
						obj.GetType(), typeof(CreateAgentInventoryModifiedActivity)));
				}

				ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

				if (activity.Parent != null)
				{
					CheckBusinessObjectSummary(activity, errors);
				}
				return errors;
			}

			private static void CheckBusinessObjectSummary(CreateAgentInventoryModifiedActivity activity, ValidationErrorCollection errors)
			{
				if (activity.GetBinding(CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty) == null)
				{
					string propertyName = activity.GetMemberName(x => x.AgentInventorySummary);
					ValidationError error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001);
					error.PropertyName = propertyName;
					errors.Add(error);
				}
			}
		}

		#region Designer generated code

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
			this.Name = "CreateAgentInventoryModifiedActivity";
		}

		public static readonly DependencyProperty MessageLogIdProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateAgentInventoryModifiedActivity>(x => x.MessageLogId), typeof(System.Guid), typeof(CreateAgentInventoryModifiedActivity));


		/// <summary>
		/// Dependency property for the MessageType
		/// </summary>
		public static readonly DependencyProperty MessageTypeProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateAgentInventoryModifiedActivity>(x => x.MessageType), typeof(System.String), typeof(CreateAgentInventoryModifiedActivity), new PropertyMetadata(default(DependencyPropertyOptions)));

		/// <summary>
		/// Dependency property for the AgentInventorySummary
		/// </summary>
		public static readonly DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateAgentInventoryModifiedActivity>(x => x.AgentInventorySummary), typeof(global::CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary), typeof(CreateAgentInventoryModifiedActivity));

		#endregion

	}
}

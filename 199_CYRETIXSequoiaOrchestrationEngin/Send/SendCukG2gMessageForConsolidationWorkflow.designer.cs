using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
	public sealed partial class SendCukG2gMessageForConsolidationWorkflow : BaseBusinessObjectWorkflow
	{
		#region Designer generated code

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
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
			System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
			this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
			this.PublishNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
			this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
			this.SendMessageToCcsukAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity();
			this.UpdateOutgoingMessageLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
			this.PopulateCukG2GMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity();
			this.CreateNewCukG2GMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
			this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
			this.EnterpriseLibraryLogActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
			this.CukG2GMessageIsRequired = new System.Workflow.Activities.IfElseBranchActivity();
			this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
			this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
			this.CheckCukG2GMessageRequired = new System.Workflow.Activities.IfElseActivity();
			this.GetFallbackInformation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetFallbackInformationFromConsolidationActivity();
			
			// 
			// ThrowAfterLogging
			// 
			this.ThrowAfterLogging.Name = "ThrowAfterLogging";
			activitybind1.Name = "FaultHandler";
			activitybind1.Path = "Fault";
			activitybind2.Name = "FaultHandler";
			activitybind2.Path = "FaultType";
			this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
			this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
			// 
			// PublishNotification
			// 
			activitybind3.Name = "SendCukG2gMessageForConsolidationWorkflow";
			activitybind3.Path = "RequestingClient";
			this.PublishNotification.EventName = "consolidationFinalisationFailed";
			this.PublishNotification.Name = "PublishNotification";
			activitybind4.Name = "FaultHandler";
			activitybind4.Path = "Fault.Message";
			this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
			this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
			// 
			// LogException
			// 
			this.LogException.Name = "LogException";
			activitybind5.Name = "FaultHandler";
			activitybind5.Path = "Fault";
			this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
			// 
			// SendMessageToCcsukAndLog
			// 
			this.SendMessageToCcsukAndLog.IsMessageTrainingMode = false;
			this.SendMessageToCcsukAndLog.MessageSent = false;
			this.SendMessageToCcsukAndLog.Name = "SendMessageToCcsukAndLog";
			activitybind6.Name = "UpdateOutgoingMessageLog";
			activitybind6.Path = "MessageToSend";
			activitybind7.Name = "CreateNewCukG2GMessageAndLog";
			activitybind7.Path = "NewMessageLog";
			activitybind8.Name = "PopulateCukG2GMessage";
			activitybind8.Path = "NewMessage";
			this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
			this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
			this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
			// 
			// UpdateOutgoingMessageLog
			// 
			this.UpdateOutgoingMessageLog.Name = "UpdateOutgoingMessageLog";
			activitybind9.Name = "CreateNewCukG2GMessageAndLog";
			activitybind9.Path = "NewMessageLog";
			activitybind10.Name = "PopulateCukG2GMessage";
			activitybind10.Path = "NewMessage";
			this.UpdateOutgoingMessageLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
			this.UpdateOutgoingMessageLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
			// 
			// PopulateCukG2GMessage
			// 
			this.PopulateCukG2GMessage.GatewayName = "CCSUK";
			this.PopulateCukG2GMessage.Name = "PopulateCukG2GMessage";
			this.PopulateCukG2GMessage.RecipientCode = "NES";
			this.PopulateCukG2GMessage.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.NetworkExporterServicesCode;
			this.PopulateCukG2GMessage.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.AuthorisedPersonBadge;
			activitybind11.Name = "SendCukG2gMessageForConsolidationWorkflow";
			activitybind11.Path = "Entity";
			activitybind12.Name = "CreateNewCukG2GMessageAndLog";
			activitybind12.Path = "NewMessage";
			activitybind13.Name = "GetFallbackInformation";
			activitybind13.Path = "SenderBadgeCode";
			this.PopulateCukG2GMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
			this.PopulateCukG2GMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
			this.PopulateCukG2GMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
			// 
			// CreateNewCukG2GMessageAndLog
			// 
			activitybind14.Name = "SendCukG2gMessageForConsolidationWorkflow";
			activitybind14.Path = "CukG2GProcessUri";
			activitybind15.Name = "SendCukG2gMessageForConsolidationWorkflow";
			activitybind15.Path = "Entity.Id";
			activitybind16.Name = "SendCukG2gMessageForConsolidationWorkflow";
			activitybind16.Path = "Entity";
			this.CreateNewCukG2GMessageAndLog.Name = "CreateNewCukG2GMessageAndLog";
			activitybind17.Name = "SendCukG2gMessageForConsolidationWorkflow";
			activitybind17.Path = "UserId";
			this.CreateNewCukG2GMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
			this.CreateNewCukG2GMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
			this.CreateNewCukG2GMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
			this.CreateNewCukG2GMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
			// 
			// FaultHandler
			// 
			this.FaultHandler.FaultType = typeof(System.Exception);
			this.FaultHandler.Activities.Add(this.LogException);
			this.FaultHandler.Activities.Add(this.PublishNotification);
			this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
			this.FaultHandler.Name = "FaultHandler";
			// 
			// EnterpriseLibraryLogActivity
			// 
			this.EnterpriseLibraryLogActivity.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.EnterpriseLibraryDefinedColouredRed;
			this.EnterpriseLibraryLogActivity.Name = "EnterpriseLibraryLogActivity";
			this.EnterpriseLibraryLogActivity.TextToLog = "FinaliseConsolidationWorkflow has been cancelled";
			// 
			// CukG2GMessageIsRequired
			// 
			this.CukG2GMessageIsRequired.Activities.Add(this.CreateNewCukG2GMessageAndLog);
			this.CukG2GMessageIsRequired.Activities.Add(this.PopulateCukG2GMessage);
			this.CukG2GMessageIsRequired.Activities.Add(this.UpdateOutgoingMessageLog);
			this.CukG2GMessageIsRequired.Activities.Add(this.SendMessageToCcsukAndLog);
			ruleconditionreference1.ConditionName = "IsCukG2GMessageRequired";
			this.CukG2GMessageIsRequired.Condition = ruleconditionreference1;
			this.CukG2GMessageIsRequired.Name = "CukG2GMessageIsRequired";
			// 
			// FaultHandlers
			// 
			this.FaultHandlers.Activities.Add(this.FaultHandler);
			this.FaultHandlers.Name = "FaultHandlers";
			// 
			// CancellationHandler
			// 
			this.CancellationHandler.Activities.Add(this.EnterpriseLibraryLogActivity);
			this.CancellationHandler.Name = "CancellationHandler";
			// 
			// CheckCukG2GMessageRequired
			// 
			this.CheckCukG2GMessageRequired.Activities.Add(this.CukG2GMessageIsRequired);
			this.CheckCukG2GMessageRequired.Name = "CheckCukG2GMessageRequired";
			// 
			// GetFallbackInformation
			// 
			activitybind18.Name = "SendCukG2gMessageForConsolidationWorkflow";
			activitybind18.Path = "Entity";
			this.GetFallbackInformation.Name = "GetFallbackInformation";
			this.GetFallbackInformation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetFallbackInformationFromConsolidationActivity.ConsolidationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
			// 
			// SendCukG2gMessageForConsolidationWorkflow
			// 
			this.Activities.Add(this.GetFallbackInformation);
			this.Activities.Add(this.CheckCukG2GMessageRequired);
			this.Activities.Add(this.CancellationHandler);
			this.Activities.Add(this.FaultHandlers);
			this.DestinationProcessUri = null;
			this.Entity = null;
			this.Name = "SendCukG2gMessageForConsolidationWorkflow";
			this.RequestingClient = null;
			this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.CanModifyActivities = false;

		}

		#endregion

		private FinaliseShipmentActivity FinaliseShipmentActivity;
		private IfElseBranchActivity CukG2GMessageIsRequired;
		private IfElseActivity CheckCukG2GMessageRequired;
		private CreateNewMessageAndLogActivity CreateNewCukG2GMessageAndLog;
		private PopulateEdiMessageSpecifyingSenderAndRecipientActivity PopulateCukG2GMessage;
		private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLog;
		private SendMessageToCcsukAndLogActivity SendMessageToCcsukAndLog;
		private GetFallbackInformationFromConsolidationActivity GetFallbackInformation;
		private ThrowActivity ThrowAfterLogging;
		private FaultHandlerActivity FaultHandler;
		private EnterpriseLibraryLogTextActivity EnterpriseLibraryLogActivity;
		private FaultHandlersActivity FaultHandlers;
		private PublishNotificationActivity PublishNotification;
		private EnterpriseLibraryLogExceptionActivity LogException;
		private CancellationHandlerActivity CancellationHandler;
	}
}

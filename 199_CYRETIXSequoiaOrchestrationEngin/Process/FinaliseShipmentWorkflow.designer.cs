namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    partial class FinaliseShipmentWorkflow
    {
        #region Designer generated code
        /// <summary>
        /// This method is required for Visual Studio support.
        /// </summary>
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
			System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
			System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
			System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
			this.SendMessageToCcsukAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity();
			this.UpdateOutgoingMessageLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
			this.PopulateCukG2GMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity();
			this.CreateNewMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
			this.InvokeSendMucrClosureMessageWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
			this.CukG2GMessageRequired = new System.Workflow.Activities.IfElseBranchActivity();
			this.CheckMucrCloseRequired = new System.Workflow.Activities.IfElseBranchActivity();
			this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
			this.PublishNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
			this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
			this.IsCukG2GMessageRequired = new System.Workflow.Activities.IfElseActivity();
			this.IsMucrCloseMessageRequired = new System.Workflow.Activities.IfElseActivity();
			this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
			this.EnterpriseLibraryLogActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
			this.IsFallbackEnabled = new System.Workflow.Activities.IfElseBranchActivity();
			this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
			this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
			this.AirlineExportFallbackEnabled = new System.Workflow.Activities.IfElseActivity();
			this.FinaliseShipment = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.FinaliseShipmentActivity();
			this.GetFallbackInformation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.GetFallbackInformationFromShipmentActivity();
			// 
			// SendMessageToCcsukAndLog
			// 
			activitybind1.Name = "UpdateOutgoingMessageLog";
			activitybind1.Path = "MessageToSend";
			this.SendMessageToCcsukAndLog.IsMessageTrainingMode = false;
			activitybind2.Name = "CreateNewMessageAndLog";
			activitybind2.Path = "NewMessageLog";
			this.SendMessageToCcsukAndLog.MessageSent = false;
			activitybind3.Name = "PopulateCukG2GMessage";
			activitybind3.Path = "NewMessage";
			this.SendMessageToCcsukAndLog.Name = "SendMessageToCcsukAndLog";
			this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.BuiltMessageProperty, activitybind1);
			this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageLogForMessageProperty, activitybind2);
			this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageToSendProperty, activitybind3);
			// 
			// UpdateOutgoingMessageLog
			// 
			activitybind4.Name = "CreateNewMessageAndLog";
			activitybind4.Path = "NewMessageLog";
			this.UpdateOutgoingMessageLog.Name = "UpdateOutgoingMessageLog";
			activitybind5.Name = "PopulateCukG2GMessage";
			activitybind5.Path = "NewMessage";
			this.UpdateOutgoingMessageLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, activitybind4);
			this.UpdateOutgoingMessageLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, activitybind5);
			// 
			// PopulateCukG2GMessage
			// 
			this.PopulateCukG2GMessage.GatewayName = "CCSUK";
			activitybind6.Name = "FinaliseShipmentWorkflow";
			activitybind6.Path = "Entity";
			this.PopulateCukG2GMessage.Name = "PopulateCukG2GMessage";
			activitybind7.Name = "CreateNewMessageAndLog";
			activitybind7.Path = "NewMessage";
			this.PopulateCukG2GMessage.RecipientCode = "NES";
			this.PopulateCukG2GMessage.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Gateway;
			activitybind8.Name = "GetFallbackInformation";
			activitybind8.Path = "SenderBadgeCode";
			this.PopulateCukG2GMessage.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.CustomsProcedurePermissionManagement;
			this.PopulateCukG2GMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty, activitybind6);
			this.PopulateCukG2GMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty, activitybind7);
			this.PopulateCukG2GMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty, activitybind8);
			// 
			// CreateNewMessageAndLog
			// 
			activitybind9.Name = "FinaliseShipmentWorkflow";
			activitybind9.Path = "CukG2GMessageProcessUri";
			activitybind10.Name = "FinaliseShipmentWorkflow";
			activitybind10.Path = "Entity.Id";
			activitybind11.Name = "FinaliseShipmentWorkflow";
			activitybind11.Path = "Entity";
			this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
			activitybind12.Name = "FinaliseShipmentWorkflow";
			activitybind12.Path = "UserId";
			this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, activitybind9);
			this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, activitybind10);
			this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, activitybind11);
			this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, activitybind12);
			// 
			// InvokeSendMucrClosureMessageWorkflow
			// 
			this.InvokeSendMucrClosureMessageWorkflow.Name = "InvokeSendMucrClosureMessageWorkflow";
			activitybind13.Name = "FinaliseShipment";
			activitybind13.Path = "ShipmentSummary";
			workflowparameterbinding1.ParameterName = "Entity";
			workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind13);
			activitybind14.Name = "FinaliseShipmentWorkflow";
			activitybind14.Path = "UserId";
			workflowparameterbinding2.ParameterName = "UserId";
			workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind14);
			activitybind15.Name = "FinaliseShipmentWorkflow";
			activitybind15.Path = "DestinationProcessUri";
			workflowparameterbinding3.ParameterName = "DestinationProcessUri";
			workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind15);
			activitybind16.Name = "FinaliseShipmentWorkflow";
			activitybind16.Path = "RequestingClient";
			workflowparameterbinding4.ParameterName = "RequestingClient";
			workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind16);
			this.InvokeSendMucrClosureMessageWorkflow.ParameterBindings.Add(workflowparameterbinding1);
			this.InvokeSendMucrClosureMessageWorkflow.ParameterBindings.Add(workflowparameterbinding2);
			this.InvokeSendMucrClosureMessageWorkflow.ParameterBindings.Add(workflowparameterbinding3);
			this.InvokeSendMucrClosureMessageWorkflow.ParameterBindings.Add(workflowparameterbinding4);
			this.InvokeSendMucrClosureMessageWorkflow.TargetWorkflow = typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send.SendMucrClosureMessageWorkflow);
			// 
			// CukG2GMessageRequired
			// 
			this.CukG2GMessageRequired.Activities.Add(this.CreateNewMessageAndLog);
			this.CukG2GMessageRequired.Activities.Add(this.PopulateCukG2GMessage);
			this.CukG2GMessageRequired.Activities.Add(this.UpdateOutgoingMessageLog);
			this.CukG2GMessageRequired.Activities.Add(this.SendMessageToCcsukAndLog);
			ruleconditionreference1.ConditionName = "CukG2GMessageCanBeSent";
			this.CukG2GMessageRequired.Condition = ruleconditionreference1;
			this.CukG2GMessageRequired.Name = "CukG2GMessageRequired";
			// 
			// CheckMucrCloseRequired
			// 
			this.CheckMucrCloseRequired.Activities.Add(this.InvokeSendMucrClosureMessageWorkflow);
			ruleconditionreference2.ConditionName = "MucrCloseMessageIsRequired";
			this.CheckMucrCloseRequired.Condition = ruleconditionreference2;
			this.CheckMucrCloseRequired.Name = "CheckMucrCloseRequired";
			// 
			// ThrowAfterLogging
			// 
			activitybind17.Name = "FaultHandler";
			activitybind17.Path = "Fault";
			activitybind18.Name = "FaultHandler";
			activitybind18.Path = "FaultType";
			this.ThrowAfterLogging.Name = "ThrowAfterLogging";
			this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, activitybind17);
			this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, activitybind18);
			// 
			// PublishNotification
			// 
			activitybind19.Name = "FinaliseShipmentWorkflow";
			activitybind19.Path = "RequestingClient";
			activitybind20.Name = "FaultHandler";
			activitybind20.Path = "Fault.Message";
			this.PublishNotification.EventName = "shipmentFinalisationFailed";
			this.PublishNotification.Name = "PublishNotification";
			this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, activitybind19);
			this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, activitybind20);
			// 
			// LogException
			// 
			activitybind21.Name = "FaultHandler";
			activitybind21.Path = "Fault";
			this.LogException.Name = "LogException";
			this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind21);
			// 
			// IsCukG2GMessageRequired
			// 
			this.IsCukG2GMessageRequired.Activities.Add(this.CukG2GMessageRequired);
			this.IsCukG2GMessageRequired.Name = "IsCukG2GMessageRequired";
			// 
			// IsMucrCloseMessageRequired
			// 
			this.IsMucrCloseMessageRequired.Activities.Add(this.CheckMucrCloseRequired);
			this.IsMucrCloseMessageRequired.Name = "IsMucrCloseMessageRequired";
			// 
			// FaultHandler
			// 
			this.FaultHandler.Activities.Add(this.LogException);
			this.FaultHandler.Activities.Add(this.PublishNotification);
			this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
			this.FaultHandler.FaultType = typeof(System.Exception);
			this.FaultHandler.Name = "FaultHandler";
			// 
			// EnterpriseLibraryLogActivity
			// 
			this.EnterpriseLibraryLogActivity.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Critical;
			this.EnterpriseLibraryLogActivity.Name = "EnterpriseLibraryLogActivity";
			this.EnterpriseLibraryLogActivity.TextToLog = "FinaliseShipmentWorkflow has been cancelled";
			// 
			// IsFallbackEnabled
			// 
			this.IsFallbackEnabled.Activities.Add(this.IsMucrCloseMessageRequired);
			this.IsFallbackEnabled.Activities.Add(this.IsCukG2GMessageRequired);
			ruleconditionreference3.ConditionName = "CheckFallbackEnabled";
			this.IsFallbackEnabled.Condition = ruleconditionreference3;
			this.IsFallbackEnabled.Name = "IsFallbackEnabled";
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
			// AirlineExportFallbackEnabled
			// 
			this.AirlineExportFallbackEnabled.Activities.Add(this.IsFallbackEnabled);
			this.AirlineExportFallbackEnabled.Name = "AirlineExportFallbackEnabled";
			// 
			// FinaliseShipment
			// 
			activitybind22.Name = "GetFallbackInformation";
			activitybind22.Path = "AirlineFallbackStatus";
			activitybind23.Name = "GetFallbackInformation";
			activitybind23.Path = "BadgeSummary";
			this.FinaliseShipment.Name = "FinaliseShipment";
			activitybind24.Name = "FinaliseShipmentWorkflow";
			activitybind24.Path = "Entity";
			activitybind25.Name = "FinaliseShipmentWorkflow";
			activitybind25.Path = "UserId";
			this.FinaliseShipment.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.FinaliseShipmentActivity.ShipmentSummaryProperty, activitybind24);
			this.FinaliseShipment.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.FinaliseShipmentActivity.UserIdProperty, activitybind25);
			this.FinaliseShipment.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.FinaliseShipmentActivity.BadgeSummaryProperty, activitybind23);
			this.FinaliseShipment.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.FinaliseShipmentActivity.AirlineFallbackStateProperty, activitybind22);
			// 
			// GetFallbackInformation
			// 
			this.GetFallbackInformation.Name = "GetFallbackInformation";
			activitybind26.Name = "FinaliseShipmentWorkflow";
			activitybind26.Path = "Entity";
			this.GetFallbackInformation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.GetFallbackInformationFromShipmentActivity.ShipmentSummaryProperty, activitybind26);
			// 
			// FinaliseShipmentWorkflow
			// 
			this.Activities.Add(this.GetFallbackInformation);
			this.Activities.Add(this.FinaliseShipment);
			this.Activities.Add(this.AirlineExportFallbackEnabled);
			this.Activities.Add(this.CancellationHandler);
			this.Activities.Add(this.FaultHandlers);
			this.DestinationProcessUri = null;
			this.Entity = null;
			this.Name = "FinaliseShipmentWorkflow";
			this.RequestingClient = null;
			this.UserId = new System.Guid(("00000000-0000-0000-0000-000000000000"));
			this.CanModifyActivities = false;
        }
        #endregion

        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity EnterpriseLibraryLogActivity;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity PublishNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity LogException;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private System.Workflow.Activities.IfElseBranchActivity IsFallbackEnabled;
        private System.Workflow.Activities.IfElseActivity AirlineExportFallbackEnabled;
        private System.Workflow.Activities.InvokeWorkflowActivity InvokeSendMucrClosureMessageWorkflow;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.GetFallbackInformationFromShipmentActivity GetFallbackInformation;
        private System.Workflow.Activities.IfElseBranchActivity CheckMucrCloseRequired;
        private System.Workflow.Activities.IfElseActivity IsMucrCloseMessageRequired;
        private System.Workflow.Activities.IfElseBranchActivity CukG2GMessageRequired;
        private System.Workflow.Activities.IfElseActivity IsCukG2GMessageRequired;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity CreateNewMessageAndLog;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity PopulateCukG2GMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity SendMessageToCcsukAndLog;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLog;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.FinaliseShipmentActivity FinaliseShipment;
    }
}

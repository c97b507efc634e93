namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    partial class AgentRequestToRenominateCimfrnWorkflow
    {
        #region Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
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
            this.UpdateMessageLogWithWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity();
            this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.SendCimfrnToShed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity();
            this.PopulateCimfrnMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn.PopulateCimfrnMessageActivity();
            this.CreateNewMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            activitybind1.Name = "CreateNewMessage";
            activitybind1.Path = "NewMessageLog";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            // 
            // MessageLogExists
            // 
            ruleconditionreference1.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference1;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // ThrowAfterLogging
            // 
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "Fault";
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // PublishErrorNotification
            // 
            activitybind4.Name = "AgentRequestToRenominateCimfrnWorkflow";
            activitybind4.Path = "RequestingClient";
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault.Message";
            this.PublishErrorNotification.EventName = "sendCimfrnFailed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind6.Name = "FaultHandler";
            activitybind6.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.PublishErrorNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "AgentRequestToRenominateCimfrnWorkflow cancelled";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // SendCimfrnToShed
            // 
            activitybind7.Name = "PopulateCimfrnMessage";
            activitybind7.Path = "MessageToSend";
            this.SendCimfrnToShed.IsMessageTrainingMode = false;
            activitybind8.Name = "CreateNewMessage";
            activitybind8.Path = "NewMessageLog";
            this.SendCimfrnToShed.MessageSent = false;
            activitybind9.Name = "PopulateCimfrnMessage";
            activitybind9.Path = "NewFrnMessage";
            this.SendCimfrnToShed.Name = "SendCimfrnToShed";
            this.SendCimfrnToShed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.SendCimfrnToShed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            this.SendCimfrnToShed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // PopulateCimfrnMessage
            // 
            activitybind10.Name = "AgentRequestToRenominateCimfrnWorkflow";
            activitybind10.Path = "Entity";
            this.PopulateCimfrnMessage.GatewayName = "Ccsuk";
            activitybind11.Name = "CreateNewMessage";
            activitybind11.Path = "NewMessageLog";
            this.PopulateCimfrnMessage.Name = "PopulateCimfrnMessage";
            activitybind12.Name = "CreateNewMessage";
            activitybind12.Path = "NewMessage";
            this.PopulateCimfrnMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn.PopulateCimfrnMessageActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.PopulateCimfrnMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn.PopulateCimfrnMessageActivity.MessageLogSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.PopulateCimfrnMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn.PopulateCimfrnMessageActivity.NewFrnMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // CreateNewMessage
            // 
            activitybind13.Name = "AgentRequestToRenominateCimfrnWorkflow";
            activitybind13.Path = "DestinationProcessUri";
            activitybind14.Name = "AgentRequestToRenominateCimfrnWorkflow";
            activitybind14.Path = "Entity.Id";
            activitybind15.Name = "AgentRequestToRenominateCimfrnWorkflow";
            activitybind15.Path = "Entity";
            this.CreateNewMessage.Name = "CreateNewMessage";
            activitybind16.Name = "AgentRequestToRenominateCimfrnWorkflow";
            activitybind16.Path = "UserId";
            this.CreateNewMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.CreateNewMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            this.CreateNewMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.CreateNewMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // AgentRequestToRenominateCimfrnWorkflow
            // 
            this.Activities.Add(this.CreateNewMessage);
            this.Activities.Add(this.PopulateCimfrnMessage);
            this.Activities.Add(this.SendCimfrnToShed);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "AgentRequestToRenominateCimfrnWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }

        #endregion

        #region Local Field Declarations

		private Activities.Messages.CargoImp.Frn.PopulateCimfrnMessageActivity PopulateCimfrnMessage;
        private Activities.Messages.SendMessageToCcsukAndLogActivity SendCimfrnToShed;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity PublishErrorNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        private System.Workflow.Activities.IfElseBranchActivity MessageLogExists;
        private System.Workflow.Activities.IfElseActivity DoesMessageLogExist;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private Activities.Messages.CreateNewMessageAndLogActivity CreateNewMessage;
        #endregion

    }
}

/*
 * Runs as a Windows Workflow sequence that creates a message and its log entry, populates it as a
 * GENRAL for the "ccsuk" gateway, sends it, awaits a response, then publishes
 * "sendGenralToCcsukCompleted" to the requesting client. Activity bindings carry data forward:
 * CreateNewMessage's NewMessage and NewMessageLog feed PopulateNewGenralMessage, whose
 * MessageToSend and MessageLogSummary feed the send and receive steps.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    public sealed class GenralToCcsukWorkflow : BaseBusinessObjectWorkflow
    {      
        public GenralToCcsukWorkflow()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Builds the activity tree between CanModifyActivities true and false; the order of
        /// Activities.Add on the workflow fixes the execution order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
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
            RecordWorkflowFailureInMessageLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity();
            MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            PublishSendGenralToCcsukCompleted = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            ReceiveResponseMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ReceiveResponseMessageActivity();
            SendGenralMessageToCcsuk = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity();
            PopulateNewGenralMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral.PopulateNewGenralActivity();
            CreateNewMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            // 
            // activitybind1
            // 
            activitybind1.Name = "CreateNewMessage";
            activitybind1.Path = "NewMessageLog";
            // 
            // RecordWorkflowFailureInMessageLog
            // 
            this.RecordWorkflowFailureInMessageLog.Name = "RecordWorkflowFailureInMessageLog";
            this.RecordWorkflowFailureInMessageLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, activitybind1);
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.RecordWorkflowFailureInMessageLog);
            ruleconditionreference1.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference1;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // activitybind2
            // 
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "Fault";
            // 
            // activitybind3
            // 
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, activitybind2);
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, activitybind3);
            // 
            // activitybind4
            // 
            activitybind4.Name = "GenralToCcsukWorkflow";
            activitybind4.Path = "RequestingClient";
            // 
            // activitybind5
            // 
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            // 
            // PublishErrorNotification
            // 
            this.PublishErrorNotification.EventName = "sendGenralFailed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, activitybind4);
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, activitybind5);
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // activitybind6
            // 
            activitybind6.Name = "FaultHandler";
            activitybind6.Path = "Fault";
            // 
            // EnterpriseLibraryLogException
            // 
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind6);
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
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "GenralToCcsukWorkflow Cancelled";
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
            // activitybind7
            // 
            activitybind7.Name = "GenralToCcsukWorkflow";
            activitybind7.Path = "RequestingClient";
            // 
            // PublishSendGenralToCcsukCompleted
            // 
            this.PublishSendGenralToCcsukCompleted.ContentToSend = null;
            this.PublishSendGenralToCcsukCompleted.EventName = "sendGenralToCcsukCompleted";
            this.PublishSendGenralToCcsukCompleted.Name = "PublishSendGenralToCcsukCompleted";
            this.PublishSendGenralToCcsukCompleted.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, activitybind7);
            // 
            // ReceiveResponseMessage
            // 
            this.ReceiveResponseMessage.Description = "Handles receipt of a CONTRL error message in response to the GENRAL";
            // 
            // activitybind8
            // 
            activitybind8.Name = "PopulateNewGenralMessage";
            activitybind8.Path = "MessageLogSummary";
            // 
            // ReceiveResponseMessage
            // 
            this.ReceiveResponseMessage.Name = "ReceiveResponseMessage";
            this.ReceiveResponseMessage.ReceivedMessage = null;
            this.ReceiveResponseMessage.RetreivedMessageLogSummary = null;
            this.ReceiveResponseMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ReceiveResponseMessageActivity.MessageLogToUpdateProperty, activitybind8);
            // 
            // activitybind9
            // 
            activitybind9.Name = "PopulateNewGenralMessage";
            activitybind9.Path = "MessageToSend";
            // 
            // SendGenralMessageToCcsuk
            // 
            this.SendGenralMessageToCcsuk.IsMessageTrainingMode = false;
            // 
            // activitybind10
            // 
            activitybind10.Name = "PopulateNewGenralMessage";
            activitybind10.Path = "MessageLogSummary";
            // 
            // SendGenralMessageToCcsuk
            // 
            this.SendGenralMessageToCcsuk.MessageSent = false;
            // 
            // activitybind11
            // 
            activitybind11.Name = "CreateNewMessage";
            activitybind11.Path = "NewMessage";
            this.SendGenralMessageToCcsuk.Name = "SendGenralMessageToCcsuk";
            this.SendGenralMessageToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.BuiltMessageProperty, activitybind9);
            this.SendGenralMessageToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageLogForMessageProperty, activitybind10);
            this.SendGenralMessageToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageToSendProperty, activitybind11);
            // 
            // PopulateNewGenralMessage
            // 
            this.PopulateNewGenralMessage.GatewayName = "ccsuk";
            // 
            // activitybind12
            // 
            activitybind12.Name = "CreateNewMessage";
            activitybind12.Path = "NewMessageLog";
            this.PopulateNewGenralMessage.Name = "PopulateNewGenralMessage";
            // 
            // activitybind13
            // 
            activitybind13.Name = "CreateNewMessage";
            activitybind13.Path = "NewMessage";
            // 
            // activitybind14
            // 
            activitybind14.Name = "GenralToCcsukWorkflow";
            activitybind14.Path = "Entity";
            this.PopulateNewGenralMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral.PopulateNewGenralActivity.MessageLogSummaryProperty, activitybind12);
            this.PopulateNewGenralMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral.PopulateNewGenralActivity.NewGenralMessageProperty, activitybind13);
            this.PopulateNewGenralMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral.PopulateNewGenralActivity.TextMessageSummaryProperty, activitybind14);
            // 
            // activitybind15
            // 
            activitybind15.Name = "GenralToCcsukWorkflow";
            activitybind15.Path = "DestinationProcessUri";
            // 
            // activitybind16
            // 
            activitybind16.Name = "GenralToCcsukWorkflow";
            activitybind16.Path = "Entity.Id";
            // 
            // activitybind17
            // 
            activitybind17.Name = "GenralToCcsukWorkflow";
            activitybind17.Path = "Entity";
            // 
            // CreateNewMessage
            // 
            this.CreateNewMessage.Name = "CreateNewMessage";
            // 
            // activitybind18
            // 
            activitybind18.Name = "GenralToCcsukWorkflow";
            activitybind18.Path = "UserId";
            this.CreateNewMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, activitybind15);
            this.CreateNewMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, activitybind16);
            this.CreateNewMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, activitybind18);
            this.CreateNewMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, activitybind17);
            // 
            // GenralToCcsukWorkflow
            // 
            this.Activities.Add(this.CreateNewMessage);
            this.Activities.Add(this.PopulateNewGenralMessage);
            this.Activities.Add(this.SendGenralMessageToCcsuk);
            this.Activities.Add(this.ReceiveResponseMessage);
            this.Activities.Add(this.PublishSendGenralToCcsukCompleted);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "GenralToCcsukWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral.PopulateNewGenralActivity PopulateNewGenralMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity SendGenralMessageToCcsuk;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ReceiveResponseMessageActivity ReceiveResponseMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity PublishSendGenralToCcsukCompleted;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        /// <summary>
        /// Catches any Exception, logs it, records failure only when CheckIfMessageLogExists holds,
        /// publishes "sendGenralFailed", then rethrows the same fault last so logging and
        /// notification happen before it propagates.
        /// </summary>
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity RecordWorkflowFailureInMessageLog;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity PublishErrorNotification;
        private System.Workflow.Activities.IfElseBranchActivity MessageLogExists;
        private System.Workflow.Activities.IfElseActivity DoesMessageLogExist;
        /// <summary>
        /// Runs inside CancellationHandler, logging fixed text at Medium priority.
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity CreateNewMessage;
    }
}

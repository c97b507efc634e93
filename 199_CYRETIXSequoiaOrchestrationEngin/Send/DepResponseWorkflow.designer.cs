namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    partial class DepResponseWorkflow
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
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishSendErtsReceiptToCcsukFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.SendGenralMessageToCcsuk = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity();
            this.UpdateMessageLogWithSenderAndRecipient = new System.Workflow.Activities.CodeActivity();
            this.CreateNewMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            this.faultHandlersActivity1 = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.SendResponse = new System.Workflow.Activities.SequenceActivity();
            // 
            // ThrowAfterLogging
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // PublishSendErtsReceiptToCcsukFailed
            // 
            activitybind3.Name = "DepResponseWorkflow";
            activitybind3.Path = "RequestingClient";
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.PublishSendErtsReceiptToCcsukFailed.EventName = "depResponseWokflowFailed";
            this.PublishSendErtsReceiptToCcsukFailed.Name = "PublishSendErtsReceiptToCcsukFailed";
            this.PublishSendErtsReceiptToCcsukFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.PublishSendErtsReceiptToCcsukFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishSendErtsReceiptToCcsukFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The send Dep Response workflow was cancelled";
            // 
            // SendGenralMessageToCcsuk
            // 
            activitybind6.Name = "DepResponseWorkflow";
            activitybind6.Path = "BuiltMessage";
            this.SendGenralMessageToCcsuk.IsMessageTrainingMode = false;
            activitybind7.Name = "CreateNewMessage";
            activitybind7.Path = "NewMessageLog";
            this.SendGenralMessageToCcsuk.MessageSent = false;
            activitybind8.Name = "CreateNewMessage";
            activitybind8.Path = "NewMessage";
            this.SendGenralMessageToCcsuk.Name = "SendGenralMessageToCcsuk";
            this.SendGenralMessageToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.SendGenralMessageToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.SendGenralMessageToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // UpdateMessageLogWithSenderAndRecipient
            // 
            this.UpdateMessageLogWithSenderAndRecipient.Name = "UpdateMessageLogWithSenderAndRecipient";
            this.UpdateMessageLogWithSenderAndRecipient.ExecuteCode += new System.EventHandler(this.UpdateMessageLogSenderRecipient);
            // 
            // CreateNewMessage
            // 
            activitybind9.Name = "DepResponseWorkflow";
            activitybind9.Path = "DestinationProcessUri";
            activitybind10.Name = "DepResponseWorkflow";
            activitybind10.Path = "Entity.Id";
            activitybind11.Name = "DepResponseWorkflow";
            activitybind11.Path = "Entity";
            this.CreateNewMessage.Name = "CreateNewMessage";
            activitybind12.Name = "DepResponseWorkflow";
            activitybind12.Path = "UserId";
            this.CreateNewMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.CreateNewMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.CreateNewMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            this.CreateNewMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // faultHandlersActivity1
            // 
            this.faultHandlersActivity1.Activities.Add(this.FaultHandler);
            this.faultHandlersActivity1.Name = "faultHandlersActivity1";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // SendResponse
            // 
            this.SendResponse.Activities.Add(this.CreateNewMessage);
            this.SendResponse.Activities.Add(this.UpdateMessageLogWithSenderAndRecipient);
            this.SendResponse.Activities.Add(this.SendGenralMessageToCcsuk);
            this.SendResponse.Name = "SendResponse";
            // 
            // DepResponseWorkflow
            // 
            this.Activities.Add(this.SendResponse);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.faultHandlersActivity1);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "DepResponseWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }

        #endregion

        #region Local Field Declarations
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlersActivity;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private System.Workflow.ComponentModel.FaultHandlersActivity faultHandlersActivity1;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity PublishSendErtsReceiptToCcsukFailed;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity SendGenralMessageToCcsuk;
        private System.Workflow.Activities.CodeActivity UpdateMessageLogWithSenderAndRecipient;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity CreateNewMessage;
        private System.Workflow.Activities.SequenceActivity SendResponse;
        #endregion

    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    partial class ReceiveNctsCusres008MessageWorkflow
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
            this.ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            this.GetMovementReferenceFromCusresMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetMovementReferenceFromCusresMessageActivity();
            this.FindNctsArrivalAndMovementFromMrn = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsArrivalAndMovementFromMrnActivity();
            this.UpdateNctsArrivalFromResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsArrivalFromResponseActivity();
            this.SetNctsArrivalStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsArrivalStatusActivity();
            this.SetNctsStatusOnMovement = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity();
            this.PublishNotificationActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.RecordNctsStatusChanged = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity();
            this.PublishNctsMovementStatusContentActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity();
            this.PublishNctsMovementUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, new System.Workflow.ComponentModel.ActivityBind("ReceiveNctsCusres008MessageWorkflow", "MessageLogId"));
            // 
            // GetMovementReferenceFromCusresMessage
            // 
            this.GetMovementReferenceFromCusresMessage.Name = "GetMovementReferenceFromCusresMessage";
            this.GetMovementReferenceFromCusresMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetMovementReferenceFromCusresMessageActivity.SourceMessageProperty, new System.Workflow.ComponentModel.ActivityBind("ReceiveNctsCusres008MessageWorkflow", "MessageToProcess"));
            // 
            // FindNctsArrivalAndMovementFromMrn
            // 
            this.FindNctsArrivalAndMovementFromMrn.Name = "FindNctsArrivalAndMovementFromMrn";
            this.FindNctsArrivalAndMovementFromMrn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsArrivalAndMovementFromMrnActivity.MovementReferenceNumberProperty, new System.Workflow.ComponentModel.ActivityBind("GetMovementReferenceFromCusresMessage", "MovementReferenceNumber"));
            // 
            // UpdateNctsArrivalFromResponse
            // 
            this.UpdateNctsArrivalFromResponse.Name = "UpdateNctsArrivalFromResponse";
            this.UpdateNctsArrivalFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsArrivalFromResponseActivity.GatewayNameProperty, new System.Workflow.ComponentModel.ActivityBind("ReceiveNctsCusres008MessageWorkflow", "SourceGateway"));
            this.UpdateNctsArrivalFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsArrivalFromResponseActivity.SourceMessageProperty, new System.Workflow.ComponentModel.ActivityBind("ReceiveNctsCusres008MessageWorkflow", "MessageToProcess"));
            this.UpdateNctsArrivalFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsArrivalFromResponseActivity.NctsArrivalSummaryProperty, new System.Workflow.ComponentModel.ActivityBind("FindNctsArrivalAndMovementFromMrn", "NctsArrivalSummary"));
            // 
            // SetNctsArrivalStatus
            // 
            this.SetNctsArrivalStatus.Name = "SetNctsArrivalStatus";
            this.SetNctsArrivalStatus.NctsArrivalStatusEnum = CYRETIX.Sequoia.DirectDataAccess.ArrivalStatusEnum.ArrivalRejected;
            this.SetNctsArrivalStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsArrivalStatusActivity.NctsArrivalSummaryProperty, new System.Workflow.ComponentModel.ActivityBind("FindNctsArrivalAndMovementFromMrn", "NctsArrivalSummary"));
            // 
            // SetNctsStatusOnMovement
            // 
            this.SetNctsStatusOnMovement.Name = "SetNctsStatusOnMovement";
            this.SetNctsStatusOnMovement.NctsStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsStatusEnum.ArrivalRejected;
            this.SetNctsStatusOnMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, new System.Workflow.ComponentModel.ActivityBind("FindNctsArrivalAndMovementFromMrn", "NctsMovementSummary"));
            // 
            // PublishNotificationActivity
            // 
            this.PublishNotificationActivity.EventName = "nctsArrivalStatusChanged";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            this.PublishNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, new System.Workflow.ComponentModel.ActivityBind("FindNctsArrivalAndMovementFromMrn", "NctsArrivalSummary"));
            // 
            // RecordNctsStatusChanged
            // 
            this.RecordNctsStatusChanged.Details = "IE008 Message Received";
            this.RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
            this.RecordNctsStatusChanged.Status = "Arrival Rejected";
            this.RecordNctsStatusChanged.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity.MovementIdProperty, new System.Workflow.ComponentModel.ActivityBind("FindNctsArrivalAndMovementFromMrn", "NctsMovementSummary.Id"));
            // 
            // PublishNctsMovementStatusContentActivity
            // 
            this.PublishNctsMovementStatusContentActivity.Name = "PublishNctsMovementStatusContentActivity";
            this.PublishNctsMovementStatusContentActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity.NctsMovementSummaryProperty, new System.Workflow.ComponentModel.ActivityBind("FindNctsArrivalAndMovementFromMrn", "NctsMovementSummary"));
            // 
            // PublishNctsMovementUpdate
            // 
            this.PublishNctsMovementUpdate.EventName = "nctsMovementStatusChanged";
            this.PublishNctsMovementUpdate.Name = "PublishNctsMovementUpdate";
            this.PublishNctsMovementUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, new System.Workflow.ComponentModel.ActivityBind("FindNctsArrivalAndMovementFromMrn", "NctsMovementSummary"));
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishErrorNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(global::System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // EnterpriseLibraryLogException
            // 
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, new System.Workflow.ComponentModel.ActivityBind("FaultHandler", "Fault"));
            // 
            // PublishErrorNotification
            // 
            this.PublishErrorNotification.EventName = "arrivalRejectionFailed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, new System.Workflow.ComponentModel.ActivityBind("FaultHandler", "Fault"));
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, new System.Workflow.ComponentModel.ActivityBind("FaultHandler", "FaultType"));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, new System.Workflow.ComponentModel.ActivityBind("FaultHandler", "Fault"));
            // 
            // ReceiveNctsCusres008MessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.GetMovementReferenceFromCusresMessage);
            this.Activities.Add(this.FindNctsArrivalAndMovementFromMrn);
            this.Activities.Add(this.UpdateNctsArrivalFromResponse);
            this.Activities.Add(this.SetNctsArrivalStatus);
            this.Activities.Add(this.SetNctsStatusOnMovement);
            this.Activities.Add(this.PublishNotificationActivity);
            this.Activities.Add(this.RecordNctsStatusChanged);
            this.Activities.Add(this.PublishNctsMovementStatusContentActivity);
            this.Activities.Add(this.PublishNctsMovementUpdate);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveNctsCusres008MessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;

        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsArrivalFromResponseActivity UpdateNctsArrivalFromResponse;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsArrivalAndMovementFromMrnActivity FindNctsArrivalAndMovementFromMrn;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetMovementReferenceFromCusresMessageActivity GetMovementReferenceFromCusresMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNctsMovementUpdate;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity PublishNctsMovementStatusContentActivity;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNotificationActivity;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity SetNctsStatusOnMovement;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsArrivalStatusActivity SetNctsArrivalStatus;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity RecordNctsStatusChanged;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
    }
}

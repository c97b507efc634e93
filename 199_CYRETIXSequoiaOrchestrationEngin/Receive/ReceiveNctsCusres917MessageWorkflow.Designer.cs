namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive {
    partial class ReceiveNctsCusres917MessageWorkflow {
        #region Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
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
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishCusres917ErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.PublishNctsMovementUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.PublishNctsMovementStatusContent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity();
            this.UpdateNctsMovementFromResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsMovementFromResponseActivity();
            this.FindMovementFromReferences = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.FindMovementFromReferencesActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // FaultHandler_ThrowAfterLogging
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // FaultHandler_PublishException
            // 
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault";
            this.PublishCusres917ErrorNotification.EventName = "cusres917MessageFailed";
            this.PublishCusres917ErrorNotification.Name = "PublishCusres917ErrorNotification";
            this.PublishCusres917ErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // FaultHandler_EnterpriseLibraryLogException
            // 
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishCusres917ErrorNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // PublishNctsMovementUpdate
            // 
            activitybind5.Name = "FindMovementFromReferences";
            activitybind5.Path = "NctsMovementSummary";
            this.PublishNctsMovementUpdate.EventName = "nctsMovementStatusChanged";
            this.PublishNctsMovementUpdate.Name = "PublishNctsMovementUpdate";
            this.PublishNctsMovementUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // PublishNctsMovementStatusContent
            // 
            this.PublishNctsMovementStatusContent.Name = "PublishNctsMovementStatusContent";
            activitybind6.Name = "FindMovementFromReferences";
            activitybind6.Path = "NctsMovementSummary";
            this.PublishNctsMovementStatusContent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // UpdateNctsMovementFromResponse
            // 
            activitybind7.Name = "ReceiveNctsCusres917MessageWorkflow";
            activitybind7.Path = "SourceGateway";
            this.UpdateNctsMovementFromResponse.Name = "UpdateNctsMovementFromResponse";
            activitybind8.Name = "FindMovementFromReferences";
            activitybind8.Path = "NctsMovementSummary";
            activitybind9.Name = "ReceiveNctsCusres917MessageWorkflow";
            activitybind9.Path = "MessageToProcess";
            this.UpdateNctsMovementFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsMovementFromResponseActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.UpdateNctsMovementFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsMovementFromResponseActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            this.UpdateNctsMovementFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsMovementFromResponseActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // FindMovementFromReferences
            // 
            this.FindMovementFromReferences.Name = "FindMovementFromReferences";
            activitybind10.Name = "ReceiveNctsCusres917MessageWorkflow";
            activitybind10.Path = "MessageToProcess";
            this.FindMovementFromReferences.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.FindMovementFromReferencesActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            activitybind11.Name = "ReceiveNctsCusres917MessageWorkflow";
            activitybind11.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // ReceiveNctsCusres917MessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.FindMovementFromReferences);
            this.Activities.Add(this.UpdateNctsMovementFromResponse);
            this.Activities.Add(this.PublishNctsMovementStatusContent);
            this.Activities.Add(this.PublishNctsMovementUpdate);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveNctsCusres917MessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;
        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity PublishNctsMovementStatusContentActivity;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNctsMovementUpdate;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsMovementFromResponseActivity UpdateNctsMovementFromResponse;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.FindMovementFromReferencesActivity FindMovementFromReferences;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;

        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;

        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishCusres917ErrorNotification;

        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity PublishNctsMovementStatusContent;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed class ReceiveNctsCusres928MessageWorkflow : BaseEdiMessageWorkflow
    {
        public ReceiveNctsCusres928MessageWorkflow()
        {
            InitializeComponent();
        }

        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.PublishNctsMovementUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.PublishNctsMovementStatusContent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity();
            this.RecordNctsStatusChanged = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity();
            this.PublishNotificationActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.SetNctsStatusOnMovement = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity();
            this.SetNctsDeclarationStatusDeclarationAcknowledged = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
            this.FindNctsDeclarationAndMovementFromLrn = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromLrnActivity();
            this.GetLrnFromCusresMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusresMessageActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            activitybind6.Name = "FaultHandler";
            activitybind6.Path = "FaultType";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // PublishErrorNotification
            // 
            this.PublishErrorNotification.EventName = "cusres928Failed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault.Message";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // EnterpriseLibraryLogException
            // 
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishErrorNotification);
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
            this.PublishNctsMovementUpdate.EventName = "nctsMovementStatusChanged";
            this.PublishNctsMovementUpdate.Name = "PublishNctsMovementUpdate";
            activitybind7.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind7.Path = "NctsMovementSummary";
            this.PublishNctsMovementUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // PublishNctsMovementStatusContent
            // 
            this.PublishNctsMovementStatusContent.Name = "PublishNctsMovementStatusContent";
            activitybind8.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind8.Path = "NctsMovementSummary";
            this.PublishNctsMovementStatusContent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // RecordNctsStatusChanged
            // 
            this.RecordNctsStatusChanged.Details = "IE928 Message Received";
            this.RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
            this.RecordNctsStatusChanged.Status = "Declaration Acknowledged";
            activitybind1.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind1.Path = "NctsMovementSummary.Id";
            this.RecordNctsStatusChanged.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity.MovementIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // PublishNotificationActivity
            // 
            this.PublishNotificationActivity.EventName = "nctsDeclarationStatusChanged";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            activitybind2.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind2.Path = "NctsDeclarationSummary";
            this.PublishNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // SetNctsStatusOnMovement
            // 
            this.SetNctsStatusOnMovement.Name = "SetNctsStatusOnMovement";
            activitybind10.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind10.Path = "NctsMovementSummary";
            this.SetNctsStatusOnMovement.NctsStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsStatusEnum.DeclarationAcknowledged;
            this.SetNctsStatusOnMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // SetNctsDeclarationStatusDeclarationAcknowledged
            // 
            this.SetNctsDeclarationStatusDeclarationAcknowledged.Name = "SetNctsDeclarationStatusDeclarationAcknowledged";
            this.SetNctsDeclarationStatusDeclarationAcknowledged.NctsDeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsDeclarationStatusEnum.DeclarationAcknowledged;
            activitybind11.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind11.Path = "NctsDeclarationSummary";
            this.SetNctsDeclarationStatusDeclarationAcknowledged.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // FindNctsDeclarationAndMovementFromLrn
            // 
            this.FindNctsDeclarationAndMovementFromLrn.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind12.Name = "GetLrnFromCusresMessage";
            activitybind12.Path = "LocalReferenceNumber";
            this.FindNctsDeclarationAndMovementFromLrn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromLrnActivity.LocalReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // GetLrnFromCusresMessage
            // 
            this.GetLrnFromCusresMessage.Name = "GetLrnFromCusresMessage";
            activitybind9.Name = "ReceiveNctsCusres928MessageWorkflow";
            activitybind9.Path = "MessageToProcess";
            this.GetLrnFromCusresMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusresMessageActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            activitybind13.Name = "ReceiveNctsCusres928MessageWorkflow";
            activitybind13.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // ReceiveNctsCusres928MessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.GetLrnFromCusresMessage);
            this.Activities.Add(this.FindNctsDeclarationAndMovementFromLrn);
            this.Activities.Add(this.SetNctsDeclarationStatusDeclarationAcknowledged);
            this.Activities.Add(this.SetNctsStatusOnMovement);
            this.Activities.Add(this.PublishNotificationActivity);
            this.Activities.Add(this.RecordNctsStatusChanged);
            this.Activities.Add(this.PublishNctsMovementStatusContent);
            this.Activities.Add(this.PublishNctsMovementUpdate);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveNctsCusres928MessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;
        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity PublishNctsMovementStatusContentActivity;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNotificationActivity;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity SetNctsDeclarationStatusDeclarationAcknowledged;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromLrnActivity FindNctsDeclarationAndMovementFromLrn;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusresMessageActivity GetLrnFromCusresMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity SetNctsStatusOnMovement;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNctsMovementUpdate;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity RecordNctsStatusChanged;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity PublishNctsMovementStatusContent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive {
    partial class ReceiveNctsCusdec045MessageWorkflow {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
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
            ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            PublishNctsMovementUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            PublishNctsMovementStatusContent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity();
            RecordNctsStatusChanged = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity();
            PublishNotificationActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            SetNctsStatusOnMovement = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity();
            SetNctsDeclarationStatusDeclarationGoodsReleasedFromTransit = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
            UpdateNctsMovementFromResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsMovementFromResponseActivity();
            FindNctsDeclarationAndMovementFromMrn = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromMrnActivity();
            GetMrnReferenceNumbersFromCusdecMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusdecMessageActivity();
            ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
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
            // PublishErrorNotification
            // 
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault.Message";
            this.PublishErrorNotification.EventName = "cusres028Failed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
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
            activitybind5.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind5.Path = "NctsMovementSummary";
            this.PublishNctsMovementUpdate.EventName = "nctsMovementStatusChanged";
            this.PublishNctsMovementUpdate.Name = "PublishNctsMovementUpdate";
            this.PublishNctsMovementUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // PublishNctsMovementStatusContent
            // 
            this.PublishNctsMovementStatusContent.Name = "PublishNctsMovementStatusContent";
            activitybind6.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind6.Path = "NctsMovementSummary";
            this.PublishNctsMovementStatusContent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // RecordNctsStatusChanged
            // 
            this.RecordNctsStatusChanged.Details = "IE045 Message Received";
            activitybind7.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind7.Path = "NctsMovementSummary.Id";
            this.RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
            this.RecordNctsStatusChanged.Status = "Goods Released From Transit";
            this.RecordNctsStatusChanged.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity.MovementIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // PublishNotificationActivity
            // 
            activitybind8.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind8.Path = "NctsDeclarationSummary";
            this.PublishNotificationActivity.EventName = "nctsDeclarationStatusChanged";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            this.PublishNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // SetNctsStatusOnMovement
            // 
            this.SetNctsStatusOnMovement.Name = "SetNctsStatusOnMovement";
            activitybind9.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind9.Path = "NctsMovementSummary";
            this.SetNctsStatusOnMovement.NctsStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsStatusEnum.GoodsReleasedFromTransit;
            this.SetNctsStatusOnMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // SetNctsDeclarationStatusDeclarationGoodsReleasedFromTransit
            // 
            this.SetNctsDeclarationStatusDeclarationGoodsReleasedFromTransit.Name = "SetNctsDeclarationStatusDeclarationGoodsReleasedFromTransit";
            this.SetNctsDeclarationStatusDeclarationGoodsReleasedFromTransit.NctsDeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsDeclarationStatusEnum.DeclarationGoodsReleasedFromTransit;
            activitybind10.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind10.Path = "NctsDeclarationSummary";
            this.SetNctsDeclarationStatusDeclarationGoodsReleasedFromTransit.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // UpdateNctsMovementFromResponse
            // 
            activitybind11.Name = "ReceiveNctsCusdec045MessageWorkflow";
            activitybind11.Path = "SourceGateway";
            this.UpdateNctsMovementFromResponse.Name = "UpdateNctsMovementFromResponse";
            activitybind12.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind12.Path = "NctsMovementSummary";
            activitybind13.Name = "ReceiveNctsCusdec045MessageWorkflow";
            activitybind13.Path = "MessageToProcess";
            this.UpdateNctsMovementFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsMovementFromResponseActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.UpdateNctsMovementFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsMovementFromResponseActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            this.UpdateNctsMovementFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsMovementFromResponseActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // FindNctsDeclarationAndMovementFromMrn
            // 
            activitybind14.Name = "GetMrnReferenceNumbersFromCusdecMessage";
            activitybind14.Path = "MovementReferenceNumber";
            this.FindNctsDeclarationAndMovementFromMrn.Name = "FindNctsDeclarationAndMovementFromMrn";
            this.FindNctsDeclarationAndMovementFromMrn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromMrnActivity.MovementReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // GetMrnReferenceNumbersFromCusdecMessage
            // 
            this.GetMrnReferenceNumbersFromCusdecMessage.Name = "GetMrnReferenceNumbersFromCusdecMessage";
            activitybind15.Name = "ReceiveNctsCusdec045MessageWorkflow";
            activitybind15.Path = "MessageToProcess";
            this.GetMrnReferenceNumbersFromCusdecMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusdecMessageActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            activitybind16.Name = "ReceiveNctsCusdec045MessageWorkflow";
            activitybind16.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            // 
            // ReceiveNctsCusdec045MessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.GetMrnReferenceNumbersFromCusdecMessage);
            this.Activities.Add(this.FindNctsDeclarationAndMovementFromMrn);
            this.Activities.Add(this.UpdateNctsMovementFromResponse);
            this.Activities.Add(this.SetNctsDeclarationStatusDeclarationGoodsReleasedFromTransit);
            this.Activities.Add(this.SetNctsStatusOnMovement);
            this.Activities.Add(this.PublishNotificationActivity);
            this.Activities.Add(this.RecordNctsStatusChanged);
            this.Activities.Add(this.PublishNctsMovementStatusContent);
            this.Activities.Add(this.PublishNctsMovementUpdate);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveNctsCusdec045MessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;

        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity PublishNctsMovementStatusContentActivity;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromMrnActivity FindNctsDeclarationAndMovementFromMrn;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusdecMessageActivity GetMrnReferenceNumbersFromCusdecMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsMovementFromResponseActivity UpdateNctsMovementFromResponse;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNotificationActivity;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity SetNctsDeclarationStatusDeclarationGoodsReleasedFromTransit;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNctsMovementUpdate;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity SetNctsStatusOnMovement;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity RecordNctsStatusChanged;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity PublishNctsMovementStatusContent;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
    }
}

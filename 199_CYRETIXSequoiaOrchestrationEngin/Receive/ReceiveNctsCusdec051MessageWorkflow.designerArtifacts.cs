namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed partial class ReceiveNctsCusdec051MessageWorkflow
    {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind93 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind94 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind95 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind96 = new System.Workflow.ComponentModel.ActivityBind();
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
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.PublishNctsMovementUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.RecordNctsStatusChanged = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity();
            this.PublishNotificationActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.SetNctsDeclarationStatusDeclarationNoReleaseForTransit = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
            this.SetNctsStatusOnMovement = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity();
            this.UpdateNctsDeclarationFromResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity();
            this.GetNewNctsDeclarationFromMovement = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.GetNewNctsDeclarationFromNctsMovementActivity();
            this.FindNctsDeclarationAndMovementFromMrn = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromMrnActivity();
            this.GetMrnReferenceNumbersFromCusdecMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusdecMessageActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // activitybind93
            // 
            activitybind93.Name = "FaultHandler";
            activitybind93.Path = "Fault";
            // 
            // activitybind94
            // 
            activitybind94.Name = "FaultHandler";
            activitybind94.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind93)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind94)));
            // 
            // activitybind95
            // 
            activitybind95.Name = "FaultHandler";
            activitybind95.Path = "Fault.Message";
            // 
            // PublishErrorNotification
            // 
            this.PublishErrorNotification.EventName = "cusdec051Failed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind95)));
            // 
            // activitybind96
            // 
            activitybind96.Name = "FaultHandler";
            activitybind96.Path = "Fault";
            // 
            // EnterpriseLibraryLogException
            // 
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind96)));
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
            // activitybind1
            // 
            activitybind1.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind1.Path = "NctsMovementSummary";
            // 
            // PublishNctsMovementUpdate
            // 
            this.PublishNctsMovementUpdate.EventName = "nctsMovementStatusChanged";
            this.PublishNctsMovementUpdate.Name = "PublishNctsMovementUpdate";
            this.PublishNctsMovementUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // RecordNctsStatusChanged
            // 
            this.RecordNctsStatusChanged.Details = "IE051 Message Received";
            // 
            // activitybind2
            // 
            activitybind2.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind2.Path = "NctsMovementSummary.Id";
            this.RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
            this.RecordNctsStatusChanged.Status = "Declaration Not Released For Transit";
            this.RecordNctsStatusChanged.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity.MovementIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // activitybind3
            // 
            activitybind3.Name = "GetNewNctsDeclarationFromMovement";
            activitybind3.Path = "NewDeclarationSummary";
            // 
            // PublishNotificationActivity
            // 
            this.PublishNotificationActivity.EventName = "nctsDeclarationStatusChanged";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            this.PublishNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // SetNctsDeclarationStatusDeclarationNoReleaseForTransit
            // 
            this.SetNctsDeclarationStatusDeclarationNoReleaseForTransit.Name = "SetNctsDeclarationStatusDeclarationNoReleaseForTransit";
            this.SetNctsDeclarationStatusDeclarationNoReleaseForTransit.NctsDeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsDeclarationStatusEnum.DeclarationNoReleaseForTransit;
            // 
            // activitybind4
            // 
            activitybind4.Name = "GetNewNctsDeclarationFromMovement";
            activitybind4.Path = "NewDeclarationSummary";
            this.SetNctsDeclarationStatusDeclarationNoReleaseForTransit.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // SetNctsStatusOnMovement
            // 
            this.SetNctsStatusOnMovement.Name = "SetNctsStatusOnMovement";
            // 
            // activitybind5
            // 
            activitybind5.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind5.Path = "NctsMovementSummary";
            this.SetNctsStatusOnMovement.NctsStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsStatusEnum.DeclarationNotReturnedForTransit;
            this.SetNctsStatusOnMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // activitybind6
            // 
            activitybind6.Name = "ReceiveNctsCusdec051MessageWorkflow";
            activitybind6.Path = "SourceGateway";
            // 
            // UpdateNctsDeclarationFromResponse
            // 
            this.UpdateNctsDeclarationFromResponse.Name = "UpdateNctsDeclarationFromResponse";
            // 
            // activitybind7
            // 
            activitybind7.Name = "GetNewNctsDeclarationFromMovement";
            activitybind7.Path = "NewDeclarationSummary";
            // 
            // activitybind8
            // 
            activitybind8.Name = "ReceiveNctsCusdec051MessageWorkflow";
            activitybind8.Path = "MessageToProcess";
            this.UpdateNctsDeclarationFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.UpdateNctsDeclarationFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.UpdateNctsDeclarationFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // GetNewNctsDeclarationFromMovement
            // 
            this.GetNewNctsDeclarationFromMovement.Name = "GetNewNctsDeclarationFromMovement";
            // 
            // activitybind9
            // 
            activitybind9.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind9.Path = "NctsDeclarationSummary";
            // 
            // activitybind10
            // 
            activitybind10.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind10.Path = "NctsMovementSummary";
            this.GetNewNctsDeclarationFromMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.GetNewNctsDeclarationFromNctsMovementActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.GetNewNctsDeclarationFromMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.GetNewNctsDeclarationFromNctsMovementActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // activitybind11
            // 
            activitybind11.Name = "GetMrnReferenceNumbersFromCusdecMessage";
            activitybind11.Path = "MovementReferenceNumber";
            // 
            // FindNctsDeclarationAndMovementFromMrn
            // 
            this.FindNctsDeclarationAndMovementFromMrn.Name = "FindNctsDeclarationAndMovementFromMrn";
            this.FindNctsDeclarationAndMovementFromMrn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromMrnActivity.MovementReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // GetMrnReferenceNumbersFromCusdecMessage
            // 
            this.GetMrnReferenceNumbersFromCusdecMessage.Name = "GetMrnReferenceNumbersFromCusdecMessage";
            // 
            // activitybind12
            // 
            activitybind12.Name = "ReceiveNctsCusdec051MessageWorkflow";
            activitybind12.Path = "MessageToProcess";
            this.GetMrnReferenceNumbersFromCusdecMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusdecMessageActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // activitybind13
            // 
            activitybind13.Name = "ReceiveNctsCusdec051MessageWorkflow";
            activitybind13.Path = "MessageLogId";
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // ReceiveNctsCusdec051MessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.GetMrnReferenceNumbersFromCusdecMessage);
            this.Activities.Add(this.FindNctsDeclarationAndMovementFromMrn);
            this.Activities.Add(this.GetNewNctsDeclarationFromMovement);
            this.Activities.Add(this.UpdateNctsDeclarationFromResponse);
            this.Activities.Add(this.SetNctsStatusOnMovement);
            this.Activities.Add(this.SetNctsDeclarationStatusDeclarationNoReleaseForTransit);
            this.Activities.Add(this.PublishNotificationActivity);
            this.Activities.Add(this.RecordNctsStatusChanged);
            this.Activities.Add(this.PublishNctsMovementUpdate);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveNctsCusdec051MessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;

        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromMrnActivity FindNctsDeclarationAndMovementFromMrn;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.GetNewNctsDeclarationFromNctsMovementActivity GetNewNctsDeclarationFromMovement;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusdecMessageActivity GetMrnReferenceNumbersFromCusdecMessage;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNctsMovementUpdate;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNotificationActivity;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity SetNctsDeclarationStatusDeclarationNoReleaseForTransit;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity SetNctsStatusOnMovement;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity UpdateNctsDeclarationFromResponse;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;

        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorNotification;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;

        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;

        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity RecordNctsStatusChanged;
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    using System.CodeDom;
    using System.Diagnostics;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;


    public sealed class ReceiveNctsCusres016MessageWorkflow :
        BaseEdiMessageWorkflow
    {
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNotificationActivity;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity SetNctsDeclarationStatusDeclarationRejected;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromLrnActivity FindNctsDeclarationAndMovementFromLrn;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusresMessageActivity GetLrnFromCusresMessage;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity UpdateNctsDeclarationFromResponse;
        
        private FaultHandlersActivity FaultHandlers;
        
        private FaultHandlerActivity FaultHandler;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorNotification;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity SetNctsStatusOnMovement;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNctsMovementUpdate;
        
        private ThrowActivity ThrowAfterLogging;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity RecordNctsStatusChanged;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity PublishNctsMovementStatusContent;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
        
        public ReceiveNctsCusres016MessageWorkflow()
        {
            this.InitializeComponent();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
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
            this.SetNctsDeclarationStatusDeclarationRejected = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
            this.UpdateNctsDeclarationFromResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity();
            this.FindNctsDeclarationAndMovementFromLrn = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromLrnActivity();
            this.GetLrnFromCusresMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusresMessageActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // activitybind1
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            // 
            // activitybind2
            // 
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // activitybind3
            // 
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault.Message";
            // 
            // PublishErrorNotification
            // 
            this.PublishErrorNotification.EventName = "cusres016Failed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // activitybind4
            // 
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            // 
            // EnterpriseLibraryLogException
            // 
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
            // activitybind5
            // 
            activitybind5.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind5.Path = "NctsMovementSummary";
            // 
            // PublishNctsMovementUpdate
            // 
            this.PublishNctsMovementUpdate.EventName = "nctsMovementStatusChanged";
            this.PublishNctsMovementUpdate.Name = "PublishNctsMovementUpdate";
            this.PublishNctsMovementUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // PublishNctsMovementStatusContent
            // 
            this.PublishNctsMovementStatusContent.Name = "PublishNctsMovementStatusContent";
            // 
            // activitybind6
            // 
            activitybind6.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind6.Path = "NctsMovementSummary";
            this.PublishNctsMovementStatusContent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // RecordNctsStatusChanged
            // 
            this.RecordNctsStatusChanged.Details = "IE016 Message Received";
            // 
            // activitybind7
            // 
            activitybind7.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind7.Path = "NctsMovementSummary.Id";
            this.RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
            this.RecordNctsStatusChanged.Status = "Declaration Rejected";
            this.RecordNctsStatusChanged.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity.MovementIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // activitybind8
            // 
            activitybind8.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind8.Path = "NctsDeclarationSummary";
            // 
            // PublishNotificationActivity
            // 
            this.PublishNotificationActivity.EventName = "nctsDeclarationStatusChanged";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            this.PublishNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // SetNctsStatusOnMovement
            // 
            this.SetNctsStatusOnMovement.Name = "SetNctsStatusOnMovement";
            // 
            // activitybind9
            // 
            activitybind9.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind9.Path = "NctsMovementSummary";
            this.SetNctsStatusOnMovement.NctsStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsStatusEnum.DeclarationRejected;
            this.SetNctsStatusOnMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // SetNctsDeclarationStatusDeclarationRejected
            // 
            this.SetNctsDeclarationStatusDeclarationRejected.Name = "SetNctsDeclarationStatusDeclarationRejected";
            this.SetNctsDeclarationStatusDeclarationRejected.NctsDeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsDeclarationStatusEnum.DeclarationRejected;
            // 
            // activitybind10
            // 
            activitybind10.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind10.Path = "NctsDeclarationSummary";
            this.SetNctsDeclarationStatusDeclarationRejected.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // activitybind11
            // 
            activitybind11.Name = "ReceiveNctsCusres016MessageWorkflow";
            activitybind11.Path = "SourceGateway";
            // 
            // UpdateNctsDeclarationFromResponse
            // 
            this.UpdateNctsDeclarationFromResponse.Name = "UpdateNctsDeclarationFromResponse";
            // 
            // activitybind12
            // 
            activitybind12.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind12.Path = "NctsDeclarationSummary";
            // 
            // activitybind13
            // 
            activitybind13.Name = "ReceiveNctsCusres016MessageWorkflow";
            activitybind13.Path = "MessageToProcess";
            this.UpdateNctsDeclarationFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.UpdateNctsDeclarationFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.UpdateNctsDeclarationFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // activitybind14
            // 
            activitybind14.Name = "GetLrnFromCusresMessage";
            activitybind14.Path = "LocalReferenceNumber";
            // 
            // FindNctsDeclarationAndMovementFromLrn
            // 
            this.FindNctsDeclarationAndMovementFromLrn.Name = "FindNctsDeclarationAndMovementFromLrn";
            this.FindNctsDeclarationAndMovementFromLrn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromLrnActivity.LocalReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // GetLrnFromCusresMessage
            // 
            this.GetLrnFromCusresMessage.Name = "GetLrnFromCusresMessage";
            // 
            // activitybind15
            // 
            activitybind15.Name = "ReceiveNctsCusres016MessageWorkflow";
            activitybind15.Path = "MessageToProcess";
            this.GetLrnFromCusresMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusresMessageActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // activitybind16
            // 
            activitybind16.Name = "ReceiveNctsCusres016MessageWorkflow";
            activitybind16.Path = "MessageLogId";
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            // 
            // ReceiveNctsCusres016MessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.GetLrnFromCusresMessage);
            this.Activities.Add(this.FindNctsDeclarationAndMovementFromLrn);
            this.Activities.Add(this.UpdateNctsDeclarationFromResponse);
            this.Activities.Add(this.SetNctsDeclarationStatusDeclarationRejected);
            this.Activities.Add(this.SetNctsStatusOnMovement);
            this.Activities.Add(this.PublishNotificationActivity);
            this.Activities.Add(this.RecordNctsStatusChanged);
            this.Activities.Add(this.PublishNctsMovementStatusContent);
            this.Activities.Add(this.PublishNctsMovementUpdate);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveNctsCusres016MessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;
        }
    }
}

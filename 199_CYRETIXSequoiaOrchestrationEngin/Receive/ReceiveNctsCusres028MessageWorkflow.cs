using System;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed class ReceiveNctsCusres028MessageWorkflow : BaseEdiMessageWorkflow
    {
        private PublishGlobalNotificationActivity PublishErrorNotification;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private FaultHandlerActivity FaultHandler;
        private CancellationHandlerActivity cancellationHandlerActivity1;
        private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
        private PublishGlobalNotificationActivity PublishNotificationActivity;
        private FindNctsDeclarationAndMovementFromLrnActivity FindNctsDeclarationAndMovementFromLrn;
        private SetNctsDeclarationStatusActivity SetNctsDeclarationStatusMrnAllocated;
        private GetReferenceNumbersFromCusresMessageActivity GetLrnFromCusresMessage;
        private SetMrnOnNctsMovementActivity SetMrnOnNctsMovement;
        private SetNctsStatusOnMovementActivity SetNctsStatusOnMovement;
        private PublishGlobalNotificationActivity PublishNctsMovementUpdate;
        private UpdateNctsDeclarationFromResponseActivity UpdateNctsDeclarationFromResponse;
        private EnterpriseLibraryLogTextActivity LogCancelled;
        private ThrowActivity ThrowAfterLogging;

        private RecordNctsStatusChangedActivity RecordNctsStatusChanged;
        private PublishNctsMovementStatusContentActivity PublishNctsMovementStatusContent;
        private FaultHandlersActivity FaultHandlers;

        public ReceiveNctsCusres028MessageWorkflow()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            LogCancelled = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            cancellationHandlerActivity1 = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            PublishNctsMovementUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            PublishNctsMovementStatusContent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity();
            RecordNctsStatusChanged = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity();
            PublishNotificationActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            SetMrnOnNctsMovement = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetMrnOnNctsMovementActivity();
            SetNctsStatusOnMovement = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity();
            SetNctsDeclarationStatusMrnAllocated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
            UpdateNctsDeclarationFromResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity();
            FindNctsDeclarationAndMovementFromLrn = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromLrnActivity();
            GetLrnFromCusresMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusresMessageActivity();
            ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // FaultHandler
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            ThrowAfterLogging.Name = "ThrowAfterLogging";
            ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // PublishErrorNotification
            // 
            activitybind7.Name = "FaultHandler";
            activitybind7.Path = "Fault.Message";
            PublishErrorNotification.EventName = "cusres028Failed";
            PublishErrorNotification.Name = "PublishErrorNotification";
            PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // LogCancelled
            // 
            LogCancelled.LogPriority = Priority.ProcessFailure;
            LogCancelled.Name = "LogCancelled";
            LogCancelled.TextToLog = "ReceiveNctsCusres028MessageWorkflow Cancelled";
            // 
            // FaultHandler
            // 
            FaultHandler.Activities.Add(EnterpriseLibraryLogException);
            FaultHandler.Activities.Add(PublishErrorNotification);
            FaultHandler.Activities.Add(ThrowAfterLogging);
            FaultHandler.FaultType = typeof(System.Exception);
            FaultHandler.Name = "FaultHandler";
            // 
            // cancellationHandlerActivity1
            // 
            cancellationHandlerActivity1.Activities.Add(LogCancelled);
            cancellationHandlerActivity1.Name = "cancellationHandlerActivity1";
            // 
            // FaultHandlers
            // 
            FaultHandlers.Activities.Add(FaultHandler);
            FaultHandlers.Name = "FaultHandlers";
            // 
            // PublishNctsMovementUpdate
            // 
            activitybind10.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind10.Path = "NctsMovementSummary";
            PublishNctsMovementUpdate.EventName = "nctsMovementStatusChanged";
            PublishNctsMovementUpdate.Name = "PublishNctsMovementUpdate";
            PublishNctsMovementUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // PublishNctsMovementStatusContent
            // 
            PublishNctsMovementStatusContent.Name = "PublishNctsMovementStatusContent";
            activitybind13.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind13.Path = "NctsMovementSummary";
            PublishNctsMovementStatusContent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // RecordNctsStatusChanged
            // 
            RecordNctsStatusChanged.Details = "IE028 Message Received";
            activitybind15.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind15.Path = "NctsMovementSummary.Id";
            RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
            RecordNctsStatusChanged.Status = "Declaration MRN Allocated";
            RecordNctsStatusChanged.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity.MovementIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // PublishNotificationActivity
            // 
            activitybind16.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind16.Path = "NctsDeclarationSummary";
            PublishNotificationActivity.EventName = "nctsDeclarationStatusChanged";
            PublishNotificationActivity.Name = "PublishNotificationActivity";
            PublishNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            // 
            // SetMrnOnNctsMovement
            // 
            activitybind17.Name = "GetLrnFromCusresMessage";
            activitybind17.Path = "MovementReferenceNumber";
            SetMrnOnNctsMovement.Name = "SetMrnOnNctsMovement";
            activitybind18.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind18.Path = "NctsMovementSummary";
            SetMrnOnNctsMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetMrnOnNctsMovementActivity.MovementReferenceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            SetMrnOnNctsMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetMrnOnNctsMovementActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // SetNctsStatusOnMovement
            // 
            SetNctsStatusOnMovement.Name = "SetNctsStatusOnMovement";
            activitybind19.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind19.Path = "NctsMovementSummary";
            SetNctsStatusOnMovement.NctsStatusEnum = NctsStatusEnum.MrnAllocated;
            SetNctsStatusOnMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // SetNctsDeclarationStatusMrnAllocated
            // 
            SetNctsDeclarationStatusMrnAllocated.Name = "SetNctsDeclarationStatusMrnAllocated";
            SetNctsDeclarationStatusMrnAllocated.NctsDeclarationStatusEnum = NctsDeclarationStatusEnum.MrnAllocated;
            activitybind20.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind20.Path = "NctsDeclarationSummary";
            SetNctsDeclarationStatusMrnAllocated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            // 
            // UpdateNctsDeclarationFromResponse
            // 
            activitybind21.Name = "ReceiveNctsCusres028MessageWorkflow";
            activitybind21.Path = "SourceGateway";
            UpdateNctsDeclarationFromResponse.Name = "UpdateNctsDeclarationFromResponse";
            activitybind22.Name = "FindNctsDeclarationAndMovementFromLrn";
            activitybind22.Path = "NctsDeclarationSummary";
            activitybind23.Name = "ReceiveNctsCusres028MessageWorkflow";
            activitybind23.Path = "MessageToProcess";
            UpdateNctsDeclarationFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            UpdateNctsDeclarationFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            UpdateNctsDeclarationFromResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationFromResponseActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            // 
            // FindNctsDeclarationAndMovementFromLrn
            // 
            activitybind24.Name = "GetLrnFromCusresMessage";
            activitybind24.Path = "LocalReferenceNumber";
            FindNctsDeclarationAndMovementFromLrn.Name = "FindNctsDeclarationAndMovementFromLrn";
            FindNctsDeclarationAndMovementFromLrn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsDeclarationAndMovementFromLrnActivity.LocalReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            // 
            // GetLrnFromCusresMessage
            // 
            GetLrnFromCusresMessage.Name = "GetLrnFromCusresMessage";
            activitybind25.Name = "ReceiveNctsCusres028MessageWorkflow";
            activitybind25.Path = "MessageToProcess";
            GetLrnFromCusresMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusresMessageActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            activitybind26.Name = "ReceiveNctsCusres028MessageWorkflow";
            activitybind26.Path = "MessageLogId";
            ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            // 
            // ReceiveNctsCusres028MessageWorkflow
            // 
            this.Activities.Add(ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(GetLrnFromCusresMessage);
            this.Activities.Add(FindNctsDeclarationAndMovementFromLrn);
            this.Activities.Add(UpdateNctsDeclarationFromResponse);
            this.Activities.Add(SetNctsDeclarationStatusMrnAllocated);
            this.Activities.Add(SetNctsStatusOnMovement);
            this.Activities.Add(SetMrnOnNctsMovement);
            this.Activities.Add(PublishNotificationActivity);
            this.Activities.Add(RecordNctsStatusChanged);
            this.Activities.Add(PublishNctsMovementStatusContent);
            this.Activities.Add(PublishNctsMovementUpdate);
            this.Activities.Add(FaultHandlers);
            this.Activities.Add(cancellationHandlerActivity1);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveNctsCusres028MessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;

        }
    }
}

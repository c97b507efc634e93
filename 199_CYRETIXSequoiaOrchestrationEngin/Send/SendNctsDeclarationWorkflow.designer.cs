using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    public sealed class SendNctsDeclarationWorkflow : BaseBusinessObjectWorkflow
    {
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity RecordNctsStatusChangedActivity;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity SetNctsDeclarationStatusTransmitted;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity SendMessageToGateway;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity PopulateEdiMessageFromBusinessObjectSummary;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity CreateNewMessageAndLog;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.LockOrUnlockNctsDeclarationActivity LockNctsDeclaration;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity EnterpriseLibraryLogCancellationText;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.GetNctsMovementFromNctsDeclarationActivity GetNctsMovementFromNctsDeclaration;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity SetNctsStatusOnMovement;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishMovementUpdate;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity SetDeclarationTransmissionFailedStatus;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity SetApplicationReferenceForGateway;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.AfterNctsDeclarationSentActivity AfterNctsDeclarationSent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity RecordNctsStatusChanged;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity SetStatusToAwaitingTransmission;

        public SendNctsDeclarationWorkflow()
        {
            InitializeComponent();
        }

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
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind28 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.SetDeclarationTransmissionFailedStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.EnterpriseLibraryLogCancellationText = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.PublishMovementUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.RecordNctsStatusChanged = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity();
            this.SetNctsStatusOnMovement = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity();
            this.GetNctsMovementFromNctsDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.GetNctsMovementFromNctsDeclarationActivity();
            this.AfterNctsDeclarationSent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.AfterNctsDeclarationSentActivity();
            this.SetNctsDeclarationStatusTransmitted = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
            this.SendMessageToGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.SetApplicationReferenceForGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity();
            this.PopulateEdiMessageFromBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity();
            this.CreateNewMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            this.LockNctsDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.LockOrUnlockNctsDeclarationActivity();
            this.SetStatusToAwaitingTransmission = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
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
            activitybind7.Name = "FaultHandler";
            activitybind7.Path = "Fault.Message";
            this.PublishErrorNotification.EventName = "cusdec015Failed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind8.Name = "FaultHandler";
            activitybind8.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // SetDeclarationTransmissionFailedStatus
            // 
            this.SetDeclarationTransmissionFailedStatus.Name = "SetDeclarationTransmissionFailedStatus";
            this.SetDeclarationTransmissionFailedStatus.NctsDeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsDeclarationStatusEnum.Failed;
            activitybind9.Name = "SendNctsDeclarationWorkflow";
            activitybind9.Path = "Entity";
            this.SetDeclarationTransmissionFailedStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.SetDeclarationTransmissionFailedStatus);
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishErrorNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // EnterpriseLibraryLogCancellationText
            // 
            this.EnterpriseLibraryLogCancellationText.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.MethodInformation;
            this.EnterpriseLibraryLogCancellationText.Name = "EnterpriseLibraryLogCancellationText";
            this.EnterpriseLibraryLogCancellationText.TextToLog = "The send Cusdec015 workflow was cancelled";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.EnterpriseLibraryLogCancellationText);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // PublishMovementUpdate
            // 
            activitybind10.Name = "GetNctsMovementFromNctsDeclaration";
            activitybind10.Path = "NctsMovementSummary";
            this.PublishMovementUpdate.EventName = "nctsMovementStatusChanged";
            this.PublishMovementUpdate.Name = "PublishMovementUpdate";
            this.PublishMovementUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // RecordNctsStatusChanged
            // 
            this.RecordNctsStatusChanged.Details = "IE015 Message sent";
            activitybind11.Name = "GetNctsMovementFromNctsDeclaration";
            activitybind11.Path = "NctsMovementSummary.Id";
            this.RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
            this.RecordNctsStatusChanged.Status = "Declaration Transmitted";
            this.RecordNctsStatusChanged.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity.MovementIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // SetNctsStatusOnMovement
            // 
            this.SetNctsStatusOnMovement.Name = "SetNctsStatusOnMovement";
            activitybind12.Name = "GetNctsMovementFromNctsDeclaration";
            activitybind12.Path = "NctsMovementSummary";
            this.SetNctsStatusOnMovement.NctsStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsStatusEnum.DeclarationTransmitted;
            this.SetNctsStatusOnMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // GetNctsMovementFromNctsDeclaration
            // 
            this.GetNctsMovementFromNctsDeclaration.Name = "GetNctsMovementFromNctsDeclaration";
            activitybind13.Name = "SendNctsDeclarationWorkflow";
            activitybind13.Path = "Entity";
            this.GetNctsMovementFromNctsDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.GetNctsMovementFromNctsDeclarationActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // AfterNctsDeclarationSent
            // 
            this.AfterNctsDeclarationSent.Name = "AfterNctsDeclarationSent";
            activitybind14.Name = "SendNctsDeclarationWorkflow";
            activitybind14.Path = "Entity.Id";
            this.AfterNctsDeclarationSent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.AfterNctsDeclarationSentActivity.NctsDeclarationIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // SetNctsDeclarationStatusTransmitted
            // 
            this.SetNctsDeclarationStatusTransmitted.Name = "SetNctsDeclarationStatusTransmitted";
            this.SetNctsDeclarationStatusTransmitted.NctsDeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsDeclarationStatusEnum.Transmitted;
            activitybind15.Name = "SendNctsDeclarationWorkflow";
            activitybind15.Path = "Entity";
            this.SetNctsDeclarationStatusTransmitted.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // SendMessageToGateway
            // 
            activitybind16.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind16.Path = "MessageToSend";
            activitybind17.Name = "SendNctsDeclarationWorkflow";
            activitybind17.Path = "DestinationProcessUri.GatewayName";
            activitybind18.Name = "CreateNewMessageAndLog";
            activitybind18.Path = "NewMessageLog";
            activitybind19.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind19.Path = "SourceMessage";
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            activitybind20.Name = "CreateNewMessageAndLog";
            activitybind20.Path = "NewMessage.SenderAddress";
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.SenderBadgeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            activitybind21.Name = "PopulateEdiMessageFromBusinessObjectSummary";
            activitybind21.Path = "NewMessage";
            activitybind22.Name = "CreateNewMessageAndLog";
            activitybind22.Path = "NewMessageLog";
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            // 
            // SetApplicationReferenceForGateway
            // 
            activitybind23.Name = "SendNctsDeclarationWorkflow";
            activitybind23.Path = "DestinationProcessUri.GatewayName";
            this.SetApplicationReferenceForGateway.Name = "SetApplicationReferenceForGateway";
            activitybind24.Name = "CreateNewMessageAndLog";
            activitybind24.Path = "NewMessage";
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            // 
            // PopulateEdiMessageFromBusinessObjectSummary
            // 
            activitybind25.Name = "SendNctsDeclarationWorkflow";
            activitybind25.Path = "DestinationProcessUri.GatewayName";
            activitybind26.Name = "CreateNewMessageAndLog";
            activitybind26.Path = "NewMessage";
            activitybind27.Name = "SendNctsDeclarationWorkflow";
            activitybind27.Path = "Entity";
            this.PopulateEdiMessageFromBusinessObjectSummary.Name = "PopulateEdiMessageFromBusinessObjectSummary";
            this.PopulateEdiMessageFromBusinessObjectSummary.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Paragon_Code;
            this.PopulateEdiMessageFromBusinessObjectSummary.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Empty;
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            // 
            // CreateNewMessageAndLog
            // 
            activitybind28.Name = "SendNctsDeclarationWorkflow";
            activitybind28.Path = "DestinationProcessUri";
            activitybind29.Name = "SendNctsDeclarationWorkflow";
            activitybind29.Path = "Entity.Id";
            activitybind3.Name = "SendNctsDeclarationWorkflow";
            activitybind3.Path = "Entity";
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            activitybind4.Name = "SendNctsDeclarationWorkflow";
            activitybind4.Path = "UserId";
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // LockNctsDeclaration
            // 
            this.LockNctsDeclaration.LockOrUnlock = CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockDeclarationEnum.Lock;
            this.LockNctsDeclaration.Name = "LockNctsDeclaration";
            activitybind5.Name = "SendNctsDeclarationWorkflow";
            activitybind5.Path = "Entity";
            this.LockNctsDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.LockOrUnlockNctsDeclarationActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // SetStatusToAwaitingTransmission
            // 
            this.SetStatusToAwaitingTransmission.Name = "SetStatusToAwaitingTransmission";
            this.SetStatusToAwaitingTransmission.NctsDeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsDeclarationStatusEnum.AwaitingTransmission;
            activitybind6.Name = "SendNctsDeclarationWorkflow";
            activitybind6.Path = "Entity";
            this.SetStatusToAwaitingTransmission.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // SendNctsDeclarationWorkflow activities
            // 
            this.Activities.Add(this.SetStatusToAwaitingTransmission);
            this.Activities.Add(this.LockNctsDeclaration);
            this.Activities.Add(this.CreateNewMessageAndLog);
            this.Activities.Add(this.PopulateEdiMessageFromBusinessObjectSummary);
            this.Activities.Add(this.SetApplicationReferenceForGateway);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add(this.SendMessageToGateway);
            this.Activities.Add(this.SetNctsDeclarationStatusTransmitted);
            this.Activities.Add(this.AfterNctsDeclarationSent);
            this.Activities.Add(this.GetNctsMovementFromNctsDeclaration);
            this.Activities.Add(this.SetNctsStatusOnMovement);
            this.Activities.Add(this.RecordNctsStatusChanged);
            this.Activities.Add(this.PublishMovementUpdate);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendNctsDeclarationWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid();
            this.CanModifyActivities = false;
        }
        #endregion
    }
}

/*
 * Sends NCTS unloading remarks to a gateway as a sequential workflow. It finds the movement for
 * the bound Entity and marks it awaiting transmission. It then creates a message and log, fills
 * the EDI message from the Entity using NCTS sender and recipient codes, sets the gateway
 * application reference, updates the log and sends. The WasMessageSuccessful rule picks the
 * transmitted or failed movement status, and two notifications are published afterwards. Any
 * Exception marks the movement failed, is logged and published, then rethrown, and cancellation is
 * only logged.
 */
using System;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    /// <summary>
    /// Activities exchange data only through ActivityBind paths to sibling activity properties, so
    /// renaming an activity breaks every binding that names it.
    /// </summary>
    public sealed class SendNctsUnloadingRemarksWorkflow : BaseBusinessObjectWorkflow
    {
        private IfElseBranchActivity MessageFailed;
        /// <summary>
        /// Runs when the WasMessageSuccessful rule is true; otherwise CheckMessageSent falls
        /// through to MessageFailed.
        /// </summary>
        private IfElseBranchActivity IfMessageSentSuccessfully;
        private PublishGlobalNotificationActivity PublishUnloadingRemarksUpdated;
        private IfElseActivity CheckMessageSent;
        private SendMessageToGatewayActivity SendMessageToGateway;
        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private PopulateEdiMessageFromBusinessObjectSummaryActivity PopulateEdiMessageFromBusinessObjectSummary;
        private SetNctsStatusOnMovementActivity SetNctsStatusAwaitingTransmission;
        private SetNctsStatusOnMovementActivity SetUnloadingRemarksTrasmittedStatus;
        private SetNctsStatusOnMovementActivity SetUnloadingRemarksFailedStatus;
        private EnterpriseLibraryLogTextActivity LogWorkflowCancelled;
        private CancellationHandlerActivity WorkflowCancelled;
        private FaultHandlersActivity FaultHandlers;
        private FaultHandlerActivity FaultHandler;
        private PublishGlobalNotificationActivity PublishErrorNotification;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private GetNctsMovementFromUnloadingRemarksActivity GetNctsMovementFromUnloadingRemarks;
        private SetNctsStatusOnMovementActivity SetNctsStatusOnMovement;
        private PublishGlobalNotificationActivity PublishMovementUpdate;
        private SetNctsStatusOnMovementActivity SetFailedNctsStatusOnMovement;
        private SetNctsStatusOnMovementActivity SetUnloadingRemarksTransmissionFailedStatus;
        /// <summary>
        /// Fetches the movement again from Entity, so the fault path does not rely on the main
        /// lookup having produced a value.
        /// </summary>
        private GetNctsMovementFromUnloadingRemarksActivity GetMovementFromUnloadingRemarksOnFault;
        /// <summary>
        /// Rethrows the caught fault so the workflow still ends faulted after logging and
        /// notifying.
        /// </summary>
        private ThrowActivity ThrowAfterLogging;
        private SetApplicationReferenceForGatewayActivity SetApplicationReferenceForGateway;
        private RecordNctsStatusChangedActivity RecordNctsStatusChanged;
        private CreateNewMessageAndLogActivity CreateNewMessageAndLog;

        public SendNctsUnloadingRemarksWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Children run in the order added to Activities, and CanModifyActivities must stay true
        /// until the tree is built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            ActivityBind activitybind2 = new ActivityBind();
            ActivityBind activitybind3 = new ActivityBind();
            ActivityBind activitybind4 = new ActivityBind();
            ActivityBind activitybind5 = new ActivityBind();
            ActivityBind activitybind6 = new ActivityBind();
            ActivityBind activitybind7 = new ActivityBind();
            ActivityBind activitybind8 = new ActivityBind();
            ActivityBind activitybind9 = new ActivityBind();
            ActivityBind activitybind10 = new ActivityBind();
            ActivityBind activitybind11 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            ActivityBind activitybind12 = new ActivityBind();
            ActivityBind activitybind13 = new ActivityBind();
            ActivityBind activitybind14 = new ActivityBind();
            ActivityBind activitybind15 = new ActivityBind();
            ActivityBind activitybind16 = new ActivityBind();
            ActivityBind activitybind17 = new ActivityBind();
            ActivityBind activitybind18 = new ActivityBind();
            ActivityBind activitybind19 = new ActivityBind();
            ActivityBind activitybind20 = new ActivityBind();
            ActivityBind activitybind21 = new ActivityBind();
            ActivityBind activitybind22 = new ActivityBind();
            ActivityBind activitybind23 = new ActivityBind();
            ActivityBind activitybind24 = new ActivityBind();
            ActivityBind activitybind25 = new ActivityBind();
            ActivityBind activitybind26 = new ActivityBind();
            ActivityBind activitybind27 = new ActivityBind();
            ActivityBind activitybind28 = new ActivityBind();
            ActivityBind activitybind29 = new ActivityBind();
            ActivityBind activitybind30 = new ActivityBind();
            ActivityBind activitybind31 = new ActivityBind();
            this.ThrowAfterLogging = new ThrowActivity();
            this.PublishErrorNotification = new PublishGlobalNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.SetUnloadingRemarksTransmissionFailedStatus = new SetNctsStatusOnMovementActivity();
            this.GetMovementFromUnloadingRemarksOnFault = new GetNctsMovementFromUnloadingRemarksActivity();
            this.SetFailedNctsStatusOnMovement = new SetNctsStatusOnMovementActivity();
            this.SetUnloadingRemarksFailedStatus = new SetNctsStatusOnMovementActivity();
            this.RecordNctsStatusChanged = new RecordNctsStatusChangedActivity();
            this.SetNctsStatusOnMovement = new SetNctsStatusOnMovementActivity();
            this.SetUnloadingRemarksTrasmittedStatus = new SetNctsStatusOnMovementActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogWorkflowCancelled = new EnterpriseLibraryLogTextActivity();
            this.MessageFailed = new IfElseBranchActivity();
            this.IfMessageSentSuccessfully = new IfElseBranchActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.WorkflowCancelled = new CancellationHandlerActivity();
            this.PublishMovementUpdate = new PublishGlobalNotificationActivity();
            this.PublishUnloadingRemarksUpdated = new PublishGlobalNotificationActivity();
            this.CheckMessageSent = new IfElseActivity();
            this.SendMessageToGateway = new SendMessageToGatewayActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.SetApplicationReferenceForGateway = new SetApplicationReferenceForGatewayActivity();
            this.PopulateEdiMessageFromBusinessObjectSummary = new PopulateEdiMessageFromBusinessObjectSummaryActivity();
            this.CreateNewMessageAndLog = new CreateNewMessageAndLogActivity();
            this.SetNctsStatusAwaitingTransmission = new SetNctsStatusOnMovementActivity();
            this.GetNctsMovementFromUnloadingRemarks = new GetNctsMovementFromUnloadingRemarksActivity();
            // 
            // ThrowAfterLogging
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind1);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind2);
            // 
            // PublishErrorNotification
            // 
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault.Message";
            this.PublishErrorNotification.EventName = "cusdec044Failed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind3);
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind4);
            // 
            // SetUnloadingRemarksTransmissionFailedStatus
            // 
            this.SetUnloadingRemarksTransmissionFailedStatus.Name = "SetUnloadingRemarksTransmissionFailedStatus";
            activitybind5.Name = "GetMovementFromUnloadingRemarksOnFault";
            activitybind5.Path = "NctsMovementSummary";
            this.SetUnloadingRemarksTransmissionFailedStatus.NctsStatusEnum = NctsStatusEnum.UnloadingRemarksTransmissionFailed;
            this.SetUnloadingRemarksTransmissionFailedStatus.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, activitybind5);
            // 
            // GetMovementFromUnloadingRemarksOnFault
            // 
            this.GetMovementFromUnloadingRemarksOnFault.Name = "GetMovementFromUnloadingRemarksOnFault";
            activitybind6.Name = "SendNctsUnloadingRemarksWorkflow";
            activitybind6.Path = "Entity";
            this.GetMovementFromUnloadingRemarksOnFault.SetBinding(GetNctsMovementFromUnloadingRemarksActivity.NctsUnloadingRemarksSummaryProperty, activitybind6);
            // 
            // SetFailedNctsStatusOnMovement
            // 
            this.SetFailedNctsStatusOnMovement.Name = "SetFailedNctsStatusOnMovement";
            activitybind7.Name = "GetNctsMovementFromUnloadingRemarks";
            activitybind7.Path = "NctsMovementSummary";
            this.SetFailedNctsStatusOnMovement.NctsStatusEnum = NctsStatusEnum.UnloadingRemarksTransmissionFailed;
            this.SetFailedNctsStatusOnMovement.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, activitybind7);
            // 
            // SetUnloadingRemarksFailedStatus
            // 
            this.SetUnloadingRemarksFailedStatus.Name = "SetUnloadingRemarksFailedStatus";
            activitybind8.Name = "GetNctsMovementFromUnloadingRemarks";
            activitybind8.Path = "NctsMovementSummary";
            this.SetUnloadingRemarksFailedStatus.NctsStatusEnum = NctsStatusEnum.UnloadingRemarksTransmissionFailed;
            this.SetUnloadingRemarksFailedStatus.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, activitybind8);
            // 
            // RecordNctsStatusChanged
            // 
            this.RecordNctsStatusChanged.Details = "IE044 Message sent";
            activitybind9.Name = "GetNctsMovementFromUnloadingRemarks";
            activitybind9.Path = "NctsMovementSummary.Id";
            this.RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
            this.RecordNctsStatusChanged.Status = "Unloading Remarks Transmitted";
            this.RecordNctsStatusChanged.SetBinding(RecordNctsStatusChangedActivity.MovementIdProperty, activitybind9);
            // 
            // SetNctsStatusOnMovement
            // 
            this.SetNctsStatusOnMovement.Name = "SetNctsStatusOnMovement";
            activitybind10.Name = "GetNctsMovementFromUnloadingRemarks";
            activitybind10.Path = "NctsMovementSummary";
            this.SetNctsStatusOnMovement.NctsStatusEnum = NctsStatusEnum.UnloadingRemarksTransmitted;
            this.SetNctsStatusOnMovement.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, activitybind10);
            // 
            // SetUnloadingRemarksTrasmittedStatus
            // 
            this.SetUnloadingRemarksTrasmittedStatus.Name = "SetUnloadingRemarksTrasmittedStatus";
            activitybind11.Name = "GetNctsMovementFromUnloadingRemarks";
            activitybind11.Path = "NctsMovementSummary";
            this.SetUnloadingRemarksTrasmittedStatus.NctsStatusEnum = NctsStatusEnum.UnloadingRemarksTransmitted;
            this.SetUnloadingRemarksTrasmittedStatus.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, activitybind11);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.GetMovementFromUnloadingRemarksOnFault);
            this.FaultHandler.Activities.Add(this.SetUnloadingRemarksTransmissionFailedStatus);
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishErrorNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogWorkflowCancelled
            // 
            this.LogWorkflowCancelled.LogPriority = Priority.Normal;
            this.LogWorkflowCancelled.Name = "LogWorkflowCancelled";
            this.LogWorkflowCancelled.TextToLog = "The send Cusdec044 workflow was cancelled";
            // 
            // MessageFailed
            // 
            this.MessageFailed.Activities.Add(this.SetUnloadingRemarksFailedStatus);
            this.MessageFailed.Activities.Add(this.SetFailedNctsStatusOnMovement);
            this.MessageFailed.Name = "MessageFailed";
            // 
            // IfMessageSentSuccessfully
            // 
            this.IfMessageSentSuccessfully.Activities.Add(this.SetUnloadingRemarksTrasmittedStatus);
            this.IfMessageSentSuccessfully.Activities.Add(this.SetNctsStatusOnMovement);
            this.IfMessageSentSuccessfully.Activities.Add(this.RecordNctsStatusChanged);
            ruleconditionreference1.ConditionName = "WasMessageSuccessful";
            this.IfMessageSentSuccessfully.Condition = ruleconditionreference1;
            this.IfMessageSentSuccessfully.Name = "IfMessageSentSuccessfully";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // WorkflowCancelled
            // 
            this.WorkflowCancelled.Activities.Add(this.LogWorkflowCancelled);
            this.WorkflowCancelled.Name = "WorkflowCancelled";
            // 
            // PublishMovementUpdate
            // 
            activitybind12.Name = "GetNctsMovementFromUnloadingRemarks";
            activitybind12.Path = "NctsMovementSummary";
            this.PublishMovementUpdate.EventName = "nctsMovementStatusChanged";
            this.PublishMovementUpdate.Name = "PublishMovementUpdate";
            this.PublishMovementUpdate.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind12);
            // 
            // PublishUnloadingRemarksUpdated
            // 
            activitybind13.Name = "SendNctsUnloadingRemarksWorkflow";
            activitybind13.Path = "Entity";
            this.PublishUnloadingRemarksUpdated.EventName = "nctsUnloadingRemarksUpdated";
            this.PublishUnloadingRemarksUpdated.Name = "PublishUnloadingRemarksUpdated";
            this.PublishUnloadingRemarksUpdated.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind13);
            // 
            // CheckMessageSent
            // 
            this.CheckMessageSent.Activities.Add(this.IfMessageSentSuccessfully);
            this.CheckMessageSent.Activities.Add(this.MessageFailed);
            this.CheckMessageSent.Name = "CheckMessageSent";
            // 
            // SendMessageToGateway
            // 
            activitybind14.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind14.Path = "MessageToSend";
            activitybind15.Name = "SendNctsUnloadingRemarksWorkflow";
            activitybind15.Path = "DestinationProcessUri.GatewayName";
            activitybind16.Name = "CreateNewMessageAndLog";
            activitybind16.Path = "NewMessageLog";
            activitybind17.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind17.Path = "SourceMessage";
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            activitybind18.Name = "CreateNewMessageAndLog";
            activitybind18.Path = "NewMessage.SenderAddress";
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.GatewayNameProperty, activitybind15);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageLogForMessageProperty, activitybind16);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.SenderBadgeProperty, activitybind18);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.BuiltMessageProperty, activitybind14);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageToSendProperty, activitybind17);
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            activitybind19.Name = "CreateNewMessageAndLog";
            activitybind19.Path = "NewMessageLog";
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind20.Name = "PopulateEdiMessageFromBusinessObjectSummary";
            activitybind20.Path = "NewMessage";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, activitybind20);
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, activitybind19);
            // 
            // SetApplicationReferenceForGateway
            // 
            activitybind21.Name = "SendNctsUnloadingRemarksWorkflow";
            activitybind21.Path = "DestinationProcessUri.GatewayName";
            this.SetApplicationReferenceForGateway.Name = "SetApplicationReferenceForGateway";
            activitybind22.Name = "CreateNewMessageAndLog";
            activitybind22.Path = "NewMessage";
            this.SetApplicationReferenceForGateway.SetBinding(SetApplicationReferenceForGatewayActivity.GatewayNameProperty, activitybind21);
            this.SetApplicationReferenceForGateway.SetBinding(SetApplicationReferenceForGatewayActivity.NewMessageProperty, activitybind22);
            // 
            // PopulateEdiMessageFromBusinessObjectSummary
            // 
            activitybind23.Name = "SendNctsUnloadingRemarksWorkflow";
            activitybind23.Path = "DestinationProcessUri.GatewayName";
            activitybind24.Name = "SendNctsUnloadingRemarksWorkflow";
            activitybind24.Path = "Entity";
            this.PopulateEdiMessageFromBusinessObjectSummary.Name = "PopulateEdiMessageFromBusinessObjectSummary";
            activitybind25.Name = "CreateNewMessageAndLog";
            activitybind25.Path = "NewMessage";
            this.PopulateEdiMessageFromBusinessObjectSummary.RecipientCodeType = CodeType.NctsRecipient;
            this.PopulateEdiMessageFromBusinessObjectSummary.SenderCodeType = CodeType.NctsSender;
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.GatewayNameProperty, activitybind23);
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.NewMessageProperty, activitybind25);
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty, activitybind24);
            // 
            // CreateNewMessageAndLog
            // 
            activitybind26.Name = "SendNctsUnloadingRemarksWorkflow";
            activitybind26.Path = "DestinationProcessUri";
            activitybind27.Name = "SendNctsUnloadingRemarksWorkflow";
            activitybind27.Path = "Entity.Id";
            activitybind28.Name = "SendNctsUnloadingRemarksWorkflow";
            activitybind28.Path = "Entity";
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            activitybind29.Name = "SendNctsUnloadingRemarksWorkflow";
            activitybind29.Path = "UserId";
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.DestinationProcessUriProperty, activitybind26);
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.EntityIdProperty, activitybind27);
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.EntitySummaryProperty, activitybind28);
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.UserIdProperty, activitybind29);
            // 
            // SetNctsStatusAwaitingTransmission
            // 
            this.SetNctsStatusAwaitingTransmission.Name = "SetNctsStatusAwaitingTransmission";
            activitybind30.Name = "GetNctsMovementFromUnloadingRemarks";
            activitybind30.Path = "NctsMovementSummary";
            this.SetNctsStatusAwaitingTransmission.NctsStatusEnum = NctsStatusEnum.UnloadingRemarksAwaitingTransmission;
            this.SetNctsStatusAwaitingTransmission.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, activitybind30);
            // 
            // GetNctsMovementFromUnloadingRemarks
            // 
            this.GetNctsMovementFromUnloadingRemarks.Name = "GetNctsMovementFromUnloadingRemarks";
            activitybind31.Name = "SendNctsUnloadingRemarksWorkflow";
            activitybind31.Path = "Entity";
            this.GetNctsMovementFromUnloadingRemarks.SetBinding(GetNctsMovementFromUnloadingRemarksActivity.NctsUnloadingRemarksSummaryProperty, activitybind31);
            // 
            // SendNctsUnloadingRemarksWorkflow
            // 
            this.Activities.Add(this.GetNctsMovementFromUnloadingRemarks);
            this.Activities.Add(this.SetNctsStatusAwaitingTransmission);
            this.Activities.Add(this.CreateNewMessageAndLog);
            this.Activities.Add(this.PopulateEdiMessageFromBusinessObjectSummary);
            this.Activities.Add(this.SetApplicationReferenceForGateway);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add(this.SendMessageToGateway);
            this.Activities.Add(this.CheckMessageSent);
            this.Activities.Add(this.PublishUnloadingRemarksUpdated);
            this.Activities.Add(this.PublishMovementUpdate);
            this.Activities.Add(this.WorkflowCancelled);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendNctsUnloadingRemarksWorkflow";
            this.RequestingClient = null;
            this.UserId = new Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }
    }
}

/*
 * Sends an NCTS arrival as an EDI message to a gateway as a Windows Workflow sequence. The arrival
 * in Entity is first marked awaiting transmission. A message and its log are then created, filled
 * from the arrival, given a gateway-specific application reference, logged and sent. The linked
 * movement is then fetched, and a rule condition picks which statuses the arrival and movement
 * get. Notifications follow. Activities pass data to each other through ActivityBind paths that
 * name other activities, so a renamed activity breaks its bindings.
 */
using System;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
using CancellationHandlerActivity=System.Workflow.ComponentModel.CancellationHandlerActivity;
using FaultHandlerActivity=System.Workflow.ComponentModel.FaultHandlerActivity;
using IfElseActivity=System.Workflow.Activities.IfElseActivity;
using IfElseBranchActivity=System.Workflow.Activities.IfElseBranchActivity;
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    /// <summary>
    /// Send NCTS Arrival Workflow
    /// </summary>
    public sealed class SendNctsArrivalWorkflow : BaseBusinessObjectWorkflow
    {
        #region Component Type Declarations

        private CreateNewMessageAndLogActivity CreateNewMessageAndLog;
        private PopulateEdiMessageFromBusinessObjectSummaryActivity PopulateEdiMessageFromBusinessObjectSummary;
        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private SendMessageToGatewayActivity SendMessageToGateway;
        /// <summary>
        /// This branch has no condition, so it runs whenever the WasMessageSuccessful rule on the
        /// first branch is false.
        /// </summary>
        private IfElseBranchActivity MessageFailed;
        private IfElseBranchActivity IfMessageSentSuccessfully;
        private IfElseActivity CheckMessageSent;
        private SetNctsArrivalStatusActivity SetArrivalTransmissionFailedStatusOnArrival;
        private SetNctsArrivalStatusActivity SetArrivalTransmittedStatusOnArrival;
        private PublishGlobalNotificationActivity PublishArrivalUpdated;
        /// <summary>
        /// Must run before CheckMessageSent, because both branches, the status record and
        /// PublishMovementUpdated bind to its NctsMovementSummary.
        /// </summary>
        private GetNctsMovementFromNctsArrivalActivity GetNctsMovementFromNctsArrival;
        private SetNctsStatusOnMovementActivity SetTransmittedNctsStatusOnMovement;
        private SetNctsStatusOnMovementActivity SetTransmissionFailedNctsStatusOnMovement;
        private PublishGlobalNotificationActivity PublishMovementUpdated;
        private CancellationHandlerActivity CancellationHandler;
        private EnterpriseLibraryLogTextActivity EnterpriseLibraryLogCancellationText;
        private FaultHandlerActivity FaultHandler;
        private FaultHandlersActivity FaultHandlers;
        /// <summary>
        /// The fault handler's copy of the failed status, separate from the one in MessageFailed,
        /// so an arrival is also marked failed when any step throws.
        /// </summary>
        private SetNctsArrivalStatusActivity SetArrivalTransmissionFailedStatus;
        private PublishGlobalNotificationActivity PublishErrorNotification;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        /// <summary>
        /// Rethrows the caught fault after the status, log and notification steps, so the failure
        /// still reaches the workflow runtime.
        /// </summary>
        private ThrowActivity ThrowAfterLogging;
        private SetApplicationReferenceForGatewayActivity SetApplicationReferenceBasedOnGateway;
        private AfterNctsArrivalSentActivity AfterNctsArrivalSent;
        private RecordNctsStatusChangedActivity RecordNctsStatusChanged;
        private SetNctsArrivalStatusActivity SetStatusToAwaitingTransmission;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SendNctsArrivalWorkflow()
        {
            InitializeComponent();
        }

        #endregion

        #region Designer Layout

        /// <summary>
        /// Entity, DestinationProcessUri and UserId are reset here, and the bindings read them only
        /// when the activities execute.
        /// </summary>
        private void InitializeComponent()
        {
            CanModifyActivities = true;

            ThrowAfterLogging = new ThrowActivity();
            PublishErrorNotification = new PublishGlobalNotificationActivity();
            EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            SetArrivalTransmissionFailedStatus = new SetNctsArrivalStatusActivity();
            SetTransmissionFailedNctsStatusOnMovement = new SetNctsStatusOnMovementActivity();
            SetArrivalTransmissionFailedStatusOnArrival = new SetNctsArrivalStatusActivity();
            RecordNctsStatusChanged = new RecordNctsStatusChangedActivity();
            SetTransmittedNctsStatusOnMovement = new SetNctsStatusOnMovementActivity();
            SetArrivalTransmittedStatusOnArrival = new SetNctsArrivalStatusActivity();
            FaultHandler = new FaultHandlerActivity();
            EnterpriseLibraryLogCancellationText = new EnterpriseLibraryLogTextActivity();
            MessageFailed = new IfElseBranchActivity();
            IfMessageSentSuccessfully = new IfElseBranchActivity();
            FaultHandlers = new FaultHandlersActivity();
            CancellationHandler = new CancellationHandlerActivity();
            PublishMovementUpdated = new PublishGlobalNotificationActivity();
            AfterNctsArrivalSent = new AfterNctsArrivalSentActivity();
            PublishArrivalUpdated = new PublishGlobalNotificationActivity();
            CheckMessageSent = new IfElseActivity();
            GetNctsMovementFromNctsArrival = new GetNctsMovementFromNctsArrivalActivity();
            SendMessageToGateway = new SendMessageToGatewayActivity();
            UpdateOutgoingMessageLogWithMessageDetail = new UpdateOutgoingMessageLogWithMessageDetailActivity();
            SetApplicationReferenceBasedOnGateway = new SetApplicationReferenceForGatewayActivity();
            PopulateEdiMessageFromBusinessObjectSummary = new PopulateEdiMessageFromBusinessObjectSummaryActivity();
            CreateNewMessageAndLog = new CreateNewMessageAndLogActivity();
            SetStatusToAwaitingTransmission = new SetNctsArrivalStatusActivity();

            // Fault handler activities
            ThrowAfterLogging.Name = "ThrowAfterLogging";
            ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, new ActivityBind("FaultHandler", "Fault"));
            ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, new ActivityBind("FaultHandler", "FaultType"));

            PublishErrorNotification.EventName = "cusdec007Failed";
            PublishErrorNotification.Name = "PublishErrorNotification";
            PublishErrorNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, new ActivityBind("FaultHandler", "Fault.Message"));

            EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, new ActivityBind("FaultHandler", "Fault"));

            SetArrivalTransmissionFailedStatus.Name = "SetArrivalTransmissionFailedStatus";
            SetArrivalTransmissionFailedStatus.NctsArrivalStatusEnum = ArrivalStatusEnum.TransmissionFailed;
            SetArrivalTransmissionFailedStatus.SetBinding(SetNctsArrivalStatusActivity.NctsArrivalSummaryProperty, new ActivityBind("SendNctsArrivalWorkflow", "Entity"));

            // Message failed branch activities
            SetTransmissionFailedNctsStatusOnMovement.Name = "SetTransmissionFailedNctsStatusOnMovement";
            SetTransmissionFailedNctsStatusOnMovement.NctsStatusEnum = NctsStatusEnum.ArrivalTransmissionFailed;
            SetTransmissionFailedNctsStatusOnMovement.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, new ActivityBind("GetNctsMovementFromNctsArrival", "NctsMovementSummary"));

            SetArrivalTransmissionFailedStatusOnArrival.Name = "SetArrivalTransmissionFailedStatusOnArrival";
            SetArrivalTransmissionFailedStatusOnArrival.NctsArrivalStatusEnum = ArrivalStatusEnum.TransmissionFailed;
            SetArrivalTransmissionFailedStatusOnArrival.SetBinding(SetNctsArrivalStatusActivity.NctsArrivalSummaryProperty, new ActivityBind("SendNctsArrivalWorkflow", "Entity"));

            // Message sent branch activities
            RecordNctsStatusChanged.Details = "IE007 Message sent";
            RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
            RecordNctsStatusChanged.Status = "Arrival Transmitted";
            RecordNctsStatusChanged.SetBinding(RecordNctsStatusChangedActivity.MovementIdProperty, new ActivityBind("GetNctsMovementFromNctsArrival", "NctsMovementSummary.Id"));

            SetTransmittedNctsStatusOnMovement.Name = "SetTransmittedNctsStatusOnMovement";
            SetTransmittedNctsStatusOnMovement.NctsStatusEnum = NctsStatusEnum.ArrivalTransmitted;
            SetTransmittedNctsStatusOnMovement.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, new ActivityBind("GetNctsMovementFromNctsArrival", "NctsMovementSummary"));

            SetArrivalTransmittedStatusOnArrival.Name = "SetArrivalTransmittedStatusOnArrival";
            SetArrivalTransmittedStatusOnArrival.NctsArrivalStatusEnum = ArrivalStatusEnum.Transmitted;
            SetArrivalTransmittedStatusOnArrival.SetBinding(SetNctsArrivalStatusActivity.NctsArrivalSummaryProperty, new ActivityBind("SendNctsArrivalWorkflow", "Entity"));

            // Fault handler
            FaultHandler.Activities.Add(SetArrivalTransmissionFailedStatus);
            FaultHandler.Activities.Add(EnterpriseLibraryLogException);
            FaultHandler.Activities.Add(PublishErrorNotification);
            FaultHandler.Activities.Add(ThrowAfterLogging);
            FaultHandler.FaultType = typeof(Exception);
            FaultHandler.Name = "FaultHandler";

            // Cancellation logging
            EnterpriseLibraryLogCancellationText.LogPriority = Priority.Low;
            EnterpriseLibraryLogCancellationText.Name = "EnterpriseLibraryLogCancellationText";
            EnterpriseLibraryLogCancellationText.TextToLog = "The send Cusdec007 workflow was cancelled";

            // Branches
            MessageFailed.Activities.Add(SetArrivalTransmissionFailedStatusOnArrival);
            MessageFailed.Activities.Add(SetTransmissionFailedNctsStatusOnMovement);
            MessageFailed.Name = "MessageFailed";

            IfMessageSentSuccessfully.Activities.Add(SetArrivalTransmittedStatusOnArrival);
            IfMessageSentSuccessfully.Activities.Add(SetTransmittedNctsStatusOnMovement);
            IfMessageSentSuccessfully.Activities.Add(RecordNctsStatusChanged);
            IfMessageSentSuccessfully.Condition = new RuleConditionReference { ConditionName = "WasMessageSuccessful" };
            IfMessageSentSuccessfully.Name = "IfMessageSentSuccessfully";

            FaultHandlers.Activities.Add(FaultHandler);
            FaultHandlers.Name = "FaultHandlers";

            CancellationHandler.Activities.Add(EnterpriseLibraryLogCancellationText);
            CancellationHandler.Name = "CancellationHandler";

            // Notifications
            PublishMovementUpdated.EventName = "nctsMovementStatusChanged";
            PublishMovementUpdated.Name = "PublishMovementUpdated";
            PublishMovementUpdated.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, new ActivityBind("GetNctsMovementFromNctsArrival", "NctsMovementSummary"));

            AfterNctsArrivalSent.Name = "AfterNctsArrivalSent";
            AfterNctsArrivalSent.SetBinding(AfterNctsArrivalSentActivity.NctsArrivalIdProperty, new ActivityBind("SendNctsArrivalWorkflow", "Entity.Id"));

            PublishArrivalUpdated.EventName = "nctsArrivalUpdated";
            PublishArrivalUpdated.Name = "PublishArrivalUpdated";
            PublishArrivalUpdated.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, new ActivityBind("SendNctsArrivalWorkflow", "Entity"));

            CheckMessageSent.Activities.Add(IfMessageSentSuccessfully);
            CheckMessageSent.Activities.Add(MessageFailed);
            CheckMessageSent.Name = "CheckMessageSent";

            GetNctsMovementFromNctsArrival.Name = "GetNctsMovementFromNctsArrival";
            GetNctsMovementFromNctsArrival.SetBinding(GetNctsMovementFromNctsArrivalActivity.NctsArrivalSummaryProperty, new ActivityBind("SendNctsArrivalWorkflow", "Entity"));

            // Sending the message
            SendMessageToGateway.Name = "SendMessageToGateway";
            SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.GatewayNameProperty, new ActivityBind("SendNctsArrivalWorkflow", "DestinationProcessUri.GatewayName"));
            SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageLogForMessageProperty, new ActivityBind("CreateNewMessageAndLog", "NewMessageLog"));
            SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.SenderBadgeProperty, new ActivityBind("CreateNewMessageAndLog", "NewMessage.SenderAddress"));
            SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.BuiltMessageProperty, new ActivityBind("UpdateOutgoingMessageLogWithMessageDetail", "MessageToSend"));
            SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageToSendProperty, new ActivityBind("UpdateOutgoingMessageLogWithMessageDetail", "SourceMessage"));

            UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, new ActivityBind("PopulateEdiMessageFromBusinessObjectSummary", "NewMessage"));
            UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, new ActivityBind("CreateNewMessageAndLog", "NewMessageLog"));

            SetApplicationReferenceBasedOnGateway.Name = "SetApplicationReferenceBasedOnGateway";
            SetApplicationReferenceBasedOnGateway.SetBinding(SetApplicationReferenceForGatewayActivity.GatewayNameProperty, new ActivityBind("SendNctsArrivalWorkflow", "DestinationProcessUri.GatewayName"));
            SetApplicationReferenceBasedOnGateway.SetBinding(SetApplicationReferenceForGatewayActivity.NewMessageProperty, new ActivityBind("CreateNewMessageAndLog", "NewMessage"));

            // Building the message
            PopulateEdiMessageFromBusinessObjectSummary.Name = "PopulateEdiMessageFromBusinessObjectSummary";
            PopulateEdiMessageFromBusinessObjectSummary.RecipientCodeType = CodeType.NctsRecipient;
            PopulateEdiMessageFromBusinessObjectSummary.SenderCodeType = CodeType.NctsSender;
            PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.GatewayNameProperty, new ActivityBind("SendNctsArrivalWorkflow", "DestinationProcessUri.GatewayName"));
            PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.NewMessageProperty, new ActivityBind("CreateNewMessageAndLog", "NewMessage"));
            PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty, new ActivityBind("SendNctsArrivalWorkflow", "Entity"));

            CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.DestinationProcessUriProperty, new ActivityBind("SendNctsArrivalWorkflow", "DestinationProcessUri"));
            CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.EntityIdProperty, new ActivityBind("SendNctsArrivalWorkflow", "Entity.Id"));
            CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.EntitySummaryProperty, new ActivityBind("SendNctsArrivalWorkflow", "Entity"));
            CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.UserIdProperty, new ActivityBind("SendNctsArrivalWorkflow", "UserId"));

            SetStatusToAwaitingTransmission.Name = "SetStatusToAwaitingTransmission";
            SetStatusToAwaitingTransmission.NctsArrivalStatusEnum = ArrivalStatusEnum.AwaitingTransmission;
            SetStatusToAwaitingTransmission.SetBinding(SetNctsArrivalStatusActivity.NctsArrivalSummaryProperty, new ActivityBind("SendNctsArrivalWorkflow", "Entity"));

            // Workflow sequence
            Activities.Add(SetStatusToAwaitingTransmission);
            Activities.Add(CreateNewMessageAndLog);
            Activities.Add(PopulateEdiMessageFromBusinessObjectSummary);
            Activities.Add(SetApplicationReferenceBasedOnGateway);
            Activities.Add(UpdateOutgoingMessageLogWithMessageDetail);
            Activities.Add(SendMessageToGateway);
            Activities.Add(GetNctsMovementFromNctsArrival);
            Activities.Add(CheckMessageSent);
            Activities.Add(PublishArrivalUpdated);
            Activities.Add(AfterNctsArrivalSent);
            Activities.Add(PublishMovementUpdated);
            Activities.Add(CancellationHandler);
            Activities.Add(FaultHandlers);

            DestinationProcessUri = null;
            Entity = null;
            Name = "SendNctsArrivalWorkflow";
            RequestingClient = null;
            UserId = Guid.Empty;
            CanModifyActivities = false;
        }

        #endregion
    }
}

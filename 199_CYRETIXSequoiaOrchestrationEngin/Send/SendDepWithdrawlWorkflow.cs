/*
 * Sets a DEP header to the awaiting-withdrawal state, publishes a status update, then builds and
 * sends an EDI withdrawal message to the gateway named in the destination URI. The activities run
 * in the order they are added, and they pass data through ActivityBind bindings.
 * CreateNewMessageAndLog produces the message and log that later steps fill in, and
 * GetBadgeFromDepHeader supplies the sender code. Any Exception is logged, recorded on the message
 * log if one exists, published as depWithdrawalWorkflowFailed, then rethrown.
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
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    /// <summary>
    ///  Workflow to set a DEP awaiting withdrawal and send the DEP withdrawal EDL
    /// </summary>
    public sealed class SendDepWithdrawlWorkflow : BaseBusinessObjectWorkflow
    {
        /// <summary>
        /// Takes the built message from UpdateOutgoingMessageLogWithMessageDetail and the badge
        /// from LookupBadgeFromPima, so it must run after both.
        /// </summary>
        private SendMessageToGatewayActivity SendMessageToGateway;
        private LookupBadgeFromPimaActivity LookupBadgeFromPima;
        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private SetApplicationReferenceForGatewayActivity SetApplicationReferenceForGateway;
        private PopulateEdiMessageSpecifyingSenderAndRecipientActivity PopulateUkcinvEdlMessage;
        private GetBadgeFromDepHeaderActivity GetBadgeFromDepHeader;
        private CreateNewMessageAndLogActivity CreateNewMessageAndLog;
        private PublishGlobalNotificationActivity NotifyDepAwaitingWithdrawal;
        private FaultHandlerActivity FaultHandler;
        private FaultHandlersActivity FaultHandlers;
        private PublishGlobalNotificationActivity PublishNotification;
        /// <summary>
        /// Runs in the fault handler only when the rule condition CheckIfMessageLogExists is met.
        /// </summary>
        private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private CancellationHandlerActivity cancellationHandlerActivity1;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private IfElseBranchActivity MessageLogExists;
        private IfElseActivity DoesMessageLogExist;
        /// <summary>
        /// Rethrows the caught fault with its type so the failure still propagates after logging
        /// and notification.
        /// </summary>
        private ThrowActivity ThrowAfterLogging;
        private SetDepStateActivity SetDepAwaitingWithdrawalStatus;

        public SendDepWithdrawlWorkflow()
        {
            // Bindings find activities by their Name strings, so renaming an activity also needs
            // its bindings updated.
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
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
            this.UpdateMessageLogWithWorkflowFailure = new UpdateMessageLogWithWorkflowFailureActivity();
            this.MessageLogExists = new IfElseBranchActivity();
            this.ThrowAfterLogging = new ThrowActivity();
            this.PublishNotification = new PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new IfElseActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.cancellationHandlerActivity1 = new CancellationHandlerActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.SendMessageToGateway = new SendMessageToGatewayActivity();
            this.LookupBadgeFromPima = new LookupBadgeFromPimaActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.SetApplicationReferenceForGateway = new SetApplicationReferenceForGatewayActivity();
            this.PopulateUkcinvEdlMessage = new PopulateEdiMessageSpecifyingSenderAndRecipientActivity();
            this.GetBadgeFromDepHeader = new GetBadgeFromDepHeaderActivity();
            this.CreateNewMessageAndLog = new CreateNewMessageAndLogActivity();
            this.NotifyDepAwaitingWithdrawal = new PublishGlobalNotificationActivity();
            this.SetDepAwaitingWithdrawalStatus = new SetDepStateActivity();
            //
            // UpdateMessageLogWithWorkflowFailure
            //
            activitybind1.Name = "CreateNewMessageAndLog";
            activitybind1.Path = "NewMessageLog";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, activitybind1);
            //
            // MessageLogExists
            //
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference1.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference1;
            this.MessageLogExists.Name = "MessageLogExists";
            //
            // ThrowAfterLogging
            //
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "Fault";
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind2);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind3);
            //
            // PublishNotification
            //
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.PublishNotification.EventName = "depWithdrawalWorkflowFailed";
            this.PublishNotification.Name = "PublishNotification";
            this.PublishNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind4);
            //
            // DoesMessageLogExist
            //
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            //
            // EnterpriseLibraryLogException
            //
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind5);
            //
            // LogCancellation
            //
            this.LogCancellation.LogPriority = Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "SendDepWithdrawlWorkflow Cancelled";
            //
            // FaultHandler
            //
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.PublishNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            //
            // cancellationHandlerActivity1
            //
            this.cancellationHandlerActivity1.Activities.Add(this.LogCancellation);
            this.cancellationHandlerActivity1.Name = "cancellationHandlerActivity1";
            //
            // FaultHandlers
            //
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            //
            // SendMessageToGateway
            //
            activitybind6.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind6.Path = "MessageToSend";
            activitybind7.Name = "SendDepWithdrawlWorkflow";
            activitybind7.Path = "DestinationProcessUri.GatewayName";
            activitybind8.Name = "CreateNewMessageAndLog";
            activitybind8.Path = "NewMessageLog";
            activitybind9.Name = "CreateNewMessageAndLog";
            activitybind9.Path = "NewMessage";
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            activitybind10.Name = "LookupBadgeFromPima";
            activitybind10.Path = "Badge";
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.GatewayNameProperty, activitybind7);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageLogForMessageProperty, activitybind8);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.SenderBadgeProperty, activitybind10);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.BuiltMessageProperty, activitybind6);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageToSendProperty, activitybind9);
            //
            // LookupBadgeFromPima
            //
            this.LookupBadgeFromPima.CodeType = CodeType.Badge;
            activitybind11.Name = "SendDepWithdrawlWorkflow";
            activitybind11.Path = "DestinationProcessUri.GatewayName";
            activitybind12.Name = "PopulateUkcinvEdlMessage";
            activitybind12.Path = "NewMessage";
            this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            activitybind13.Name = "PopulateUkcinvEdlMessage";
            activitybind13.Path = "NewMessage.SenderAddress";
            this.LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind11);
            this.LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.MessageProperty, activitybind12);
            this.LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind13);
            //
            // UpdateOutgoingMessageLogWithMessageDetail
            //
            activitybind14.Name = "CreateNewMessageAndLog";
            activitybind14.Path = "NewMessageLog";
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind15.Name = "PopulateUkcinvEdlMessage";
            activitybind15.Path = "NewMessage";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, activitybind15);
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, activitybind14);
            //
            // SetApplicationReferenceForGateway
            //
            activitybind16.Name = "SendDepWithdrawlWorkflow";
            activitybind16.Path = "DestinationProcessUri.GatewayName";
            this.SetApplicationReferenceForGateway.Name = "SetApplicationReferenceForGateway";
            activitybind17.Name = "CreateNewMessageAndLog";
            activitybind17.Path = "NewMessage";
            this.SetApplicationReferenceForGateway.SetBinding(SetApplicationReferenceForGatewayActivity.GatewayNameProperty, activitybind16);
            this.SetApplicationReferenceForGateway.SetBinding(SetApplicationReferenceForGatewayActivity.NewMessageProperty, activitybind17);
            //
            // PopulateUkcinvEdlMessage
            //
            activitybind18.Name = "SendDepWithdrawlWorkflow";
            activitybind18.Path = "DestinationProcessUri.GatewayName";
            activitybind19.Name = "SendDepWithdrawlWorkflow";
            activitybind19.Path = "Entity";
            this.PopulateUkcinvEdlMessage.Name = "PopulateUkcinvEdlMessage";
            activitybind20.Name = "CreateNewMessageAndLog";
            activitybind20.Path = "NewMessage";
            this.PopulateUkcinvEdlMessage.RecipientCode = "CHFEXP";
            this.PopulateUkcinvEdlMessage.RecipientCodeType = CodeType.Mailbox;
            activitybind21.Name = "GetBadgeFromDepHeader";
            activitybind21.Path = "SenderDepCode";
            this.PopulateUkcinvEdlMessage.SenderCodeType = CodeType.Badge;
            this.PopulateUkcinvEdlMessage.SetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.GatewayNameProperty, activitybind18);
            this.PopulateUkcinvEdlMessage.SetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty, activitybind20);
            this.PopulateUkcinvEdlMessage.SetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty, activitybind21);
            this.PopulateUkcinvEdlMessage.SetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty, activitybind19);
            //
            // GetBadgeFromDepHeader
            //
            activitybind22.Name = "SendDepWithdrawlWorkflow";
            activitybind22.Path = "Entity";
            this.GetBadgeFromDepHeader.Name = "GetBadgeFromDepHeader";
            this.GetBadgeFromDepHeader.SetBinding(GetBadgeFromDepHeaderActivity.DepHeaderBusinessObjectSummaryProperty, activitybind22);
            //
            // CreateNewMessageAndLog
            //
            activitybind23.Name = "SendDepWithdrawlWorkflow";
            activitybind23.Path = "DestinationProcessUri";
            activitybind24.Name = "SendDepWithdrawlWorkflow";
            activitybind24.Path = "Entity.Id";
            activitybind25.Name = "SendDepWithdrawlWorkflow";
            activitybind25.Path = "Entity";
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            activitybind26.Name = "SendDepWithdrawlWorkflow";
            activitybind26.Path = "UserId";
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.DestinationProcessUriProperty, activitybind23);
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.EntitySummaryProperty, activitybind25);
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.EntityIdProperty, activitybind24);
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.UserIdProperty, activitybind26);
            //
            // NotifyDepAwaitingWithdrawal
            //
            activitybind27.Name = "SendDepWithdrawlWorkflow";
            activitybind27.Path = "Entity";
            this.NotifyDepAwaitingWithdrawal.EventName = "depStatusUpdate";
            this.NotifyDepAwaitingWithdrawal.Name = "NotifyDepAwaitingWithdrawal";
            this.NotifyDepAwaitingWithdrawal.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind27);
            //
            // SetDepAwaitingWithdrawalStatus
            //
            activitybind28.Name = "SendDepWithdrawlWorkflow";
            activitybind28.Path = "Entity";
            this.SetDepAwaitingWithdrawalStatus.DepState = DepStateEnum.AwaitingWithdrawal;
            this.SetDepAwaitingWithdrawalStatus.Name = "SetDepAwaitingWithdrawalStatus";
            this.SetDepAwaitingWithdrawalStatus.SetBinding(SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, activitybind28);
            //
            // SendDepWithdrawlWorkflow
            //
            this.Activities.Add(this.SetDepAwaitingWithdrawalStatus);
            this.Activities.Add(this.NotifyDepAwaitingWithdrawal);
            this.Activities.Add(this.CreateNewMessageAndLog);
            this.Activities.Add(this.GetBadgeFromDepHeader);
            this.Activities.Add(this.PopulateUkcinvEdlMessage);
            this.Activities.Add(this.SetApplicationReferenceForGateway);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add(this.LookupBadgeFromPima);
            this.Activities.Add(this.SendMessageToGateway);
            this.Activities.Add(this.FaultHandlers);
            this.Activities.Add(this.cancellationHandlerActivity1);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendDepWithdrawlWorkflow";
            this.RequestingClient = null;
            this.UserId = new Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }
    }
}

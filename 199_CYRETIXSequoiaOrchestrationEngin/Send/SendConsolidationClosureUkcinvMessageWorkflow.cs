/*
 * Waits until a consolidation allows its MUCR closure to be sent, then builds a UKCINV EDI message
 * for the consolidation's first job and sends it to a gateway. A while loop reloads the
 * consolidation and waits five seconds per pass until the send is allowed; a further MUCR closure
 * delay follows. GetJobFromConsolidation then fills JobSummary. Later activities read JobSummary
 * and each other's outputs through activity bindings, in the order they are added to the workflow.
 * A fault is logged, published and rethrown, and a cancellation is logged.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Finalisation;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    public sealed class SendConsolidationClosureUkcinvMessageWorkflow : BaseBusinessObjectWorkflow
    {
        private DelayActivity WaitFiveSeconds;
        private SequenceActivity DetermineCloseMessageSendStatus;
        private CodeActivity GetFirstJobFromConsolidation;
        private SetProcessUriForAssociationMessagesActivity SetProcessUriForAssociationMessages;
        private GetBadgeFromJobHeaderForMessagesActivity GetBadgeFromJobHeaderForMessages;
        private CreateNewMessageAndLogActivity CreateNewMessageAndLog;
        private PopulateEdiMessageSpecifyingSenderAndRecipientActivity PopulateEdiAssociationMessage;
        private SetApplicationReferenceForGatewayActivity SetApplicationReferenceForGateway;
        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private LookupBadgeFromPimaActivity LookupBadgeFromPima;
        private SendMessageToGatewayActivity SendMessageToGateway;
        /// <summary>
        /// Catches any Exception. It logs the exception, publishes it to RequestingClient, then
        /// rethrows the same fault and fault type.
        /// </summary>
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private FaultHandlersActivity FaultHandlers;
        private CancellationHandlerActivity CancellationHandler;
        private PublishNotificationActivity PublishFinaliseConsolidationCcsukWorkflowFailed;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private ThrowActivity ThrowAfterLogging;
        private MucrClosureDelayActivity DelaySendingMucrClosureMessage;
        private WhileActivity CanClosureMessageBeSent;

        public SendConsolidationClosureUkcinvMessageWorkflow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The loop keeps running while Result is true. If CanCloseMucrBeSent is false, Result is
        /// true, so the loop waits five seconds and checks again. Each check makes a new
        /// persistence manager and reloads the consolidation.
        /// </summary>
        private void CheckClosureMessageCanBeSent(object sender, ConditionalEventArgs e)
        {
            var driver = new BusinessObjectModel.Factory.PersistenceManagerFactory();
            var consolidation = Entity.GetBusinessObject(driver.CreatePersistenceManager()) as Consolidation;
            e.Result = !consolidation.CanCloseMucrBeSent;
        }

        /// <summary>
        /// Bound by path into the badge, message-creation and populate activities, so it must be
        /// set before they run.
        /// </summary>
        public BusinessObjectSummary JobSummary { get; private set; }

        private void GetJobFromConsolidation(object sender, EventArgs e)
        {
            var driver = new BusinessObjectModel.Factory.PersistenceManagerFactory();
            var consolidation = Entity.GetBusinessObject(driver.CreatePersistenceManager()) as Consolidation;
            // On an empty list, FirstOrDefault gives null, and the next line throws into
            // FaultHandler.
            var firstShipment = consolidation.Shipments.Select(shipment => shipment).FirstOrDefault();
            var firstJobHeader = firstShipment.JobHeaders.Select(jobHeader => jobHeader).FirstOrDefault();
            JobSummary = BusinessObjectSummary.Create(firstJobHeader);
        }

        /// <summary>
        /// The order of the Activities.Add calls sets the run order. A binding only reads a value
        /// already produced by an activity earlier in that order.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;

            var throwFaultBind = new ActivityBind { Name = "FaultHandler", Path = "Fault" };
            var throwFaultTypeBind = new ActivityBind { Name = "FaultHandler", Path = "FaultType" };
            var publishClientNameBind = new ActivityBind { Name = "SendConsolidationClosureUkcinvMessageWorkflow", Path = "RequestingClient" };
            var publishContentBind = new ActivityBind { Name = "FaultHandler", Path = "Fault" };
            var logExceptionBind = new ActivityBind { Name = "FaultHandler", Path = "Fault" };
            var sendBuiltMessageBind = new ActivityBind { Name = "UpdateOutgoingMessageLogWithMessageDetail", Path = "MessageToSend" };
            var sendGatewayNameBind = new ActivityBind { Name = "SetProcessUriForAssociationMessages", Path = "ClosureUri.GatewayName" };
            var sendMessageLogBind = new ActivityBind { Name = "CreateNewMessageAndLog", Path = "NewMessageLog" };
            var sendMessageToSendBind = new ActivityBind { Name = "CreateNewMessageAndLog", Path = "NewMessage" };
            var sendSenderBadgeBind = new ActivityBind { Name = "LookupBadgeFromPima", Path = "Badge" };
            var lookupGatewayNameBind = new ActivityBind { Name = "SetProcessUriForAssociationMessages", Path = "ClosureUri.GatewayName" };
            var lookupMessageBind = new ActivityBind { Name = "CreateNewMessageAndLog", Path = "NewMessage" };
            var lookupPimaAddressBind = new ActivityBind { Name = "UpdateOutgoingMessageLogWithMessageDetail", Path = "SourceMessage.SenderAddress" };
            var updateMessageLogBind = new ActivityBind { Name = "CreateNewMessageAndLog", Path = "NewMessageLog" };
            var updateSourceMessageBind = new ActivityBind { Name = "CreateNewMessageAndLog", Path = "NewMessage" };
            var applicationReferenceGatewayNameBind = new ActivityBind { Name = "SetProcessUriForAssociationMessages", Path = "ClosureUri.GatewayName" };
            var applicationReferenceNewMessageBind = new ActivityBind { Name = "CreateNewMessageAndLog", Path = "NewMessage" };
            var populateGatewayNameBind = new ActivityBind { Name = "SetProcessUriForAssociationMessages", Path = "ClosureUri.GatewayName" };
            var populateInformationSourceBind = new ActivityBind { Name = "SendConsolidationClosureUkcinvMessageWorkflow", Path = "JobSummary" };
            var populateNewMessageBind = new ActivityBind { Name = "CreateNewMessageAndLog", Path = "NewMessage" };
            var populateSenderCodeBind = new ActivityBind { Name = "GetBadgeFromJobHeaderForMessages", Path = "BadgeCode" };
            var createDestinationUriBind = new ActivityBind { Name = "SetProcessUriForAssociationMessages", Path = "ClosureUri" };
            var createEntityIdBind = new ActivityBind { Name = "SendConsolidationClosureUkcinvMessageWorkflow", Path = "JobSummary.Id" };
            var createEntitySummaryBind = new ActivityBind { Name = "SendConsolidationClosureUkcinvMessageWorkflow", Path = "JobSummary" };
            var createUserIdBind = new ActivityBind { Name = "SendConsolidationClosureUkcinvMessageWorkflow", Path = "UserId" };
            var processUriGatewayNameBind = new ActivityBind { Name = "GetBadgeFromJobHeaderForMessages", Path = "GatewayName" };
            var badgeJobSummaryBind = new ActivityBind { Name = "SendConsolidationClosureUkcinvMessageWorkflow", Path = "JobSummary" };
            var badgeUserIdBind = new ActivityBind { Name = "SendConsolidationClosureUkcinvMessageWorkflow", Path = "UserId" };
            var closureCondition = new CodeCondition();

            this.ThrowAfterLogging = new ThrowActivity();
            this.PublishFinaliseConsolidationCcsukWorkflowFailed = new PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.WaitFiveSeconds = new DelayActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.DetermineCloseMessageSendStatus = new SequenceActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.SendMessageToGateway = new SendMessageToGatewayActivity();
            this.LookupBadgeFromPima = new LookupBadgeFromPimaActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.SetApplicationReferenceForGateway = new SetApplicationReferenceForGatewayActivity();
            this.PopulateEdiAssociationMessage = new PopulateEdiMessageSpecifyingSenderAndRecipientActivity();
            this.CreateNewMessageAndLog = new CreateNewMessageAndLogActivity();
            this.SetProcessUriForAssociationMessages = new SetProcessUriForAssociationMessagesActivity();
            this.GetBadgeFromJobHeaderForMessages = new GetBadgeFromJobHeaderForMessagesActivity();
            this.GetFirstJobFromConsolidation = new CodeActivity();
            this.DelaySendingMucrClosureMessage = new MucrClosureDelayActivity();
            this.CanClosureMessageBeSent = new WhileActivity();

            // ThrowAfterLogging
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, throwFaultBind);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, throwFaultTypeBind);

            // PublishFinaliseConsolidationCcsukWorkflowFailed
            this.PublishFinaliseConsolidationCcsukWorkflowFailed.EventName = "sendFinaliseConsolidationCcsukWorkflowFailed";
            this.PublishFinaliseConsolidationCcsukWorkflowFailed.Name = "PublishFinaliseConsolidationCcsukWorkflowFailed";
            this.PublishFinaliseConsolidationCcsukWorkflowFailed.SetBinding(PublishNotificationActivity.ClientNameProperty, publishClientNameBind);
            this.PublishFinaliseConsolidationCcsukWorkflowFailed.SetBinding(PublishNotificationActivity.ContentToSendProperty, publishContentBind);

            // EnterpriseLibraryLogException
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, logExceptionBind);

            // WaitFiveSeconds
            this.WaitFiveSeconds.Name = "WaitFiveSeconds";
            this.WaitFiveSeconds.TimeoutDuration = TimeSpan.Parse("00:00:05");

            // FaultHandler
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishFinaliseConsolidationCcsukWorkflowFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";

            // LogCancellation
            this.LogCancellation.LogPriority = Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The Finalise Consolidation (CCSUK) workflow was cancelled";

            // DetermineCloseMessageSendStatus
            this.DetermineCloseMessageSendStatus.Activities.Add(this.WaitFiveSeconds);
            this.DetermineCloseMessageSendStatus.Name = "DetermineCloseMessageSendStatus";

            // FaultHandlers
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";

            // CancellationHandler
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";

            // SendMessageToGateway
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.GatewayNameProperty, sendGatewayNameBind);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageLogForMessageProperty, sendMessageLogBind);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.SenderBadgeProperty, sendSenderBadgeBind);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.BuiltMessageProperty, sendBuiltMessageBind);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageToSendProperty, sendMessageToSendBind);

            // LookupBadgeFromPima
            this.LookupBadgeFromPima.CodeType = CodeType.Badge;
            this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            this.LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.GatewayNameProperty, lookupGatewayNameBind);
            this.LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.MessageProperty, lookupMessageBind);
            this.LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.PimaAddressProperty, lookupPimaAddressBind);

            // UpdateOutgoingMessageLogWithMessageDetail
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, updateSourceMessageBind);
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, updateMessageLogBind);

            // SetApplicationReferenceForGateway
            this.SetApplicationReferenceForGateway.Name = "SetApplicationReferenceForGateway";
            this.SetApplicationReferenceForGateway.SetBinding(SetApplicationReferenceForGatewayActivity.GatewayNameProperty, applicationReferenceGatewayNameBind);
            this.SetApplicationReferenceForGateway.SetBinding(SetApplicationReferenceForGatewayActivity.NewMessageProperty, applicationReferenceNewMessageBind);

            // PopulateEdiAssociationMessage
            this.PopulateEdiAssociationMessage.Name = "PopulateEdiAssociationMessage";
            this.PopulateEdiAssociationMessage.RecipientCode = "CHFEXP";
            this.PopulateEdiAssociationMessage.RecipientCodeType = CodeType.Role;
            this.PopulateEdiAssociationMessage.SenderCodeType = CodeType.Badge;
            this.PopulateEdiAssociationMessage.SetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.GatewayNameProperty, populateGatewayNameBind);
            this.PopulateEdiAssociationMessage.SetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty, populateNewMessageBind);
            this.PopulateEdiAssociationMessage.SetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty, populateSenderCodeBind);
            this.PopulateEdiAssociationMessage.SetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty, populateInformationSourceBind);

            // CreateNewMessageAndLog
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.DestinationProcessUriProperty, createDestinationUriBind);
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.EntitySummaryProperty, createEntitySummaryBind);
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.EntityIdProperty, createEntityIdBind);
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.UserIdProperty, createUserIdBind);

            // SetProcessUriForAssociationMessages
            this.SetProcessUriForAssociationMessages.Name = "SetProcessUriForAssociationMessages";
            this.SetProcessUriForAssociationMessages.SetBinding(SetProcessUriForAssociationMessagesActivity.GatewayNameProperty, processUriGatewayNameBind);

            // GetBadgeFromJobHeaderForMessages
            this.GetBadgeFromJobHeaderForMessages.Name = "GetBadgeFromJobHeaderForMessages";
            this.GetBadgeFromJobHeaderForMessages.SetBinding(GetBadgeFromJobHeaderForMessagesActivity.JobSummaryProperty, badgeJobSummaryBind);
            this.GetBadgeFromJobHeaderForMessages.SetBinding(GetBadgeFromJobHeaderForMessagesActivity.UserIdProperty, badgeUserIdBind);

            // GetFirstJobFromConsolidation
            this.GetFirstJobFromConsolidation.Name = "GetFirstJobFromConsolidation";
            this.GetFirstJobFromConsolidation.ExecuteCode += this.GetJobFromConsolidation;

            // DelaySendingMucrClosureMessage
            this.DelaySendingMucrClosureMessage.Name = "DelaySendingMucrClosureMessage";

            // CanClosureMessageBeSent
            this.CanClosureMessageBeSent.Activities.Add(this.DetermineCloseMessageSendStatus);
            closureCondition.Condition += this.CheckClosureMessageCanBeSent;
            this.CanClosureMessageBeSent.Condition = closureCondition;
            this.CanClosureMessageBeSent.Name = "CanClosureMessageBeSent";

            // SendConsolidationClosureUkcinvMessageWorkflow
            this.Activities.Add(this.CanClosureMessageBeSent);
            this.Activities.Add(this.DelaySendingMucrClosureMessage);
            this.Activities.Add(this.GetFirstJobFromConsolidation);
            this.Activities.Add(this.GetBadgeFromJobHeaderForMessages);
            this.Activities.Add(this.SetProcessUriForAssociationMessages);
            this.Activities.Add(this.CreateNewMessageAndLog);
            this.Activities.Add(this.PopulateEdiAssociationMessage);
            this.Activities.Add(this.SetApplicationReferenceForGateway);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add(this.LookupBadgeFromPima);
            this.Activities.Add(this.SendMessageToGateway);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendConsolidationClosureUkcinvMessageWorkflow";
            this.RequestingClient = null;
            this.UserId = Guid.Empty;
            this.CanModifyActivities = false;
        }
    }
}

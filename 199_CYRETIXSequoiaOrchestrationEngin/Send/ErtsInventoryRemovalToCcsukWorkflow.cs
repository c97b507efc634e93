using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using EnterpriseLibraryLogTextActivity = CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    public sealed class ErtsInventoryRemovalToCcsukWorkflow : BaseBusinessObjectWorkflow
    {
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private FaultHandlersActivity FaultHandlers;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private PublishNotificationActivity PublishSendErtsInventoryRemovalToCcsukFailed;
        private IfElseBranchActivity CustomsStatusProhibitsRemoval;
        private IfElseBranchActivity CustomsStatusIsBlankOrCx;
        private IfElseActivity CheckCustomsStatus;
        private EnterpriseLibraryLogTextActivity LogMessageNotSentDueToCustomsStatus;
        private UpdateStatusForErtsInventoryActivity UpdateStatusToAwaitingRemovalRequest;
        private CreateNewMessageAndLogActivity CreateCusdecIsrMessage;
        private PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity PopulateCusdecIsrMessage;
        private UpdateStatusForErtsInventoryActivity UpdateStatusToRemovalRequestSent;
        private SendMessageToCcsukAndLogActivity SendMessageToCcsuk;
        private ThrowActivity ThrowAfterLogging;
        private CancellationHandlerActivity CancellationHandler;

        public ErtsInventoryRemovalToCcsukWorkflow()
        {
            InitializeComponent();
        }

        void IsCustomsStatusBlankOrCx(object sender, ConditionalEventArgs e)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            var businessObject = (Entity.GetBusinessObject(persistenceManager) as ErtsInventory);

            Guard.Check.ValidBusinessObject(businessObject);

            e.Result = ((businessObject.CustomsStatus == null || businessObject.CustomsStatus.IsNullEntity)
                           || businessObject.CustomsStatus == CustomsStatusDataRow.CX(persistenceManager));
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind throwFaultBind = new ActivityBind();
            ActivityBind throwFaultTypeBind = new ActivityBind();
            ActivityBind exceptionToLogBind = new ActivityBind();
            ActivityBind clientNameBind = new ActivityBind();
            ActivityBind contentToSendBind = new ActivityBind();
            ActivityBind removalRequestSentIdBind = new ActivityBind();
            ActivityBind builtMessageBind = new ActivityBind();
            ActivityBind sendMessageLogBind = new ActivityBind();
            ActivityBind messageToSendBind = new ActivityBind();
            ActivityBind messageInformationSourceBind = new ActivityBind();
            ActivityBind populateMessageLogBind = new ActivityBind();
            ActivityBind messageToPopulateBind = new ActivityBind();
            ActivityBind destinationProcessUriBind = new ActivityBind();
            ActivityBind entityIdBind = new ActivityBind();
            ActivityBind entitySummaryBind = new ActivityBind();
            ActivityBind userIdBind = new ActivityBind();
            ActivityBind awaitingRemovalRequestIdBind = new ActivityBind();
            CodeCondition customsStatusCondition = new CodeCondition();
            this.ThrowAfterLogging = new ThrowActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.PublishSendErtsInventoryRemovalToCcsukFailed = new PublishNotificationActivity();
            this.LogMessageNotSentDueToCustomsStatus = new EnterpriseLibraryLogTextActivity();
            this.UpdateStatusToRemovalRequestSent = new UpdateStatusForErtsInventoryActivity();
            this.SendMessageToCcsuk = new SendMessageToCcsukAndLogActivity();
            this.PopulateCusdecIsrMessage = new PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity();
            this.CreateCusdecIsrMessage = new CreateNewMessageAndLogActivity();
            this.UpdateStatusToAwaitingRemovalRequest = new UpdateStatusForErtsInventoryActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.CustomsStatusProhibitsRemoval = new IfElseBranchActivity();
            this.CustomsStatusIsBlankOrCx = new IfElseBranchActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.CheckCustomsStatus = new IfElseActivity();
            // 
            // ThrowAfterLogging
            // 
            throwFaultBind.Name = "FaultHandler";
            throwFaultBind.Path = "Fault";
            throwFaultTypeBind.Name = "FaultHandler";
            throwFaultTypeBind.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, throwFaultBind);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, throwFaultTypeBind);
            // 
            // EnterpriseLibraryLogException
            // 
            exceptionToLogBind.Name = "FaultHandler";
            exceptionToLogBind.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, exceptionToLogBind);
            // 
            // PublishSendErtsInventoryRemovalToCcsukFailed
            // 
            clientNameBind.Name = "ErtsInventoryRemovalToCcsukWorkflow";
            clientNameBind.Path = "RequestingClient";
            contentToSendBind.Name = "FaultHandler";
            contentToSendBind.Path = "Fault";
            this.PublishSendErtsInventoryRemovalToCcsukFailed.EventName = "sendErtsInventoryRemovalFailed";
            this.PublishSendErtsInventoryRemovalToCcsukFailed.Name = "PublishSendErtsInventoryRemovalToCcsukFailed";
            this.PublishSendErtsInventoryRemovalToCcsukFailed.SetBinding(PublishNotificationActivity.ClientNameProperty, clientNameBind);
            this.PublishSendErtsInventoryRemovalToCcsukFailed.SetBinding(PublishNotificationActivity.ContentToSendProperty, contentToSendBind);
            // 
            // LogMessageNotSentDueToCustomsStatus
            // 
            this.LogMessageNotSentDueToCustomsStatus.LogPriority = Priority.Highest;
            this.LogMessageNotSentDueToCustomsStatus.Name = "LogMessageNotSentDueToCustomsStatus";
            this.LogMessageNotSentDueToCustomsStatus.TextToLog = "InterShed Removal request not sent due to Customs Status";
            // 
            // UpdateStatusToRemovalRequestSent
            // 
            removalRequestSentIdBind.Name = "ErtsInventoryRemovalToCcsukWorkflow";
            removalRequestSentIdBind.Path = "Entity.Id";
            this.UpdateStatusToRemovalRequestSent.ErtsInventoryStatus = ErtsInventoryStatusEnum.RemovalRequestSent;
            this.UpdateStatusToRemovalRequestSent.Name = "UpdateStatusToRemovalRequestSent";
            this.UpdateStatusToRemovalRequestSent.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, removalRequestSentIdBind);
            // 
            // SendMessageToCcsuk
            // 
            builtMessageBind.Name = "PopulateCusdecIsrMessage";
            builtMessageBind.Path = "MessageToSend";
            this.SendMessageToCcsuk.IsMessageTrainingMode = false;
            sendMessageLogBind.Name = "PopulateCusdecIsrMessage";
            sendMessageLogBind.Path = "MessageLogForMessage";
            this.SendMessageToCcsuk.MessageSent = false;
            messageToSendBind.Name = "PopulateCusdecIsrMessage";
            messageToSendBind.Path = "MessageToPopulate";
            this.SendMessageToCcsuk.Name = "SendMessageToCcsuk";
            this.SendMessageToCcsuk.SetBinding(SendMessageToCcsukAndLogActivity.MessageLogForMessageProperty, sendMessageLogBind);
            this.SendMessageToCcsuk.SetBinding(SendMessageToCcsukAndLogActivity.BuiltMessageProperty, builtMessageBind);
            this.SendMessageToCcsuk.SetBinding(SendMessageToCcsukAndLogActivity.MessageToSendProperty, messageToSendBind);
            // 
            // PopulateCusdecIsrMessage
            // 
            this.PopulateCusdecIsrMessage.DestinationGatewayName = "Ccsuk";
            messageInformationSourceBind.Name = "ErtsInventoryRemovalToCcsukWorkflow";
            messageInformationSourceBind.Path = "Entity";
            populateMessageLogBind.Name = "CreateCusdecIsrMessage";
            populateMessageLogBind.Path = "NewMessageLog";
            messageToPopulateBind.Name = "CreateCusdecIsrMessage";
            messageToPopulateBind.Path = "NewMessage";
            this.PopulateCusdecIsrMessage.Name = "PopulateCusdecIsrMessage";
            this.PopulateCusdecIsrMessage.RecipientCodeType = CodeType.Recipient;
            this.PopulateCusdecIsrMessage.SenderCodeType = CodeType.Sender;
            this.PopulateCusdecIsrMessage.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageLogForMessageProperty, populateMessageLogBind);
            this.PopulateCusdecIsrMessage.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageInformationSourceProperty, messageInformationSourceBind);
            this.PopulateCusdecIsrMessage.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageToPopulateProperty, messageToPopulateBind);
            // 
            // CreateCusdecIsrMessage
            // 
            destinationProcessUriBind.Name = "ErtsInventoryRemovalToCcsukWorkflow";
            destinationProcessUriBind.Path = "DestinationProcessUri";
            entityIdBind.Name = "ErtsInventoryRemovalToCcsukWorkflow";
            entityIdBind.Path = "Entity.Id";
            entitySummaryBind.Name = "ErtsInventoryRemovalToCcsukWorkflow";
            entitySummaryBind.Path = "Entity";
            this.CreateCusdecIsrMessage.Name = "CreateCusdecIsrMessage";
            userIdBind.Name = "ErtsInventoryRemovalToCcsukWorkflow";
            userIdBind.Path = "UserId";
            this.CreateCusdecIsrMessage.SetBinding(CreateNewMessageAndLogActivity.DestinationProcessUriProperty, destinationProcessUriBind);
            this.CreateCusdecIsrMessage.SetBinding(CreateNewMessageAndLogActivity.EntitySummaryProperty, entitySummaryBind);
            this.CreateCusdecIsrMessage.SetBinding(CreateNewMessageAndLogActivity.EntityIdProperty, entityIdBind);
            this.CreateCusdecIsrMessage.SetBinding(CreateNewMessageAndLogActivity.UserIdProperty, userIdBind);
            // 
            // UpdateStatusToAwaitingRemovalRequest
            // 
            awaitingRemovalRequestIdBind.Name = "ErtsInventoryRemovalToCcsukWorkflow";
            awaitingRemovalRequestIdBind.Path = "Entity.Id";
            this.UpdateStatusToAwaitingRemovalRequest.ErtsInventoryStatus = ErtsInventoryStatusEnum.AwaitingRemovalRequest;
            this.UpdateStatusToAwaitingRemovalRequest.Name = "UpdateStatusToAwaitingRemovalRequest";
            this.UpdateStatusToAwaitingRemovalRequest.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, awaitingRemovalRequestIdBind);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.PublishSendErtsInventoryRemovalToCcsukFailed);
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The send ErtsInventory Removal to Ccsuk workflow was cancelled";
            // 
            // CustomsStatusProhibitsRemoval
            // 
            this.CustomsStatusProhibitsRemoval.Activities.Add(this.LogMessageNotSentDueToCustomsStatus);
            this.CustomsStatusProhibitsRemoval.Name = "CustomsStatusProhibitsRemoval";
            // 
            // CustomsStatusIsBlankOrCx
            // 
            this.CustomsStatusIsBlankOrCx.Activities.Add(this.UpdateStatusToAwaitingRemovalRequest);
            this.CustomsStatusIsBlankOrCx.Activities.Add(this.CreateCusdecIsrMessage);
            this.CustomsStatusIsBlankOrCx.Activities.Add(this.PopulateCusdecIsrMessage);
            this.CustomsStatusIsBlankOrCx.Activities.Add(this.SendMessageToCcsuk);
            this.CustomsStatusIsBlankOrCx.Activities.Add(this.UpdateStatusToRemovalRequestSent);
            customsStatusCondition.Condition += new EventHandler<ConditionalEventArgs>(this.IsCustomsStatusBlankOrCx);
            this.CustomsStatusIsBlankOrCx.Condition = customsStatusCondition;
            this.CustomsStatusIsBlankOrCx.Name = "CustomsStatusIsBlankOrCx";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // CheckCustomsStatus
            // 
            this.CheckCustomsStatus.Activities.Add(this.CustomsStatusIsBlankOrCx);
            this.CheckCustomsStatus.Activities.Add(this.CustomsStatusProhibitsRemoval);
            this.CheckCustomsStatus.Name = "CheckCustomsStatus";
            // 
            // ErtsInventoryRemovalToCcsukWorkflow
            // 
            this.Activities.Add(this.CheckCustomsStatus);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "ErtsInventoryRemovalToCcsukWorkflow";
            this.RequestingClient = null;
            this.UserId = new Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }
    }
}

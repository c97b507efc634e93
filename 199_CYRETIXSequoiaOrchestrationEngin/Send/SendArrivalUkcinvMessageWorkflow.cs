namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.DirectDataAccess;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

    public sealed class SendArrivalUkcinvMessageWorkflow : BaseBusinessObjectWorkflow
    {
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity PopulateEdiMessageSpecifyingSenderAndRecipient;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetBadgeFromDepHeaderActivity GetBadgeFromDepHeader;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity SetApplicationReferenceForGateway;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity LookupBadgeFromPima;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity SendMessageToGateway;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishDepStatusUpdate;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity UpdateStatusToAwaitingCustomsStatus;
        private System.Workflow.Activities.IfElseBranchActivity CustomsStatusIsNotSet;
        private System.Workflow.Activities.IfElseActivity IsCustomsStatusSet;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.CheckForCustomsStatusOnDepHeaderActivity CheckForCustomsStatusOnDepHeader;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        private System.Workflow.Activities.IfElseBranchActivity MessageLogExists;
        private System.Workflow.Activities.IfElseActivity DoesMessageLogExist;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity CreateNewUkcinvMessageAndLog;

        #region Constructor

        public SendArrivalUkcinvMessageWorkflow()
        {
            this.InitializeComponent();
        }

        #endregion

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            CanModifyActivities = true;
            var activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            var ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            var activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            var ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            var activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind28 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind30 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind31 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind33 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind34 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind40 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind35 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind37 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind38 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind39 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdateMessageLogWithWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity();
            this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.PublishDepStatusUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.UpdateStatusToAwaitingCustomsStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.CustomsStatusIsNotSet = new System.Workflow.Activities.IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.IsCustomsStatusSet = new System.Workflow.Activities.IfElseActivity();
            this.CheckForCustomsStatusOnDepHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.CheckForCustomsStatusOnDepHeaderActivity();
            this.SendMessageToGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity();
            this.LookupBadgeFromPima = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.SetApplicationReferenceForGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity();
            this.PopulateEdiMessageSpecifyingSenderAndRecipient = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity();
            this.GetBadgeFromDepHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetBadgeFromDepHeaderActivity();
            this.CreateNewUkcinvMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            activitybind1.Name = "CreateNewUkcinvMessageAndLog";
            activitybind1.Path = "NewMessageLog";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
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
            activitybind9.Name = "FaultHandler";
            activitybind9.Path = "Fault";
            activitybind10.Name = "FaultHandler";
            activitybind10.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // PublishNotification
            // 
            activitybind11.Name = "FaultHandler";
            activitybind11.Path = "Fault";
            this.PublishNotification.EventName = "arrivalWorkflowFailed";
            this.PublishNotification.Name = "PublishNotification";
            this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind12.Name = "FaultHandler";
            activitybind12.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // PublishDepStatusUpdate
            // 
            activitybind13.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind13.Path = "Entity";
            this.PublishDepStatusUpdate.EventName = "depStatusUpdate";
            this.PublishDepStatusUpdate.Name = "PublishDepStatusUpdate";
            this.PublishDepStatusUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // UpdateStatusToAwaitingCustomsStatus
            // 
            activitybind18.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind18.Path = "Entity";
            this.UpdateStatusToAwaitingCustomsStatus.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.Submitted;
            this.UpdateStatusToAwaitingCustomsStatus.Name = "UpdateStatusToAwaitingCustomsStatus";
            this.UpdateStatusToAwaitingCustomsStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.PublishNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "SendArrivalUkcinvMessageWorkflow Cancelled";
            // 
            // CustomsStatusIsNotSet
            // 
            this.CustomsStatusIsNotSet.Activities.Add(this.UpdateStatusToAwaitingCustomsStatus);
            this.CustomsStatusIsNotSet.Activities.Add(this.PublishDepStatusUpdate);
            ruleconditionreference2.ConditionName = "CustomsStatusNotSet";
            this.CustomsStatusIsNotSet.Condition = ruleconditionreference2;
            this.CustomsStatusIsNotSet.Name = "CustomsStatusIsNotSet";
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
            // IsCustomsStatusSet
            // 
            this.IsCustomsStatusSet.Activities.Add(this.CustomsStatusIsNotSet);
            this.IsCustomsStatusSet.Name = "IsCustomsStatusSet";
            // 
            // CheckForCustomsStatusOnDepHeader
            // 
            activitybind19.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind19.Path = "Entity";
            this.CheckForCustomsStatusOnDepHeader.Name = "CheckForCustomsStatusOnDepHeader";
            this.CheckForCustomsStatusOnDepHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.CheckForCustomsStatusOnDepHeaderActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // SendMessageToGateway
            // 
            activitybind20.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind20.Path = "MessageToSend";
            activitybind21.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind21.Path = "DestinationProcessUri.GatewayName";
            activitybind22.Name = "CreateNewUkcinvMessageAndLog";
            activitybind22.Path = "NewMessageLog";
            activitybind23.Name = "CreateNewUkcinvMessageAndLog";
            activitybind23.Path = "NewMessage";
            activitybind24.Name = "LookupBadgeFromPima";
            activitybind24.Path = "Badge";
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.SenderBadgeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            // 
            // LookupBadgeFromPima
            // 
            activitybind25.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind25.Path = "DestinationProcessUri.GatewayName";
            activitybind26.Name = "CreateNewUkcinvMessageAndLog";
            activitybind26.Path = "NewMessage";
            activitybind27.Name = "CreateNewUkcinvMessageAndLog";
            activitybind27.Path = "NewMessage.SenderAddress";
            this.LookupBadgeFromPima.CodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.DepCustomsOffice;
            this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            activitybind28.Name = "CreateNewUkcinvMessageAndLog";
            activitybind28.Path = "NewMessageLog";
            activitybind29.Name = "CreateNewUkcinvMessageAndLog";
            activitybind29.Path = "NewMessage";
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            // 
            // SetApplicationReferenceForGateway
            // 
            activitybind30.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind30.Path = "DestinationProcessUri.GatewayName";
            activitybind31.Name = "CreateNewUkcinvMessageAndLog";
            activitybind31.Path = "NewMessage";
            this.SetApplicationReferenceForGateway.Name = "SetApplicationReferenceForGateway";
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            // 
            // PopulateEdiMessageSpecifyingSenderAndRecipient
            // 
            activitybind32.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind32.Path = "DestinationProcessUri.GatewayName";
            activitybind33.Name = "CreateNewUkcinvMessageAndLog";
            activitybind33.Path = "NewMessage";
            activitybind34.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind34.Path = "Entity";
            activitybind40.Name = "GetBadgeFromDepHeader";
            activitybind40.Path = "SenderDepCode";
            this.PopulateEdiMessageSpecifyingSenderAndRecipient.Name = "PopulateEdiMessageSpecifyingSenderAndRecipient";
            this.PopulateEdiMessageSpecifyingSenderAndRecipient.RecipientCode = "CHFEXP";
            this.PopulateEdiMessageSpecifyingSenderAndRecipient.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.ExportationOffice;
            this.PopulateEdiMessageSpecifyingSenderAndRecipient.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.DepCustomsOffice;
            this.PopulateEdiMessageSpecifyingSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            this.PopulateEdiMessageSpecifyingSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            this.PopulateEdiMessageSpecifyingSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind40)));
            this.PopulateEdiMessageSpecifyingSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind34)));
            // 
            // GetBadgeFromDepHeader
            // 
            activitybind35.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind35.Path = "Entity";
            this.GetBadgeFromDepHeader.Name = "GetBadgeFromDepHeader";
            this.GetBadgeFromDepHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetBadgeFromDepHeaderActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind35)));
            // 
            // CreateNewUkcinvMessageAndLog
            // 
            activitybind36.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind36.Path = "DestinationProcessUri";
            activitybind37.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind37.Path = "Entity.Id";
            activitybind38.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind38.Path = "Entity";
            activitybind39.Name = "SendArrivalUkcinvMessageWorkflow";
            activitybind39.Path = "UserId";
            this.CreateNewUkcinvMessageAndLog.Name = "CreateNewUkcinvMessageAndLog";
            this.CreateNewUkcinvMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind36)));
            this.CreateNewUkcinvMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind38)));
            this.CreateNewUkcinvMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind37)));
            this.CreateNewUkcinvMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind39)));
            
            // 
            // SendArrivalUkcinvMessageWorkflow
            // 
            this.Activities.Add(this.CreateNewUkcinvMessageAndLog);
            this.Activities.Add(this.GetBadgeFromDepHeader);
            this.Activities.Add(this.PopulateEdiMessageSpecifyingSenderAndRecipient);
            this.Activities.Add(this.SetApplicationReferenceForGateway);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add(this.LookupBadgeFromPima);
            this.Activities.Add(this.SendMessageToGateway);
            this.Activities.Add(this.CheckForCustomsStatusOnDepHeader);
            this.Activities.Add(this.IsCustomsStatusSet);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendArrivalUkcinvMessageWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }
    }
}

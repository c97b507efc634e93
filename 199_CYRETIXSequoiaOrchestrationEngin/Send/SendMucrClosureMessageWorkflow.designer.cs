namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    public sealed class SendMucrClosureMessageWorkflow : BaseBusinessObjectWorkflow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SendMucrClosureMessageWorkflow"/> class.
        /// </summary>
        public SendMucrClosureMessageWorkflow()
        {
            InitializeComponent();
        }

        #region Designer generated code

        /// <summary>
        /// Avoid the compiler warning, but don't spend any
        /// more time relating it
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Usage", 
            "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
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
            System.Workflow.ComponentModel.ActivityBind activitybind30 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind31 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind34 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdateMessageLogWithWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity();
            this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.cancellationHandlerActivity1 = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.SendMessageToGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity();
            this.LookupBadgeFromPima = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.SetApplicationReferenceForGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity();
            this.PopulateEdiClosureMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity();
            this.CreateNewMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            this.CreateClosureProcessUri = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv.SetProcessUriForAssociationMessagesActivity();
            this.GetBadgeDetailsFromJobHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetBadgeForMucrClosureActivity();
            // 
            // activitybind5
            // 
            activitybind5.Name = "CreateNewMessageAndLog";
            activitybind5.Path = "NewMessageLog";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference1.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference1;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // activitybind10
            // 
            activitybind10.Name = "FaultHandler";
            activitybind10.Path = "Fault";
            // 
            // activitybind11
            // 
            activitybind11.Name = "FaultHandler";
            activitybind11.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // activitybind12
            // 
            activitybind12.Name = "FaultHandler";
            activitybind12.Path = "Fault";
            // 
            // PublishNotification
            // 
            this.PublishNotification.EventName = "depDepartureWorkflowFailed";
            this.PublishNotification.Name = "PublishNotification";
            this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // activitybind13
            // 
            activitybind13.Name = "FaultHandler";
            activitybind13.Path = "Fault";
            // 
            // EnterpriseLibraryLogException
            // 
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "SendMucrClosureMessageWorkflow Cancelled";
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
            // activitybind14
            // 
            activitybind14.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind14.Path = "MessageToSend";
            // 
            // activitybind15
            // 
            activitybind15.Name = "CreateClosureProcessUri";
            activitybind15.Path = "ClosureUri.GatewayName";
            // 
            // activitybind16
            // 
            activitybind16.Name = "CreateNewMessageAndLog";
            activitybind16.Path = "NewMessageLog";
            // 
            // activitybind17
            // 
            activitybind17.Name = "CreateNewMessageAndLog";
            activitybind17.Path = "NewMessage";
            // 
            // SendMessageToGateway
            // 
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            activitybind18.Name = "LookupBadgeFromPima";
            activitybind18.Path = "Badge";
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.SenderBadgeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            // 
            // LookupBadgeFromPima
            // 
            this.LookupBadgeFromPima.CodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.AdPimsName;
            // 
            // activitybind19
            // 
            activitybind19.Name = "CreateClosureProcessUri";
            activitybind19.Path = "ClosureUri.GatewayName";
            // 
            // activitybind20
            // 
            activitybind20.Name = "PopulateEdiClosureMessage";
            activitybind20.Path = "NewMessage";
            this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            // 
            // activitybind21
            // 
            activitybind21.Name = "PopulateEdiClosureMessage";
            activitybind21.Path = "NewMessage.SenderAddress";
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            // 
            // activitybind22
            // 
            activitybind22.Name = "CreateNewMessageAndLog";
            activitybind22.Path = "NewMessageLog";
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind23.Name = "CreateNewMessageAndLog";
            activitybind23.Path = "NewMessage";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            // 
            // activitybind24
            // 
            activitybind24.Name = "CreateClosureProcessUri";
            activitybind24.Path = "ClosureUri.GatewayName";
            // 
            // SetApplicationReferenceForGateway
            // 
            this.SetApplicationReferenceForGateway.Name = "SetApplicationReferenceForGateway";
            activitybind25.Name = "CreateNewMessageAndLog";
            activitybind25.Path = "NewMessage";
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            // 
            // activitybind26
            // 
            activitybind26.Name = "CreateClosureProcessUri";
            activitybind26.Path = "ClosureUri.GatewayName";
            // 
            // activitybind27
            // 
            activitybind27.Name = "SendMucrClosureMessageWorkflow";
            activitybind27.Path = "Entity";
            // 
            // activitybind28
            // 
            activitybind28.Name = "CreateNewMessageAndLog";
            activitybind28.Path = "NewMessage";
            // 
            // PopulateEdiClosureMessage
            // 
            this.PopulateEdiClosureMessage.Name = "PopulateEdiClosureMessage";
            this.PopulateEdiClosureMessage.RecipientCode = "CHFEXP";
            this.PopulateEdiClosureMessage.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.VehicleMovementSender;
            this.PopulateEdiClosureMessage.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.AdPimsName;
            activitybind34.Name = "GetBadgeDetailsFromJobHeader";
            activitybind34.Path = "BadgeCode";
            this.PopulateEdiClosureMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            this.PopulateEdiClosureMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            this.PopulateEdiClosureMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind34)));
            this.PopulateEdiClosureMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            // 
            // activitybind29
            // 
            activitybind29.Name = "CreateClosureProcessUri";
            activitybind29.Path = "ClosureUri";
            // 
            // activitybind30
            // 
            activitybind30.Name = "SendMucrClosureMessageWorkflow";
            activitybind30.Path = "Entity.Id";
            // 
            // activitybind31
            // 
            activitybind31.Name = "SendMucrClosureMessageWorkflow";
            activitybind31.Path = "Entity";
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            // 
            // activitybind32
            // 
            activitybind32.Name = "SendMucrClosureMessageWorkflow";
            activitybind32.Path = "UserId";
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            // 
            // CreateClosureProcessUri
            // 
            this.CreateClosureProcessUri.Name = "CreateClosureProcessUri";
            System.Workflow.ComponentModel.ActivityBind activitybind33 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind33.Name = "GetBadgeDetailsFromJobHeader";
            activitybind33.Path = "GatewayName";
            this.CreateClosureProcessUri.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv.SetProcessUriForAssociationMessagesActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            // 
            // GetBadgeDetailsFromJobHeader
            // 
            this.GetBadgeDetailsFromJobHeader.Name = "GetBadgeDetailsFromJobHeader";
            // 
            // SendMucrClosureMessageWorkflow
            // 
            this.Activities.Add(this.GetBadgeDetailsFromJobHeader);
            this.Activities.Add(this.CreateClosureProcessUri);
            this.Activities.Add(this.CreateNewMessageAndLog);
            this.Activities.Add(this.PopulateEdiClosureMessage);
            this.Activities.Add(this.SetApplicationReferenceForGateway);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add(this.LookupBadgeFromPima);
            this.Activities.Add(this.SendMessageToGateway);
            this.Activities.Add(this.FaultHandlers);
            this.Activities.Add(this.cancellationHandlerActivity1);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendMucrClosureMessageWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }

        #endregion

        /// <summary>
        /// The send gateway message workflow activity
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity SendMessageToGateway;

        /// <summary>
        /// The lookup badge from pima activity
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity LookupBadgeFromPima;

        /// <summary>
        /// The update outgoing message log with message detail
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;

        /// <summary>
        /// The set application reference for gateway activity
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity SetApplicationReferenceForGateway;

        /// <summary>
        /// The populate edi closure message activity
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity PopulateEdiClosureMessage;

        /// <summary>
        /// The create new message and log activity
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity CreateNewMessageAndLog;

        /// <summary>
        /// The create closure process uri activity
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv.SetProcessUriForAssociationMessagesActivity CreateClosureProcessUri;

        /// <summary>
        /// The publish notification activity
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNotification;

        /// <summary>
        /// Sets the status of messagelog based on error.
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;

        /// <summary>
        /// The enterprise library log exception
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;

        /// <summary>
        /// The fault handler
        /// </summary>
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;

        /// <summary>
        /// The workflow cancellation handler
        /// </summary>
        private System.Workflow.ComponentModel.CancellationHandlerActivity cancellationHandlerActivity1;

        /// <summary>
        /// The logic for handling faults
        /// </summary>
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;

        /// <summary>
        /// Writes out to the log that a workflow was cancelled
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;

        /// <summary>
        /// The log message exists branch
        /// </summary>
        private System.Workflow.Activities.IfElseBranchActivity MessageLogExists;

        /// <summary>
        /// The get badge details from job header
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetBadgeForMucrClosureActivity GetBadgeDetailsFromJobHeader;

        /// <summary>
        /// Throws after logging message
        /// </summary>
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;

        /// <summary>
        /// The if else that determines if &amp; how fault message log is populated
        /// </summary>
        private System.Workflow.Activities.IfElseActivity DoesMessageLogExist;
    }
}

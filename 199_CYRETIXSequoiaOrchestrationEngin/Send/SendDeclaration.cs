namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Serialization;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.DirectDataAccess;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

    /// <summary>
    /// The send declaration workflow
    /// </summary>
    public sealed class SendDeclarationWorkflow : BaseBusinessObjectWorkflow
    {
        private SetStatusOnAgentInventoryFromDeclarationActivity SetStatusOnAgentInventoryFromDeclaration;
        private UnlinkDeletedDeclarationFromJobActivity RemoveDeclarationFromJobIfRequired;
        private UpdateJobLinkedEntitiesModifiedOnActivity UpdateAssociatedJobLinkedEntitiesModifiedOn;
        private IfElseBranchActivity DeclarationIsAssociatedWithJob;
        private IfElseActivity UpdateAssociatedJobWithDeclarationSent;
        private CreateNewMessageAndLogActivity CreateNewMessageAndLog;
        private LockOrUnlockDeclarationActivity LockDeclaration;
        private PopulateEdiMessageFromBusinessObjectSummaryActivity PopulateCusdecMessageFromDeclaration;
        private SetApplicationReferenceForGatewayActivity SetGatewaySpecificApplicationReference;
        private LookupBadgeFromPimaActivity LookupBadgeFromPima;
        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private SendMessageToGatewayActivity SendMessageToGateway;
        private UpdateDeclarationStatusActivity SetStatusToCancellationRequested;
        private IfElseBranchActivity MessageIsCancellation;
        private IfElseActivity IsMessageCancellation;
        private UpdateDeclarationStatusActivity UpdateDeclarationStatusSubmitted;
        private CancellationHandlerActivity CancellationHandler;
        private PublishNotificationActivity PublishExceptionNotification;
        private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private EnterpriseLibraryLogExceptionActivity LogException;
        private FaultHandlerActivity FaultHandler;
        private FaultHandlersActivity FaultHandlers;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private IfElseBranchActivity MessageLogExists;
        private IfElseActivity DoesMessageLogExist;
        private IfElseBranchActivity MessageIsNotCancellation;
        private ThrowActivity ThrowAfterLogging;
        private PublishEntityIdentiferActivity PublishJobLinksUpdate;
        private SetDeclarationStatusActivity SetDeclarationStatusSubmitted;

        /// <summary>
        /// Gets the customs status code.
        /// </summary>
        /// <value>The customs status code.</value>
        public string CustomsStatusCode { get; private set; }

        /// <summary>
        /// Gets the agent inventory summary.
        /// </summary>
        public BusinessObjectSummary AgentInventorySummary { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is job associated.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is job associated; otherwise, <c>false</c>.
        /// </value>
        public bool IsJobAssociated { get; private set; }

        /// <summary>
        /// Gets the job header summary.
        /// </summary>
        /// <value>The job header summary.</value>
        public BusinessObjectSummary JobHeaderSummary { get; private set; }

        /// <summary>
        /// Gets the initiating user.
        /// </summary>
        /// <value>The initiating user.</value>
        public string InitiatingUser { get; private set; }

        /// <summary>
        /// Gets the consignment reference.
        /// </summary>
        /// <value>The consignment reference.</value>
        public string ConsignmentReference { get; private set; }

        /// <summary>
        /// Gets the job reference.
        /// </summary>
        /// <value>The job reference.</value>
        public string JobReference { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SendDeclarationWorkflow"/> class.
        /// </summary>
        public SendDeclarationWorkflow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Check is declaration is already associated to a job
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Workflow.Activities.ConditionalEventArgs"/> instance containing the event data.</param>
        private void CheckIsDeclarationAssociatedToJob(object sender, ConditionalEventArgs e)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var declaration = this.Entity.GetBusinessObject(persistenceManager) as Declaration;
            Guard.Check.ValidBusinessObject<Declaration>(declaration);

            if (!declaration.JobHeader.IsBusinessObjectNull())
            {
                this.IsJobAssociated = true;
                this.JobHeaderSummary = BusinessObjectSummary.Create(declaration.JobHeader.JobHeaderID, typeof(JobHeader));
            }

            e.Result = this.IsJobAssociated;
        }

        #region Designer generated code

        /// <summary>
        /// Initializes the component.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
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
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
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
            System.Workflow.ComponentModel.ActivityBind activitybind33 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind34 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind35 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind37 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind38 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind39 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind40 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdateMessageLogWithWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity();
            this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishExceptionNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.UpdateDeclarationStatusSubmitted = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity();
            this.SetStatusToCancellationRequested = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity();
            this.PublishJobLinksUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity();
            this.RemoveDeclarationFromJobIfRequired = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UnlinkDeletedDeclarationFromJobActivity();
            this.UpdateAssociatedJobLinkedEntitiesModifiedOn = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.MessageIsNotCancellation = new System.Workflow.Activities.IfElseBranchActivity();
            this.MessageIsCancellation = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationIsAssociatedWithJob = new System.Workflow.Activities.IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.IsMessageCancellation = new System.Workflow.Activities.IfElseActivity();
            this.SendMessageToGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity();
            this.LookupBadgeFromPima = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.SetGatewaySpecificApplicationReference = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity();
            this.PopulateCusdecMessageFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity();
            this.LockDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockOrUnlockDeclarationActivity();
            this.CreateNewMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            this.UpdateAssociatedJobWithDeclarationSent = new System.Workflow.Activities.IfElseActivity();
            this.SetStatusOnAgentInventoryFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetStatusOnAgentInventoryFromDeclarationActivity();
            this.SetDeclarationStatusSubmitted = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetDeclarationStatusActivity();
            // 
            // activitybind1
            // 
            activitybind1.Name = "CreateNewMessageAndLog";
            activitybind1.Path = "NewMessageLog";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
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
            // activitybind9
            // 
            activitybind9.Name = "FaultHandler";
            activitybind9.Path = "Fault";
            // 
            // activitybind10
            // 
            activitybind10.Name = "FaultHandler";
            activitybind10.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // activitybind11
            // 
            activitybind11.Name = "SendDeclarationWorkflow";
            activitybind11.Path = "RequestingClient";
            // 
            // activitybind12
            // 
            activitybind12.Name = "FaultHandler";
            activitybind12.Path = "Fault.Message";
            // 
            // PublishExceptionNotification
            // 
            this.PublishExceptionNotification.EventName = "declarationFailed";
            this.PublishExceptionNotification.Name = "PublishExceptionNotification";
            this.PublishExceptionNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.PublishExceptionNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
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
            // LogException
            // 
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // activitybind14
            // 
            activitybind14.Name = "SendDeclarationWorkflow";
            activitybind14.Path = "Entity";
            // 
            // UpdateDeclarationStatusSubmitted
            // 
            this.UpdateDeclarationStatusSubmitted.DeclarationStatus = CYRETIX.Sequoia.DirectDataAccess.DeclarationStatusEnum.Submitted;
            this.UpdateDeclarationStatusSubmitted.Name = "UpdateDeclarationStatusSubmitted";
            this.UpdateDeclarationStatusSubmitted.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity.DeclarationProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            this.UpdateDeclarationStatusSubmitted.TerminateWorkflow = false;
            // 
            // activitybind15
            // 
            activitybind15.Name = "SendDeclarationWorkflow";
            activitybind15.Path = "Entity";
            // 
            // SetStatusToCancellationRequested
            // 
            this.SetStatusToCancellationRequested.DeclarationStatus = CYRETIX.Sequoia.DirectDataAccess.DeclarationStatusEnum.CancellationRequested;
            this.SetStatusToCancellationRequested.Name = "SetStatusToCancellationRequested";
            this.SetStatusToCancellationRequested.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity.DeclarationProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            this.SetStatusToCancellationRequested.TerminateWorkflow = false;
            // 
            // activitybind16
            // 
            activitybind16.Name = "SendDeclarationWorkflow";
            activitybind16.Path = "JobHeaderSummary";
            // 
            // PublishJobLinksUpdate
            // 
            this.PublishJobLinksUpdate.EventName = "jobLinksUpdate";
            this.PublishJobLinksUpdate.Name = "PublishJobLinksUpdate";
            this.PublishJobLinksUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            // 
            // activitybind17
            // 
            activitybind17.Name = "SendDeclarationWorkflow";
            activitybind17.Path = "Entity";
            // 
            // RemoveDeclarationFromJobIfRequired
            // 
            this.RemoveDeclarationFromJobIfRequired.Name = "RemoveDeclarationFromJobIfRequired";
            this.RemoveDeclarationFromJobIfRequired.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UnlinkDeletedDeclarationFromJobActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            // 
            // activitybind18
            // 
            activitybind18.Name = "SendDeclarationWorkflow";
            activitybind18.Path = "JobHeaderSummary";
            // 
            // UpdateAssociatedJobLinkedEntitiesModifiedOn
            // 
            this.UpdateAssociatedJobLinkedEntitiesModifiedOn.Name = "UpdateAssociatedJobLinkedEntitiesModifiedOn";
            this.UpdateAssociatedJobLinkedEntitiesModifiedOn.PreventJobUpdateModifiedOn = false;
            this.UpdateAssociatedJobLinkedEntitiesModifiedOn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity.JobHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.PublishExceptionNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "SendDeclarationWorkflow cancelled";
            // 
            // MessageIsNotCancellation
            // 
            this.MessageIsNotCancellation.Activities.Add(this.UpdateDeclarationStatusSubmitted);
            this.MessageIsNotCancellation.Name = "MessageIsNotCancellation";
            // 
            // MessageIsCancellation
            // 
            this.MessageIsCancellation.Activities.Add(this.SetStatusToCancellationRequested);
            ruleconditionreference2.ConditionName = "IsMessageXtc";
            this.MessageIsCancellation.Condition = ruleconditionreference2;
            this.MessageIsCancellation.Name = "MessageIsCancellation";
            // 
            // DeclarationIsAssociatedWithJob
            // 
            this.DeclarationIsAssociatedWithJob.Activities.Add(this.UpdateAssociatedJobLinkedEntitiesModifiedOn);
            this.DeclarationIsAssociatedWithJob.Activities.Add(this.RemoveDeclarationFromJobIfRequired);
            this.DeclarationIsAssociatedWithJob.Activities.Add(this.PublishJobLinksUpdate);
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckIsDeclarationAssociatedToJob);
            this.DeclarationIsAssociatedWithJob.Condition = codecondition1;
            this.DeclarationIsAssociatedWithJob.Name = "DeclarationIsAssociatedWithJob";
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
            // IsMessageCancellation
            // 
            this.IsMessageCancellation.Activities.Add(this.MessageIsCancellation);
            this.IsMessageCancellation.Activities.Add(this.MessageIsNotCancellation);
            this.IsMessageCancellation.Name = "IsMessageCancellation";
            // 
            // activitybind19
            // 
            activitybind19.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind19.Path = "MessageToSend";
            // 
            // activitybind20
            // 
            activitybind20.Name = "SendDeclarationWorkflow";
            activitybind20.Path = "DestinationProcessUri.GatewayName";
            // 
            // activitybind21
            // 
            activitybind21.Name = "CreateNewMessageAndLog";
            activitybind21.Path = "NewMessageLog";
            // 
            // activitybind22
            // 
            activitybind22.Name = "CreateNewMessageAndLog";
            activitybind22.Path = "NewMessage";
            // 
            // activitybind23
            // 
            activitybind23.Name = "LookupBadgeFromPima";
            activitybind23.Path = "Badge";
            // 
            // SendMessageToGateway
            // 
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.SenderBadgeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            // 
            // LookupBadgeFromPima
            // 
            this.LookupBadgeFromPima.CodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Pima;
            // 
            // activitybind24
            // 
            activitybind24.Name = "SendDeclarationWorkflow";
            activitybind24.Path = "DestinationProcessUri.GatewayName";
            // 
            // activitybind25
            // 
            activitybind25.Name = "CreateNewMessageAndLog";
            activitybind25.Path = "NewMessage";
            // 
            // LookupBadgeFromPima
            // 
            this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            // 
            // activitybind26
            // 
            activitybind26.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind26.Path = "SourceMessage.SenderAddress";
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            // 
            // activitybind27
            // 
            activitybind27.Name = "CreateNewMessageAndLog";
            activitybind27.Path = "NewMessageLog";
            // 
            // activitybind28
            // 
            activitybind28.Name = "CreateNewMessageAndLog";
            activitybind28.Path = "NewMessage";
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            // 
            // activitybind29
            // 
            activitybind29.Name = "SendDeclarationWorkflow";
            activitybind29.Path = "DestinationProcessUri.GatewayName";
            // 
            // activitybind30
            // 
            activitybind30.Name = "CreateNewMessageAndLog";
            activitybind30.Path = "NewMessage";
            // 
            // SetGatewaySpecificApplicationReference
            // 
            this.SetGatewaySpecificApplicationReference.Name = "SetGatewaySpecificApplicationReference";
            this.SetGatewaySpecificApplicationReference.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            this.SetGatewaySpecificApplicationReference.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            // 
            // activitybind31
            // 
            activitybind31.Name = "SendDeclarationWorkflow";
            activitybind31.Path = "DestinationProcessUri.GatewayName";
            // 
            // activitybind32
            // 
            activitybind32.Name = "SendDeclarationWorkflow";
            activitybind32.Path = "Entity";
            // 
            // PopulateCusdecMessageFromDeclaration
            // 
            this.PopulateCusdecMessageFromDeclaration.Name = "PopulateCusdecMessageFromDeclaration";
            // 
            // activitybind33
            // 
            activitybind33.Name = "CreateNewMessageAndLog";
            activitybind33.Path = "NewMessage";
            this.PopulateCusdecMessageFromDeclaration.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Ncts5;
            this.PopulateCusdecMessageFromDeclaration.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Pima;
            this.PopulateCusdecMessageFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            this.PopulateCusdecMessageFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            this.PopulateCusdecMessageFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            // 
            // activitybind34
            // 
            activitybind34.Name = "SendDeclarationWorkflow";
            activitybind34.Path = "Entity.Id";
            // 
            // LockDeclaration
            // 
            this.LockDeclaration.LockOrUnlock = CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockDeclarationEnum.Locked;
            this.LockDeclaration.Name = "LockDeclaration";
            this.LockDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockOrUnlockDeclarationActivity.DeclarationIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind34)));
            // 
            // activitybind35
            // 
            activitybind35.Name = "SendDeclarationWorkflow";
            activitybind35.Path = "DestinationProcessUri";
            // 
            // activitybind36
            // 
            activitybind36.Name = "SendDeclarationWorkflow";
            activitybind36.Path = "Entity.Id";
            // 
            // activitybind37
            // 
            activitybind37.Name = "SendDeclarationWorkflow";
            activitybind37.Path = "Entity";
            // 
            // CreateNewMessageAndLog
            // 
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            // 
            // activitybind38
            // 
            activitybind38.Name = "SendDeclarationWorkflow";
            activitybind38.Path = "UserId";
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind35)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind36)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind38)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind37)));
            // 
            // UpdateAssociatedJobWithDeclarationSent
            // 
            this.UpdateAssociatedJobWithDeclarationSent.Activities.Add(this.DeclarationIsAssociatedWithJob);
            this.UpdateAssociatedJobWithDeclarationSent.Name = "UpdateAssociatedJobWithDeclarationSent";
            // 
            // activitybind39
            // 
            activitybind39.Name = "SendDeclarationWorkflow";
            activitybind39.Path = "Entity";
            // 
            // SetStatusOnAgentInventoryFromDeclaration
            // 
            this.SetStatusOnAgentInventoryFromDeclaration.InventoryStatus = CYRETIX.Sequoia.DirectDataAccess.InventoryStatusEnum.Processed;
            this.SetStatusOnAgentInventoryFromDeclaration.Name = "SetStatusOnAgentInventoryFromDeclaration";
            this.SetStatusOnAgentInventoryFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetStatusOnAgentInventoryFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind39)));
            // 
            // SetDeclarationStatusSubmitted
            // 
            this.SetDeclarationStatusSubmitted.DeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.DeclarationStatusEnum.Submitted;
            // 
            // activitybind40
            // 
            activitybind40.Name = "SendDeclarationWorkflow";
            activitybind40.Path = "Entity";
            this.SetDeclarationStatusSubmitted.Name = "SetDeclarationStatusSubmitted";
            this.SetDeclarationStatusSubmitted.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetDeclarationStatusActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind40)));
            // 
            // SendDeclarationWorkflow
            // 
            this.Activities.Add(this.SetDeclarationStatusSubmitted);
            this.Activities.Add(this.SetStatusOnAgentInventoryFromDeclaration);
            this.Activities.Add(this.UpdateAssociatedJobWithDeclarationSent);
            this.Activities.Add(this.CreateNewMessageAndLog);
            this.Activities.Add(this.LockDeclaration);
            this.Activities.Add(this.PopulateCusdecMessageFromDeclaration);
            this.Activities.Add(this.SetGatewaySpecificApplicationReference);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add(this.LookupBadgeFromPima);
            this.Activities.Add(this.SendMessageToGateway);
            this.Activities.Add(this.IsMessageCancellation);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendDeclarationWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }

        #endregion
    }
}

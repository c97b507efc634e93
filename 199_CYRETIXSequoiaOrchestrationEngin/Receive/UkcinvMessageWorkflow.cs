/*
 * Routes a received UKCINV message by subtype through a workflow activity tree built in
 * InitializeComponent. The workflow first turns the message log into a summary, then picks one of
 * five branches, tested in order: ERS, EMR, EAL, DEC, and otherwise a log entry for an unexpected
 * subtype. The ERS branch finds related DEP headers, and a while loop driven by ProcessDepHeader
 * starts a child workflow for each one. The EAL branch looks up the originating object and checks
 * customs response code 102. Any exception is logged, recorded on the message log if one exists,
 * published, and then rethrown.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    using System;
    using System.ComponentModel.Design;
    using System.Linq;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.CodeDom;

	using CYRETIX.Sequoia.Common.EnterpriseLibrary;
	using CYRETIX.Sequoia.DirectDataAccess;
	using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;    
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process;
    
    public sealed class UkcinvMessageWorkflow : BaseEdiMessageWorkflow 
	{
        /// <summary>
        /// Position of the next entry in FindDepHeadersRelatedToDucr.DepHeaders. It starts at 0 and
        /// only ProcessNextRecord advances it, so the list is walked once per workflow instance.
        /// </summary>
        private int m_DepHeaderIndex;        

        private IfElseBranchActivity SubTypeIsEmr;
        private IfElseBranchActivity SubTypeIsErs;
        private IfElseActivity CheckSubType;
        private IfElseBranchActivity SubTypeIsEal;
        private IfElseBranchActivity UnknownMessageSubType;
        private FindDepHeaderFromUkcinvErsActivity FindDepHeadersRelatedToDucr;
        private WhileActivity WhileDepHeadersRequireUpdating;
        private CancellationHandlerActivity CancellationHandler;
        private FaultHandlersActivity FaultHandlers;
        private FaultHandlerActivity FaultHandler;
        private PublishGlobalNotificationActivity NotifyWorkflowFailure;
        private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private EnterpriseLibraryLogExceptionActivity LogException;
        private InvokeWorkflowActivity InvokeUpdateDepHeaderFromUkcinvErsWorkflow;
        private EnterpriseLibraryLogTextActivity LogUnexpectedMessageSubTypeReceived;
        private SetEmrResponseStatusesActivity SetResponseFromEmr;
        private GetDepHeaderFromMasterUcrActivity GetDepHeaderFromMasterUcr;
        private PublishGlobalNotificationActivity PublishDepStatusUpdateNotification;
        private TranslateEdiMessageAndPopulateRecordActivity TranslateMessageAndPopulateDepHeader;
        private GetOriginatingBusinessObjectFromMessageActivity LookupOriginatingBusinessObject;
        private IfElseBranchActivity OriginalBusinessObjectFound;
        private IfElseActivity CheckBusinessObjectFound;
        private IfElseBranchActivity AnotherObjectType;
        private IfElseBranchActivity DepHeaderType;
        private IfElseActivity CheckObjectType;
        private SetCustomsStatusOnDepRecordActivity SetCustomsStatusOnDepRecord;
        private SetDepStateActivity SetStateToNoDeclarationMade;
        private IfElseBranchActivity CustomsResponseCodeIsNot102;
        private IfElseBranchActivity CustomsResponseCodeIs102;
        private IfElseActivity DoesCustomsResponseCodeEqual102;
        private GetJobHeaderFromDepHeaderActivity GetJobAssociatedWithDepHeader;
        private GetDeclarationFromDepHeaderActivity GetDeclarationFromDepHeader;
        private UpdateDeclarationStatusFromIcsCodeActivity UpdateDeclarationStatusFromIcsCode;
        private GetIcsCodeFromOfflineEntryAcceptanceResponseActivity GetIcsCodeFromOfflineEntryAcceptanceResponse;
        private IfElseBranchActivity IfDeclarationOfflineEntry;
        private IfElseActivity UpdateDeclarationStatusIfOle;
        private PublishGlobalNotificationActivity PublishArrivalProcessCompleted;
        private UpdateJobHeaderFinalisedStatusActivity UpdateJobHeaderFinalisedStatus;
        private UpdateDepJobTaskStatusActivity UpdateDepJobTaskStatus;
        private UpdateDepHeaderFromResponseActivity UpdateDepHeaderFromResponse;
        private IfElseBranchActivity SubTypeDec;
        private InvokeWorkflowActivity InvokeReceiveUkcinvDecWorkflow;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private IfElseBranchActivity MessageLogExists;
        private IfElseActivity DoesMessageLogExist;
        private ThrowActivity ThrowAfterLogging;
        private CreateDepArrivalNotificationEventActivity CreateDepArrivalNotificationEvent;
        private PublishGlobalNotificationActivity PublishDepArrivalNotification;
        private IfElseBranchActivity JobIsAssociated;
        private IfElseActivity CheckJobAssociatedToDepHeader;
        private UpdateDepStateActivity UpdateDepState;
        private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
                
        /// <summary>
        /// Passed to the child ERS workflow as its "Entity" parameter. ProcessNextRecord sets it
        /// before each loop pass.
        /// </summary>
        public BusinessObjectSummary CurrentDepHeader { get; private set; }
        
        /// <summary>
        /// Typed view of MessageToProcess for the EMR branch. It is null for other subtypes because
        /// `as` yields null on a type mismatch.
        /// </summary>
        public UkcinvEmrMessage EmrMessage
        {
            get { return MessageToProcess as UkcinvEmrMessage; }
        }

        public UkcinvMessageWorkflow()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Condition of WhileDepHeadersRequireUpdating, checked before every pass. True runs the
        /// child workflow invoke once more.
        /// </summary>
        private void ProcessDepHeader(object sender, System.Workflow.Activities.ConditionalEventArgs e)
        {
            e.Result = ProcessNextRecord();
        }

        private bool ProcessNextRecord()
        {
            // The loop stops when the index equals Count. With two headers, the calls return true
            // (index 0 to 1), true (1 to 2), then false. With an empty list the first call returns
            // false and the child workflow never starts.
            if (m_DepHeaderIndex == FindDepHeadersRelatedToDucr.DepHeaders.Count)
                return false;

            // The header is taken before the index advances, so the bound child invoke reads this
            // entry rather than the next one.
            CurrentDepHeader = FindDepHeadersRelatedToDucr.DepHeaders[m_DepHeaderIndex];
            m_DepHeaderIndex++;

            return true;
        }

        /// <summary>
        /// Condition of the first branch of DoesCustomsResponseCodeEqual102. Any code other than
        /// "102" falls through to the Not102 branch, which has no condition. Only the EAL branch
        /// reaches this, so the cast is expected to succeed.
        /// </summary>
        private void CheckCustomsResponseCode(object sender, System.Workflow.Activities.ConditionalEventArgs e)
        {
            var message = MessageToProcess as UkcinvEalMessage;
            // Ordinal string comparison, so only the exact text "102" matches.
            e.Result = message.GeiCustomsResponseCode.CustomsResponseCode == "102";
        }

        /// <summary>
        /// Builds the tree. Children run in the order they are added. Each IfElse runs the first
        /// branch whose condition is true, and a branch with no condition acts as the else. Each
        /// ActivityBind resolves a named activity's property at run time, so an activity that
        /// produces a bound value must run before any activity that consumes it. For example,
        /// LookupOriginatingBusinessObject must run before the DEP updates, and
        /// ConvertMessageLogToBusinessObjectSummary feeds the fault handler's message-log update.
        /// The fault handler catches any Exception and ends by rethrowing it, so the workflow still
        /// faults after notifying.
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
            ActivityBind activitybind12 = new ActivityBind();
            ActivityBind activitybind13 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
            CodeCondition codecondition1 = new CodeCondition();
            ActivityBind activitybind14 = new ActivityBind();
            ActivityBind activitybind15 = new ActivityBind();
            ActivityBind activitybind16 = new ActivityBind();
            ActivityBind activitybind17 = new ActivityBind();
            ActivityBind activitybind18 = new ActivityBind();
            RuleConditionReference ruleconditionreference3 = new RuleConditionReference();
            ActivityBind activitybind19 = new ActivityBind();
            RuleConditionReference ruleconditionreference4 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference5 = new RuleConditionReference();
            ActivityBind activitybind20 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding1 = new WorkflowParameterBinding();
            ActivityBind activitybind21 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding2 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding3 = new WorkflowParameterBinding();
            ActivityBind activitybind22 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding4 = new WorkflowParameterBinding();
            ActivityBind activitybind23 = new ActivityBind();
            ActivityBind activitybind24 = new ActivityBind();
            ActivityBind activitybind25 = new ActivityBind();
            ActivityBind activitybind26 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding5 = new WorkflowParameterBinding();
            ActivityBind activitybind27 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding6 = new WorkflowParameterBinding();
            ActivityBind activitybind28 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding7 = new WorkflowParameterBinding();
            ActivityBind activitybind29 = new ActivityBind();
            ActivityBind activitybind30 = new ActivityBind();
            ActivityBind activitybind31 = new ActivityBind();
            ActivityBind activitybind32 = new ActivityBind();
            ActivityBind activitybind33 = new ActivityBind();
            ActivityBind activitybind34 = new ActivityBind();
            ActivityBind activitybind35 = new ActivityBind();
            ActivityBind activitybind36 = new ActivityBind();
            ActivityBind activitybind37 = new ActivityBind();
            CodeCondition codecondition2 = new CodeCondition();
            ActivityBind activitybind38 = new ActivityBind();
            ActivityBind activitybind39 = new ActivityBind();
            RuleConditionReference ruleconditionreference6 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference7 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference8 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference9 = new RuleConditionReference();
            ActivityBind activitybind40 = new ActivityBind();
            this.UpdateDeclarationStatusFromIcsCode = new UpdateDeclarationStatusFromIcsCodeActivity();
            this.GetIcsCodeFromOfflineEntryAcceptanceResponse = new GetIcsCodeFromOfflineEntryAcceptanceResponseActivity();
            this.UpdateJobHeaderFinalisedStatus = new UpdateJobHeaderFinalisedStatusActivity();
            this.UpdateDepJobTaskStatus = new UpdateDepJobTaskStatusActivity();
            this.GetDeclarationFromDepHeader = new GetDeclarationFromDepHeaderActivity();
            this.UpdateDepState = new UpdateDepStateActivity();
            this.UpdateDepHeaderFromResponse = new UpdateDepHeaderFromResponseActivity();
            this.SetStateToNoDeclarationMade = new SetDepStateActivity();
            this.SetCustomsStatusOnDepRecord = new SetCustomsStatusOnDepRecordActivity();
            this.IfDeclarationOfflineEntry = new IfElseBranchActivity();
            this.JobIsAssociated = new IfElseBranchActivity();
            this.CustomsResponseCodeIsNot102 = new IfElseBranchActivity();
            this.CustomsResponseCodeIs102 = new IfElseBranchActivity();
            this.UpdateDeclarationStatusIfOle = new IfElseActivity();
            this.PublishDepArrivalNotification = new PublishGlobalNotificationActivity();
            this.CreateDepArrivalNotificationEvent = new CreateDepArrivalNotificationEventActivity();
            this.PublishArrivalProcessCompleted = new PublishGlobalNotificationActivity();
            this.CheckJobAssociatedToDepHeader = new IfElseActivity();
            this.DoesCustomsResponseCodeEqual102 = new IfElseActivity();
            this.GetJobAssociatedWithDepHeader = new GetJobHeaderFromDepHeaderActivity();
            this.AnotherObjectType = new IfElseBranchActivity();
            this.DepHeaderType = new IfElseBranchActivity();
            this.UpdateMessageLogWithWorkflowFailure = new UpdateMessageLogWithWorkflowFailureActivity();
            this.CheckObjectType = new IfElseActivity();
            this.MessageLogExists = new IfElseBranchActivity();
            this.OriginalBusinessObjectFound = new IfElseBranchActivity();
            this.InvokeUpdateDepHeaderFromUkcinvErsWorkflow = new InvokeWorkflowActivity();
            this.ThrowAfterLogging = new ThrowActivity();
            this.NotifyWorkflowFailure = new PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new IfElseActivity();
            this.LogException = new EnterpriseLibraryLogExceptionActivity();
            this.LogUnexpectedMessageSubTypeReceived = new EnterpriseLibraryLogTextActivity();
            this.InvokeReceiveUkcinvDecWorkflow = new InvokeWorkflowActivity();
            this.CheckBusinessObjectFound = new IfElseActivity();
            this.LookupOriginatingBusinessObject = new GetOriginatingBusinessObjectFromMessageActivity();
            this.PublishDepStatusUpdateNotification = new PublishGlobalNotificationActivity();
            this.SetResponseFromEmr = new SetEmrResponseStatusesActivity();
            this.TranslateMessageAndPopulateDepHeader = new TranslateEdiMessageAndPopulateRecordActivity();
            this.GetDepHeaderFromMasterUcr = new GetDepHeaderFromMasterUcrActivity();
            this.WhileDepHeadersRequireUpdating = new WhileActivity();
            this.FindDepHeadersRelatedToDucr = new FindDepHeaderFromUkcinvErsActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.UnknownMessageSubType = new IfElseBranchActivity();
            this.SubTypeDec = new IfElseBranchActivity();
            this.SubTypeIsEal = new IfElseBranchActivity();
            this.SubTypeIsEmr = new IfElseBranchActivity();
            this.SubTypeIsErs = new IfElseBranchActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.CheckSubType = new IfElseActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // UpdateDeclarationStatusFromIcsCode
            // 
            activitybind1.Name = "GetDeclarationFromDepHeader";
            activitybind1.Path = "DeclarationSummary";
            activitybind2.Name = "GetIcsCodeFromOfflineEntryAcceptanceResponse";
            activitybind2.Path = "IcsCode";
            this.UpdateDeclarationStatusFromIcsCode.Name = "UpdateDeclarationStatusFromIcsCode";
            this.UpdateDeclarationStatusFromIcsCode.PreviousIcsCode = default(IcsCodeEnum);
            this.UpdateDeclarationStatusFromIcsCode.SetBinding(UpdateDeclarationStatusFromIcsCodeActivity.DeclarationSummaryProperty, activitybind1);
            this.UpdateDeclarationStatusFromIcsCode.SetBinding(UpdateDeclarationStatusFromIcsCodeActivity.IcsCodeProperty, activitybind2);
            // 
            // GetIcsCodeFromOfflineEntryAcceptanceResponse
            // 
            activitybind3.Name = "GetDeclarationFromDepHeader";
            activitybind3.Path = "DeclarationSummary";
            this.GetIcsCodeFromOfflineEntryAcceptanceResponse.Name = "GetIcsCodeFromOfflineEntryAcceptanceResponse";
            this.GetIcsCodeFromOfflineEntryAcceptanceResponse.SetBinding(GetIcsCodeFromOfflineEntryAcceptanceResponseActivity.DeclarationSummaryProperty, activitybind3);
            // 
            // UpdateJobHeaderFinalisedStatus
            // 
            activitybind4.Name = "GetJobAssociatedWithDepHeader";
            activitybind4.Path = "JobHeaderRecord";
            this.UpdateJobHeaderFinalisedStatus.Name = "UpdateJobHeaderFinalisedStatus";
            this.UpdateJobHeaderFinalisedStatus.SetBinding(UpdateJobHeaderFinalisedStatusActivity.JobHeaderSummaryProperty, activitybind4);
            // 
            // UpdateDepJobTaskStatus
            // 
            activitybind5.Name = "LookupOriginatingBusinessObject";
            activitybind5.Path = "OriginalBusinessObjectSummary";
            this.UpdateDepJobTaskStatus.Name = "UpdateDepJobTaskStatus";
            this.UpdateDepJobTaskStatus.SetBinding(UpdateDepJobTaskStatusActivity.DepSummaryProperty, activitybind5);
            // 
            // GetDeclarationFromDepHeader
            // 
            activitybind6.Name = "LookupOriginatingBusinessObject";
            activitybind6.Path = "OriginalBusinessObjectSummary";
            this.GetDeclarationFromDepHeader.Name = "GetDeclarationFromDepHeader";
            this.GetDeclarationFromDepHeader.SetBinding(GetDeclarationFromDepHeaderActivity.DepHeaderSummaryProperty, activitybind6);
            // 
            // UpdateDepState
            // 
            activitybind7.Name = "LookupOriginatingBusinessObject";
            activitybind7.Path = "OriginalBusinessObjectSummary";
            activitybind8.Name = "UkcinvMessageWorkflow";
            activitybind8.Path = "SourceGateway";
            this.UpdateDepState.Name = "UpdateDepState";
            this.UpdateDepState.SetBinding(UpdateDepStateActivity.DepHeaderSummaryProperty, activitybind7);
            this.UpdateDepState.SetBinding(UpdateDepStateActivity.GatewayNameProperty, activitybind8);
            // 
            // UpdateDepHeaderFromResponse
            // 
            activitybind9.Name = "LookupOriginatingBusinessObject";
            activitybind9.Path = "OriginalBusinessObjectSummary";
            activitybind10.Name = "UkcinvMessageWorkflow";
            activitybind10.Path = "SourceGateway";
            this.UpdateDepHeaderFromResponse.Name = "UpdateDepHeaderFromResponse";
            activitybind11.Name = "UkcinvMessageWorkflow";
            activitybind11.Path = "MessageToProcess";
            this.UpdateDepHeaderFromResponse.SetBinding(UpdateDepHeaderFromResponseActivity.GatewayNameProperty, activitybind10);
            this.UpdateDepHeaderFromResponse.SetBinding(UpdateDepHeaderFromResponseActivity.DepHeaderSummaryProperty, activitybind9);
            this.UpdateDepHeaderFromResponse.SetBinding(UpdateDepHeaderFromResponseActivity.SourceMessageProperty, activitybind11);
            // 
            // SetStateToNoDeclarationMade
            // 
            activitybind12.Name = "LookupOriginatingBusinessObject";
            activitybind12.Path = "OriginalBusinessObjectSummary";
            this.SetStateToNoDeclarationMade.DepState = DepStateEnum.NoDeclarationMade;
            this.SetStateToNoDeclarationMade.Name = "SetStateToNoDeclarationMade";
            this.SetStateToNoDeclarationMade.SetBinding(SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, activitybind12);
            // 
            // SetCustomsStatusOnDepRecord
            // 
            this.SetCustomsStatusOnDepRecord.CustomsStatus = CustomsStatusEnum.NoDeclarationMade;
            activitybind13.Name = "LookupOriginatingBusinessObject";
            activitybind13.Path = "OriginalBusinessObjectSummary";
            this.SetCustomsStatusOnDepRecord.Name = "SetCustomsStatusOnDepRecord";
            this.SetCustomsStatusOnDepRecord.SetBinding(SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, activitybind13);
            // 
            // IfDeclarationOfflineEntry
            // 
            this.IfDeclarationOfflineEntry.Activities.Add(this.GetIcsCodeFromOfflineEntryAcceptanceResponse);
            this.IfDeclarationOfflineEntry.Activities.Add(this.UpdateDeclarationStatusFromIcsCode);
            ruleconditionreference1.ConditionName = "IsDeclarationOfflineEntry";
            this.IfDeclarationOfflineEntry.Condition = ruleconditionreference1;
            this.IfDeclarationOfflineEntry.Name = "IfDeclarationOfflineEntry";
            // 
            // JobIsAssociated
            // 
            this.JobIsAssociated.Activities.Add(this.UpdateDepJobTaskStatus);
            this.JobIsAssociated.Activities.Add(this.UpdateJobHeaderFinalisedStatus);
            ruleconditionreference2.ConditionName = "IsJobAssociatedToDepHeader";
            this.JobIsAssociated.Condition = ruleconditionreference2;
            this.JobIsAssociated.Name = "JobIsAssociated";
            // 
            // CustomsResponseCodeIsNot102
            // 
            this.CustomsResponseCodeIsNot102.Activities.Add(this.UpdateDepHeaderFromResponse);
            this.CustomsResponseCodeIsNot102.Activities.Add(this.UpdateDepState);
            this.CustomsResponseCodeIsNot102.Activities.Add(this.GetDeclarationFromDepHeader);
            this.CustomsResponseCodeIsNot102.Activities.Add(this.UpdateDeclarationStatusIfOle);
            this.CustomsResponseCodeIsNot102.Name = "CustomsResponseCodeIsNot102";
            // 
            // CustomsResponseCodeIs102
            // 
            this.CustomsResponseCodeIs102.Activities.Add(this.SetCustomsStatusOnDepRecord);
            this.CustomsResponseCodeIs102.Activities.Add(this.SetStateToNoDeclarationMade);
            codecondition1.Condition += new EventHandler<ConditionalEventArgs>(this.CheckCustomsResponseCode);
            this.CustomsResponseCodeIs102.Condition = codecondition1;
            this.CustomsResponseCodeIs102.Name = "CustomsResponseCodeIs102";
            // 
            // UpdateDeclarationStatusIfOle
            // 
            this.UpdateDeclarationStatusIfOle.Activities.Add(this.IfDeclarationOfflineEntry);
            this.UpdateDeclarationStatusIfOle.Name = "UpdateDeclarationStatusIfOle";
            // 
            // PublishDepArrivalNotification
            // 
            activitybind14.Name = "CreateDepArrivalNotificationEvent";
            activitybind14.Path = "PayLoad";
            this.PublishDepArrivalNotification.EventName = "depArrivalReceived";
            this.PublishDepArrivalNotification.Name = "PublishDepArrivalNotification";
            this.PublishDepArrivalNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind14);
            // 
            // CreateDepArrivalNotificationEvent
            // 
            activitybind15.Name = "LookupOriginatingBusinessObject";
            activitybind15.Path = "OriginalBusinessObjectSummary.Id";
            this.CreateDepArrivalNotificationEvent.Name = "CreateDepArrivalNotificationEvent";
            activitybind16.Name = "UkcinvMessageWorkflow";
            activitybind16.Path = "MessageToProcess";
            this.CreateDepArrivalNotificationEvent.SetBinding(CreateDepArrivalNotificationEventActivity.DepHeaderIdProperty, activitybind15);
            this.CreateDepArrivalNotificationEvent.SetBinding(CreateDepArrivalNotificationEventActivity.ReceivedArrivalMessageProperty, activitybind16);
            // 
            // PublishArrivalProcessCompleted
            // 
            activitybind17.Name = "LookupOriginatingBusinessObject";
            activitybind17.Path = "OriginalBusinessObjectSummary";
            this.PublishArrivalProcessCompleted.EventName = "depStatusUpdate";
            this.PublishArrivalProcessCompleted.Name = "PublishArrivalProcessCompleted";
            this.PublishArrivalProcessCompleted.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind17);
            // 
            // CheckJobAssociatedToDepHeader
            // 
            this.CheckJobAssociatedToDepHeader.Activities.Add(this.JobIsAssociated);
            this.CheckJobAssociatedToDepHeader.Name = "CheckJobAssociatedToDepHeader";
            // 
            // DoesCustomsResponseCodeEqual102
            // 
            this.DoesCustomsResponseCodeEqual102.Activities.Add(this.CustomsResponseCodeIs102);
            this.DoesCustomsResponseCodeEqual102.Activities.Add(this.CustomsResponseCodeIsNot102);
            this.DoesCustomsResponseCodeEqual102.Name = "DoesCustomsResponseCodeEqual102";
            // 
            // GetJobAssociatedWithDepHeader
            // 
            activitybind18.Name = "LookupOriginatingBusinessObject";
            activitybind18.Path = "OriginalBusinessObjectSummary";
            this.GetJobAssociatedWithDepHeader.Name = "GetJobAssociatedWithDepHeader";
            this.GetJobAssociatedWithDepHeader.SetBinding(GetJobHeaderFromDepHeaderActivity.DepHeaderSummaryProperty, activitybind18);
            // 
            // AnotherObjectType
            // 
            this.AnotherObjectType.Name = "AnotherObjectType";
            // 
            // DepHeaderType
            // 
            this.DepHeaderType.Activities.Add(this.GetJobAssociatedWithDepHeader);
            this.DepHeaderType.Activities.Add(this.DoesCustomsResponseCodeEqual102);
            this.DepHeaderType.Activities.Add(this.CheckJobAssociatedToDepHeader);
            this.DepHeaderType.Activities.Add(this.PublishArrivalProcessCompleted);
            this.DepHeaderType.Activities.Add(this.CreateDepArrivalNotificationEvent);
            this.DepHeaderType.Activities.Add(this.PublishDepArrivalNotification);
            ruleconditionreference3.ConditionName = "IsDepHeader";
            this.DepHeaderType.Condition = ruleconditionreference3;
            this.DepHeaderType.Name = "DepHeaderType";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            activitybind19.Name = "ConvertMessageLogToBusinessObjectSummary";
            activitybind19.Path = "MessageLogSummary";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, activitybind19);
            // 
            // CheckObjectType
            // 
            this.CheckObjectType.Activities.Add(this.DepHeaderType);
            this.CheckObjectType.Activities.Add(this.AnotherObjectType);
            this.CheckObjectType.Name = "CheckObjectType";
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference4.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference4;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // OriginalBusinessObjectFound
            // 
            this.OriginalBusinessObjectFound.Activities.Add(this.CheckObjectType);
            ruleconditionreference5.ConditionName = "WasOriginatingBusinessObjectFound";
            this.OriginalBusinessObjectFound.Condition = ruleconditionreference5;
            this.OriginalBusinessObjectFound.Name = "OriginalBusinessObjectFound";
            // 
            // InvokeUpdateDepHeaderFromUkcinvErsWorkflow
            // 
            this.InvokeUpdateDepHeaderFromUkcinvErsWorkflow.Name = "InvokeUpdateDepHeaderFromUkcinvErsWorkflow";
            activitybind20.Name = "UkcinvMessageWorkflow";
            activitybind20.Path = "CurrentDepHeader";
            workflowparameterbinding1.ParameterName = "Entity";
            workflowparameterbinding1.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind20);
            activitybind21.Name = "UkcinvMessageWorkflow";
            activitybind21.Path = "SourceGateway";
            workflowparameterbinding2.ParameterName = "GatewayName";
            workflowparameterbinding2.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind21);
            workflowparameterbinding3.ParameterName = "RequestingClient";
            workflowparameterbinding3.Value = "AutomaticProcess";
            activitybind22.Name = "UkcinvMessageWorkflow";
            activitybind22.Path = "MessageToProcess";
            workflowparameterbinding4.ParameterName = "SourceMessage";
            workflowparameterbinding4.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind22);
            this.InvokeUpdateDepHeaderFromUkcinvErsWorkflow.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokeUpdateDepHeaderFromUkcinvErsWorkflow.ParameterBindings.Add(workflowparameterbinding2);
            this.InvokeUpdateDepHeaderFromUkcinvErsWorkflow.ParameterBindings.Add(workflowparameterbinding3);
            this.InvokeUpdateDepHeaderFromUkcinvErsWorkflow.ParameterBindings.Add(workflowparameterbinding4);
            this.InvokeUpdateDepHeaderFromUkcinvErsWorkflow.TargetWorkflow = typeof(UpdateDepHeaderFromUkcinvErsMessageWorkflow);
            // 
            // ThrowAfterLogging
            // 
            activitybind23.Name = "FaultHandler";
            activitybind23.Path = "Fault";
            activitybind24.Name = "FaultHandler";
            activitybind24.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind23);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind24);
            // 
            // NotifyWorkflowFailure
            // 
            this.NotifyWorkflowFailure.ContentToSend = null;
            this.NotifyWorkflowFailure.EventName = "ukcinvMessageRaisedException";
            this.NotifyWorkflowFailure.Name = "NotifyWorkflowFailure";
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // LogException
            // 
            activitybind25.Name = "FaultHandler";
            activitybind25.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind25);
            // 
            // LogUnexpectedMessageSubTypeReceived
            // 
            this.LogUnexpectedMessageSubTypeReceived.LogPriority = Priority.Normal;
            this.LogUnexpectedMessageSubTypeReceived.Name = "LogUnexpectedMessageSubTypeReceived";
            this.LogUnexpectedMessageSubTypeReceived.TextToLog = "Unexpected UKCINV message sub type received";
            // 
            // InvokeReceiveUkcinvDecWorkflow
            // 
            this.InvokeReceiveUkcinvDecWorkflow.Name = "InvokeReceiveUkcinvDecWorkflow";
            activitybind26.Name = "UkcinvMessageWorkflow";
            activitybind26.Path = "MessageLogId";
            workflowparameterbinding5.ParameterName = "MessageLogId";
            workflowparameterbinding5.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind26);
            activitybind27.Name = "UkcinvMessageWorkflow";
            activitybind27.Path = "SourceGateway";
            workflowparameterbinding6.ParameterName = "SourceGateway";
            workflowparameterbinding6.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind27);
            activitybind28.Name = "UkcinvMessageWorkflow";
            activitybind28.Path = "MessageToProcess";
            workflowparameterbinding7.ParameterName = "UkcinvMessage";
            workflowparameterbinding7.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind28);
            this.InvokeReceiveUkcinvDecWorkflow.ParameterBindings.Add(workflowparameterbinding5);
            this.InvokeReceiveUkcinvDecWorkflow.ParameterBindings.Add(workflowparameterbinding6);
            this.InvokeReceiveUkcinvDecWorkflow.ParameterBindings.Add(workflowparameterbinding7);
            this.InvokeReceiveUkcinvDecWorkflow.TargetWorkflow = typeof(ReceiveUkcinvDecHostedWorkflow);
            // 
            // CheckBusinessObjectFound
            // 
            this.CheckBusinessObjectFound.Activities.Add(this.OriginalBusinessObjectFound);
            this.CheckBusinessObjectFound.Name = "CheckBusinessObjectFound";
            // 
            // LookupOriginatingBusinessObject
            // 
            activitybind29.Name = "UkcinvMessageWorkflow";
            activitybind29.Path = "MessageToProcess";
            this.LookupOriginatingBusinessObject.Name = "LookupOriginatingBusinessObject";
            this.LookupOriginatingBusinessObject.SetBinding(GetOriginatingBusinessObjectFromMessageActivity.MessageProperty, activitybind29);
            // 
            // PublishDepStatusUpdateNotification
            // 
            activitybind30.Name = "GetDepHeaderFromMasterUcr";
            activitybind30.Path = "DepHeaderSummary";
            this.PublishDepStatusUpdateNotification.EventName = "depStatusUpdate";
            this.PublishDepStatusUpdateNotification.Name = "PublishDepStatusUpdateNotification";
            this.PublishDepStatusUpdateNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind30);
            // 
            // SetResponseFromEmr
            // 
            activitybind31.Name = "GetDepHeaderFromMasterUcr";
            activitybind31.Path = "DepHeaderSummary";
            activitybind32.Name = "UkcinvMessageWorkflow";
            activitybind32.Path = "EmrMessage";
            this.SetResponseFromEmr.Name = "SetResponseFromEmr";
            this.SetResponseFromEmr.SetBinding(SetEmrResponseStatusesActivity.DepHeaderProperty, activitybind31);
            this.SetResponseFromEmr.SetBinding(SetEmrResponseStatusesActivity.MessageProperty, activitybind32);
            // 
            // TranslateMessageAndPopulateDepHeader
            // 
            activitybind33.Name = "GetDepHeaderFromMasterUcr";
            activitybind33.Path = "DepHeaderSummary";
            activitybind34.Name = "UkcinvMessageWorkflow";
            activitybind34.Path = "SourceGateway";
            this.TranslateMessageAndPopulateDepHeader.Name = "TranslateMessageAndPopulateDepHeader";
            activitybind35.Name = "UkcinvMessageWorkflow";
            activitybind35.Path = "MessageToProcess";
            this.TranslateMessageAndPopulateDepHeader.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.BusinessObjectSummaryProperty, activitybind33);
            this.TranslateMessageAndPopulateDepHeader.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.GatewayNameProperty, activitybind34);
            this.TranslateMessageAndPopulateDepHeader.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.SourceMessageProperty, activitybind35);
            // 
            // GetDepHeaderFromMasterUcr
            // 
            activitybind36.Name = "UkcinvMessageWorkflow";
            activitybind36.Path = "SourceGateway";
            activitybind37.Name = "UkcinvMessageWorkflow";
            activitybind37.Path = "EmrMessage";
            this.GetDepHeaderFromMasterUcr.Name = "GetDepHeaderFromMasterUcr";
            this.GetDepHeaderFromMasterUcr.SetBinding(GetDepHeaderFromMasterUcrActivity.GatewayProperty, activitybind36);
            this.GetDepHeaderFromMasterUcr.SetBinding(GetDepHeaderFromMasterUcrActivity.MessageProperty, activitybind37);
            // 
            // WhileDepHeadersRequireUpdating
            // 
            this.WhileDepHeadersRequireUpdating.Activities.Add(this.InvokeUpdateDepHeaderFromUkcinvErsWorkflow);
            codecondition2.Condition += new EventHandler<ConditionalEventArgs>(this.ProcessDepHeader);
            this.WhileDepHeadersRequireUpdating.Condition = codecondition2;
            this.WhileDepHeadersRequireUpdating.Name = "WhileDepHeadersRequireUpdating";
            // 
            // FindDepHeadersRelatedToDucr
            // 
            activitybind38.Name = "UkcinvMessageWorkflow";
            activitybind38.Path = "SourceGateway";
            this.FindDepHeadersRelatedToDucr.Name = "FindDepHeadersRelatedToDucr";
            activitybind39.Name = "UkcinvMessageWorkflow";
            activitybind39.Path = "MessageToProcess";
            this.FindDepHeadersRelatedToDucr.SetBinding(FindDepHeaderFromUkcinvErsActivity.SourceMessageProperty, activitybind39);
            this.FindDepHeadersRelatedToDucr.SetBinding(FindDepHeaderFromUkcinvErsActivity.GatewayProperty, activitybind38);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.NotifyWorkflowFailure);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "UkcinvMessageWorkflow cancelled";
            // 
            // UnknownMessageSubType
            // 
            this.UnknownMessageSubType.Activities.Add(this.LogUnexpectedMessageSubTypeReceived);
            this.UnknownMessageSubType.Name = "UnknownMessageSubType";
            // 
            // SubTypeDec
            // 
            this.SubTypeDec.Activities.Add(this.InvokeReceiveUkcinvDecWorkflow);
            ruleconditionreference6.ConditionName = "IsSubTypeDec";
            this.SubTypeDec.Condition = ruleconditionreference6;
            this.SubTypeDec.Name = "SubTypeDec";
            // 
            // SubTypeIsEal
            // 
            this.SubTypeIsEal.Activities.Add(this.LookupOriginatingBusinessObject);
            this.SubTypeIsEal.Activities.Add(this.CheckBusinessObjectFound);
            ruleconditionreference7.ConditionName = "IsSubTypeEal";
            this.SubTypeIsEal.Condition = ruleconditionreference7;
            this.SubTypeIsEal.Name = "SubTypeIsEal";
            // 
            // SubTypeIsEmr
            // 
            this.SubTypeIsEmr.Activities.Add(this.GetDepHeaderFromMasterUcr);
            this.SubTypeIsEmr.Activities.Add(this.TranslateMessageAndPopulateDepHeader);
            this.SubTypeIsEmr.Activities.Add(this.SetResponseFromEmr);
            this.SubTypeIsEmr.Activities.Add(this.PublishDepStatusUpdateNotification);
            ruleconditionreference8.ConditionName = "IsSubTypeEmr";
            this.SubTypeIsEmr.Condition = ruleconditionreference8;
            this.SubTypeIsEmr.Name = "SubTypeIsEmr";
            // 
            // SubTypeIsErs
            // 
            this.SubTypeIsErs.Activities.Add(this.FindDepHeadersRelatedToDucr);
            this.SubTypeIsErs.Activities.Add(this.WhileDepHeadersRequireUpdating);
            ruleconditionreference9.ConditionName = "IsSubTypeErs";
            this.SubTypeIsErs.Condition = ruleconditionreference9;
            this.SubTypeIsErs.Name = "SubTypeIsErs";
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
            // CheckSubType
            // 
            this.CheckSubType.Activities.Add(this.SubTypeIsErs);
            this.CheckSubType.Activities.Add(this.SubTypeIsEmr);
            this.CheckSubType.Activities.Add(this.SubTypeIsEal);
            this.CheckSubType.Activities.Add(this.SubTypeDec);
            this.CheckSubType.Activities.Add(this.UnknownMessageSubType);
            this.CheckSubType.Name = "CheckSubType";
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            activitybind40.Name = "UkcinvMessageWorkflow";
            activitybind40.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, activitybind40);
            // 
            // UkcinvMessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.CheckSubType);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = Guid.Empty;
            this.MessageToProcess = null;
            this.Name = "UkcinvMessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;
        }
	}
}

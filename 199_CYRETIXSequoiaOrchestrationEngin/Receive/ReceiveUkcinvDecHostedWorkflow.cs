/*
 * Runs a Windows Workflow sequence that applies a received UKCINV DEC message to the declaration
 * it answers. It turns MessageLogId into a message-log summary and resolves the originating
 * business object from UkcinvMessage. When the rule condition WasOriginatingDeclarationFound
 * holds, the declaration is updated from the response and its import ICS code, and unless its
 * status is ErrorsReported its status is set from the ICS code and any linked job header is
 * updated and published; otherwise a high-priority log entry is written. Any exception is logged,
 * recorded on an existing message log, announced by global notification and rethrown.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.CodeDom;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed class ReceiveUkcinvDecHostedWorkflow : SequentialWorkflowActivity
    {
        /// <summary>
        /// The binds in InitializeComponent name this property by the literal path "UkcinvMessage",
        /// so renaming it breaks those binds even though the registered name follows the property.
        /// </summary>
        public static readonly DependencyProperty UkcinvMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<ReceiveUkcinvDecHostedWorkflow>(x => x.UkcinvMessage), typeof(IEdiMessage),
                                        typeof(ReceiveUkcinvDecHostedWorkflow));

        public IEdiMessage UkcinvMessage
        {
            get { return (IEdiMessage) GetValue(UkcinvMessageProperty); }
            set { SetValue(UkcinvMessageProperty, value); }
        }

        public static readonly DependencyProperty SourceGatewayProperty =
            DependencyProperty.Register(Utilities.GetMemberName<ReceiveUkcinvDecHostedWorkflow>(x => x.SourceGateway), typeof(string),
                                        typeof(ReceiveUkcinvDecHostedWorkflow));

        public string SourceGateway
        {
            get { return (string) GetValue(SourceGatewayProperty); }
            set { SetValue(SourceGatewayProperty, value); }
        }

        public static readonly DependencyProperty MessageLogIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<ReceiveUkcinvDecHostedWorkflow>(x => x.MessageLogId), typeof(Guid),
                                        typeof(ReceiveUkcinvDecHostedWorkflow));

        public Guid MessageLogId
        {
            get { return (Guid) GetValue(MessageLogIdProperty); }
            set { SetValue(MessageLogIdProperty, value); }
        }

        /// <summary>
        /// Set only by CheckIsDeclarationAssociatedToJob; the four job activities read
        /// JobHeaderSummary through binds, and the condition runs before its branch, so it is
        /// filled in time.
        /// </summary>
        public bool IsJobAssociated { get; private set; }
        public BusinessObjectSummary JobHeaderSummary { get; private set; }

        public ReceiveUkcinvDecHostedWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads the declaration with a fresh persistence manager from the summary
        /// GetOriginatingBusinessObject produced; a false result skips the ICS code, status and job
        /// updates.
        /// </summary>
        private void CheckDeclarationStatusNotErrorsReported(object sender, ConditionalEventArgs e)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var declaration = GetOriginatingBusinessObject.OriginalBusinessObjectSummary.GetBusinessObject(persistenceManager) as Declaration;
            Guard.Check.ValidBusinessObject<Declaration>(declaration);

            // Casting both sides to object makes this a reference comparison, so the branch is
            // skipped only when the status is the same instance that ErrorsReported returns.
            e.Result = (object) declaration.DeclarationStatus != (object) DeclarationStatusDataRow.ErrorsReported(persistenceManager);
        }

        /// <summary>
        /// Gives true when the declaration has a job header, and stores that header's summary for
        /// the job branch.
        /// </summary>
        private void CheckIsDeclarationAssociatedToJob(object sender, ConditionalEventArgs e)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var declaration = GetOriginatingBusinessObject.OriginalBusinessObjectSummary.GetBusinessObject(persistenceManager) as Declaration;
            Guard.Check.ValidBusinessObject<Declaration>(declaration);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration.JobHeader))
            {
                IsJobAssociated = true;
                JobHeaderSummary = BusinessObjectSummary.Create(declaration.JobHeader.JobHeaderID, typeof (JobHeader));
            }

            e.Result = IsJobAssociated;
        }

        #region Designer generated code

        /// <summary>
        /// Children run in the order added. Each IfElseActivity runs its first branch whose
        /// condition is true; OriginatingDeclarationNotFound has no condition and so acts as the
        /// else branch, while the single-branch IfElseActivity instances do nothing when their
        /// condition is false. Inside the declaration branch, GetIcsCode must precede
        /// UpdateDeclarationStatus, which binds to its IcsCode. FaultHandler catches every
        /// Exception, then logs it, updates the message log only if the CheckIfMessageLogExists
        /// rule holds, publishes ukcinvMessageRaisedException with no content, and rethrows the
        /// same fault and type through ThrowAfterLogging.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            ActivityBind activitybind2 = new ActivityBind();
            ActivityBind activitybind3 = new ActivityBind();
            ActivityBind activitybind4 = new ActivityBind();
            CodeCondition codecondition1 = new CodeCondition();
            ActivityBind activitybind5 = new ActivityBind();
            ActivityBind activitybind6 = new ActivityBind();
            ActivityBind activitybind7 = new ActivityBind();
            ActivityBind activitybind8 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            CodeCondition codecondition2 = new CodeCondition();
            ActivityBind activitybind9 = new ActivityBind();
            ActivityBind activitybind10 = new ActivityBind();
            ActivityBind activitybind11 = new ActivityBind();
            ActivityBind activitybind12 = new ActivityBind();
            ActivityBind activitybind13 = new ActivityBind();
            ActivityBind activitybind14 = new ActivityBind();
            ActivityBind activitybind15 = new ActivityBind();
            ActivityBind activitybind16 = new ActivityBind();
            RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
            ActivityBind activitybind17 = new ActivityBind();
            ActivityBind activitybind18 = new ActivityBind();
            this.PublishJobLinksUpdate = new PublishEntityIdentiferActivity();
            this.UpdateJobHeaderFinalisedStatus = new UpdateJobHeaderFinalisedStatusActivity();
            this.RemoveDeletedDeclarationLink = new UnlinkDeletedDeclarationFromJobActivity();
            this.UpdatedJobHeaderModifiedOn = new UpdateJobLinkedEntitiesModifiedOnActivity();
            this.IsJobHeaderAssociatedToDeclaration = new IfElseBranchActivity();
            this.UpdateMessageLogWithWorkflowFailure = new UpdateMessageLogWithWorkflowFailureActivity();
            this.UpdateAssociatedJobHeader = new IfElseActivity();
            this.UpdateDeclarationStatus = new UpdateDeclarationStatusFromIcsCodeActivity();
            this.GetIcsCode = new GetIcsCodeFromOfflineEntryAcceptanceResponseActivity();
            this.MessageLogExists = new IfElseBranchActivity();
            this.DeclarationRequiresUpdating = new IfElseBranchActivity();
            this.ThrowAfterLogging = new ThrowActivity();
            this.NotifyWorkflowFailure = new PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new IfElseActivity();
            this.LogException = new EnterpriseLibraryLogExceptionActivity();
            this.LogDeclarationNotFound = new EnterpriseLibraryLogTextActivity();
            this.CheckDeclarationRequiresUpdating = new IfElseActivity();
            this.updateImportDeclarationWithAcceptedIcsCodeActivity1 = new UpdateImportDeclarationWithClearedIcsCodeActivity();
            this.UpdateDeclarationWithResponse = new UpdateDeclarationFromResponseActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.OriginatingDeclarationNotFound = new IfElseBranchActivity();
            this.OriginatingDeclarationFound = new IfElseBranchActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.CheckOriginatingDeclarationObjectFound = new IfElseActivity();
            this.GetOriginatingBusinessObject = new GetOriginatingBusinessObjectFromMessageActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // PublishJobLinksUpdate
            // 
            activitybind1.Name = "ReceiveUkcinvDecHostedWorkflow";
            activitybind1.Path = "JobHeaderSummary";
            this.PublishJobLinksUpdate.EventName = "jobLinksUpdate";
            this.PublishJobLinksUpdate.Name = "PublishJobLinksUpdate";
            this.PublishJobLinksUpdate.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, activitybind1);
            // 
            // UpdateJobHeaderFinalisedStatus
            // 
            activitybind2.Name = "ReceiveUkcinvDecHostedWorkflow";
            activitybind2.Path = "JobHeaderSummary";
            this.UpdateJobHeaderFinalisedStatus.Name = "UpdateJobHeaderFinalisedStatus";
            this.UpdateJobHeaderFinalisedStatus.SetBinding(UpdateJobHeaderFinalisedStatusActivity.JobHeaderSummaryProperty, activitybind2);
            // 
            // RemoveDeletedDeclarationLink
            // 
            activitybind3.Name = "GetOriginatingBusinessObject";
            activitybind3.Path = "OriginalBusinessObjectSummary";
            this.RemoveDeletedDeclarationLink.Name = "RemoveDeletedDeclarationLink";
            this.RemoveDeletedDeclarationLink.SetBinding(UnlinkDeletedDeclarationFromJobActivity.DeclarationSummaryProperty, activitybind3);
            // 
            // UpdatedJobHeaderModifiedOn
            // 
            activitybind4.Name = "ReceiveUkcinvDecHostedWorkflow";
            activitybind4.Path = "JobHeaderSummary";
            this.UpdatedJobHeaderModifiedOn.Name = "UpdatedJobHeaderModifiedOn";
            this.UpdatedJobHeaderModifiedOn.PreventJobUpdateModifiedOn = false;
            this.UpdatedJobHeaderModifiedOn.SetBinding(UpdateJobLinkedEntitiesModifiedOnActivity.JobHeaderSummaryProperty, activitybind4);
            // 
            // IsJobHeaderAssociatedToDeclaration
            // 
            this.IsJobHeaderAssociatedToDeclaration.Activities.Add(this.UpdatedJobHeaderModifiedOn);
            this.IsJobHeaderAssociatedToDeclaration.Activities.Add(this.RemoveDeletedDeclarationLink);
            this.IsJobHeaderAssociatedToDeclaration.Activities.Add(this.UpdateJobHeaderFinalisedStatus);
            this.IsJobHeaderAssociatedToDeclaration.Activities.Add(this.PublishJobLinksUpdate);
            codecondition1.Condition += new EventHandler<ConditionalEventArgs>(this.CheckIsDeclarationAssociatedToJob);
            this.IsJobHeaderAssociatedToDeclaration.Condition = codecondition1;
            this.IsJobHeaderAssociatedToDeclaration.Name = "IsJobHeaderAssociatedToDeclaration";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            activitybind5.Name = "ConvertMessageLogToBusinessObjectSummary";
            activitybind5.Path = "MessageLogSummary";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, activitybind5);
            // 
            // UpdateAssociatedJobHeader
            // 
            this.UpdateAssociatedJobHeader.Activities.Add(this.IsJobHeaderAssociatedToDeclaration);
            this.UpdateAssociatedJobHeader.Name = "UpdateAssociatedJobHeader";
            // 
            // UpdateDeclarationStatus
            // 
            activitybind6.Name = "GetOriginatingBusinessObject";
            activitybind6.Path = "OriginalBusinessObjectSummary";
            activitybind7.Name = "GetIcsCode";
            activitybind7.Path = "IcsCode";
            this.UpdateDeclarationStatus.Name = "UpdateDeclarationStatus";
            this.UpdateDeclarationStatus.PreviousIcsCode = default(IcsCodeEnum);
            this.UpdateDeclarationStatus.SetBinding(UpdateDeclarationStatusFromIcsCodeActivity.DeclarationSummaryProperty, activitybind6);
            this.UpdateDeclarationStatus.SetBinding(UpdateDeclarationStatusFromIcsCodeActivity.IcsCodeProperty, activitybind7);
            // 
            // GetIcsCode
            // 
            activitybind8.Name = "GetOriginatingBusinessObject";
            activitybind8.Path = "OriginalBusinessObjectSummary";
            this.GetIcsCode.Name = "GetIcsCode";
            this.GetIcsCode.SetBinding(GetIcsCodeFromOfflineEntryAcceptanceResponseActivity.DeclarationSummaryProperty, activitybind8);
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference1.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference1;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // DeclarationRequiresUpdating
            // 
            this.DeclarationRequiresUpdating.Activities.Add(this.GetIcsCode);
            this.DeclarationRequiresUpdating.Activities.Add(this.UpdateDeclarationStatus);
            this.DeclarationRequiresUpdating.Activities.Add(this.UpdateAssociatedJobHeader);
            codecondition2.Condition += new EventHandler<ConditionalEventArgs>(this.CheckDeclarationStatusNotErrorsReported);
            this.DeclarationRequiresUpdating.Condition = codecondition2;
            this.DeclarationRequiresUpdating.Name = "DeclarationRequiresUpdating";
            // 
            // ThrowAfterLogging
            // 
            activitybind9.Name = "FaultHandler";
            activitybind9.Path = "Fault";
            activitybind10.Name = "FaultHandler";
            activitybind10.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind9);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind10);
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
            activitybind11.Name = "FaultHandler";
            activitybind11.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind11);
            // 
            // LogDeclarationNotFound
            // 
            this.LogDeclarationNotFound.LogPriority = Priority.High;
            this.LogDeclarationNotFound.Name = "LogDeclarationNotFound";
            this.LogDeclarationNotFound.TextToLog = "Unable to find Declaration from received UKCINV DEC message";
            // 
            // CheckDeclarationRequiresUpdating
            // 
            this.CheckDeclarationRequiresUpdating.Activities.Add(this.DeclarationRequiresUpdating);
            this.CheckDeclarationRequiresUpdating.Name = "CheckDeclarationRequiresUpdating";
            // 
            // updateImportDeclarationWithAcceptedIcsCodeActivity1
            // 
            activitybind12.Name = "GetOriginatingBusinessObject";
            activitybind12.Path = "OriginalBusinessObjectSummary";
            this.updateImportDeclarationWithAcceptedIcsCodeActivity1.Name = "updateImportDeclarationWithAcceptedIcsCodeActivity1";
            activitybind13.Name = "ReceiveUkcinvDecHostedWorkflow";
            activitybind13.Path = "UkcinvMessage";
            this.updateImportDeclarationWithAcceptedIcsCodeActivity1.SetBinding(UpdateImportDeclarationWithClearedIcsCodeActivity.DeclarationSummaryProperty, activitybind12);
            this.updateImportDeclarationWithAcceptedIcsCodeActivity1.SetBinding(UpdateImportDeclarationWithClearedIcsCodeActivity.SourceMessageProperty, activitybind13);
            // 
            // UpdateDeclarationWithResponse
            // 
            activitybind14.Name = "GetOriginatingBusinessObject";
            activitybind14.Path = "OriginalBusinessObjectSummary";
            activitybind15.Name = "ReceiveUkcinvDecHostedWorkflow";
            activitybind15.Path = "SourceGateway";
            this.UpdateDeclarationWithResponse.Name = "UpdateDeclarationWithResponse";
            activitybind16.Name = "ReceiveUkcinvDecHostedWorkflow";
            activitybind16.Path = "UkcinvMessage";
            this.UpdateDeclarationWithResponse.SetBinding(UpdateDeclarationFromResponseActivity.GatewayNameProperty, activitybind15);
            this.UpdateDeclarationWithResponse.SetBinding(UpdateDeclarationFromResponseActivity.DeclarationSummaryProperty, activitybind14);
            this.UpdateDeclarationWithResponse.SetBinding(UpdateDeclarationFromResponseActivity.SourceMessageProperty, activitybind16);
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
            this.LogCancellation.LogPriority = Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "ReceiveUkcinvDecHostedWorkflow cancelled";
            // 
            // OriginatingDeclarationNotFound
            // 
            this.OriginatingDeclarationNotFound.Activities.Add(this.LogDeclarationNotFound);
            this.OriginatingDeclarationNotFound.Name = "OriginatingDeclarationNotFound";
            // 
            // OriginatingDeclarationFound
            // 
            this.OriginatingDeclarationFound.Activities.Add(this.UpdateDeclarationWithResponse);
            this.OriginatingDeclarationFound.Activities.Add(this.updateImportDeclarationWithAcceptedIcsCodeActivity1);
            this.OriginatingDeclarationFound.Activities.Add(this.CheckDeclarationRequiresUpdating);
            ruleconditionreference2.ConditionName = "WasOriginatingDeclarationFound";
            this.OriginatingDeclarationFound.Condition = ruleconditionreference2;
            this.OriginatingDeclarationFound.Name = "OriginatingDeclarationFound";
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
            // CheckOriginatingDeclarationObjectFound
            // 
            this.CheckOriginatingDeclarationObjectFound.Activities.Add(this.OriginatingDeclarationFound);
            this.CheckOriginatingDeclarationObjectFound.Activities.Add(this.OriginatingDeclarationNotFound);
            this.CheckOriginatingDeclarationObjectFound.Name = "CheckOriginatingDeclarationObjectFound";
            // 
            // GetOriginatingBusinessObject
            // 
            activitybind17.Name = "ReceiveUkcinvDecHostedWorkflow";
            activitybind17.Path = "UkcinvMessage";
            this.GetOriginatingBusinessObject.Name = "GetOriginatingBusinessObject";
            this.GetOriginatingBusinessObject.SetBinding(GetOriginatingBusinessObjectFromMessageActivity.MessageProperty, activitybind17);
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            activitybind18.Name = "ReceiveUkcinvDecHostedWorkflow";
            activitybind18.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, activitybind18);
            // 
            // ReceiveUkcinvDecHostedWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.GetOriginatingBusinessObject);
            this.Activities.Add(this.CheckOriginatingDeclarationObjectFound);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.Name = "ReceiveUkcinvDecHostedWorkflow";
            this.CanModifyActivities = false;
        }

        #endregion

        /// <summary>
        /// Activity fields built in InitializeComponent; their Name strings are also used as
        /// ActivityBind.Name, so a rename must be matched in every bind.
        /// </summary>
        private UpdateImportDeclarationWithClearedIcsCodeActivity updateImportDeclarationWithAcceptedIcsCodeActivity1;
        private PublishEntityIdentiferActivity PublishJobLinksUpdate;
        private ThrowActivity ThrowAfterLogging;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private IfElseBranchActivity MessageLogExists;
        private IfElseActivity DoesMessageLogExist;
        private IfElseBranchActivity DeclarationRequiresUpdating;
        private IfElseActivity CheckDeclarationRequiresUpdating;
        private UpdateDeclarationStatusFromIcsCodeActivity UpdateDeclarationStatus;
        private GetIcsCodeFromOfflineEntryAcceptanceResponseActivity GetIcsCode;
        private UpdateJobHeaderFinalisedStatusActivity UpdateJobHeaderFinalisedStatus;
        private UnlinkDeletedDeclarationFromJobActivity RemoveDeletedDeclarationLink;
        private UpdateJobLinkedEntitiesModifiedOnActivity UpdatedJobHeaderModifiedOn;
        private IfElseBranchActivity IsJobHeaderAssociatedToDeclaration;
        private IfElseActivity UpdateAssociatedJobHeader;
        private GetOriginatingBusinessObjectFromMessageActivity GetOriginatingBusinessObject;
        private IfElseBranchActivity OriginatingDeclarationNotFound;
        private IfElseBranchActivity OriginatingDeclarationFound;
        private IfElseActivity CheckOriginatingDeclarationObjectFound;
        private EnterpriseLibraryLogTextActivity LogDeclarationNotFound;
        private UpdateDeclarationFromResponseActivity UpdateDeclarationWithResponse;
        private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
        private CancellationHandlerActivity CancellationHandler;
        private FaultHandlerActivity FaultHandler;
        private FaultHandlersActivity FaultHandlers;
        private PublishGlobalNotificationActivity NotifyWorkflowFailure;
        private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private EnterpriseLibraryLogExceptionActivity LogException;
    }
}

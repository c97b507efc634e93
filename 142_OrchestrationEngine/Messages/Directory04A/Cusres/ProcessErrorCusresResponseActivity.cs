/*
 * Handles an error CUSRES response for a declaration as a workflow sequence. GetCurrentIcsCode
 * runs first on the bound BusinessObjectSummary. CheckIcsCode then picks one of three branches by
 * rule condition. Each branch sets a declaration status and then unlocks the declaration, but only
 * when CheckEdiMessageAllowsStatusUpdate returns true for the bound EdiMessage. A nested validator
 * reports an error when the activity has a parent but BusinessObjectSummary is neither set nor
 * bound.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Contrl;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    /// <summary>
    /// Process Error Cusres Response
    /// </summary>
    [ActivityValidator(typeof(ProcessErrorCusresResponseActivity.ProcessErrorCusresResponseActivityValidator))]
    public class ProcessErrorCusresResponseActivity : SequenceActivity
    {
        #region Static Fields

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Backing store for BusinessObjectSummary. Child activities bind to it by path, either to
        /// the whole summary or to its Id, and the validator requires it to be set or bound.
        /// </summary>
        public static readonly DependencyProperty BusinessObjectSummaryProperty
            = DependencyProperty.Register(Utilities.GetMemberName((ProcessErrorCusresResponseActivity activity) => activity.BusinessObjectSummary),
            typeof(BusinessObjectSummary),
            typeof(ProcessErrorCusresResponseActivity));

        /// <summary>
        /// Backing store for EdiMessage, read only by CheckEdiMessageAllowsStatusUpdate. The
        /// validator does not check it, so a null message simply lets the status update run.
        /// </summary>
        public static DependencyProperty EdiMessageProperty
            = DependencyProperty.Register(Utilities.GetMemberName((ProcessErrorCusresResponseActivity activity) => activity.EdiMessage),
            typeof(IEdiMessage),
            typeof(ProcessErrorCusresResponseActivity));

        #endregion Static Fields

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ProcessErrorCusresResponseActivity()
        {
            // Builds the child activity tree. The branches and bindings exist only after this
            // call.
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        public BusinessObjectSummary BusinessObjectSummary
            {
            get
                {
                return (BusinessObjectSummary)base.GetValue(BusinessObjectSummaryProperty);
                }
            set { base.SetValue(BusinessObjectSummaryProperty, value); }
            }

        public IEdiMessage EdiMessage
            {
            get
                {
                return (IEdiMessage)base.GetValue(EdiMessageProperty);
                }
            set
                {
                base.SetValue(EdiMessageProperty, value);
                }
            }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Code condition shared by all three inner branches. It returns false only when EdiMessage
        /// is a ContrlMessage with exactly one error whose text, trimmed and upper-cased, equals
        /// StoredMessageText; for example " Message stored for later transmission. " matches. Any
        /// other message type, a null message, a null error list or two or more errors returns true
        /// and lets the update run.
        /// </summary>
        private void CheckEdiMessageAllowsStatusUpdate(object sender, ConditionalEventArgs e)
            {
            var message = EdiMessage as ContrlMessage;

            if (message != null
                &&
                message.ErrorMessages != null
                &&
                message.ErrorMessages.Count == 1
                &&
                message.ErrorMessages[0].ErrorText != null
                &&
                message.ErrorMessages[0].ErrorText.Trim().ToUpper() == StoredMessageText)
                {
                Logger.Info(
                    "Message has been stored for later transmission - will not update declaration status");
                e.Result = false;
                }
            else
                {
                Logger.Debug(
                    "Message has not been stored for later transmission - will update declaration status");
                e.Result = true;
                }
            }

        #endregion

        #region Private Fields

        /// <summary>
        /// Compared against upper-cased text, so it must itself stay in upper case or no message
        /// would ever match.
        /// </summary>
        private const string StoredMessageText = "MESSAGE STORED FOR LATER TRANSMISSION.";

        /// <summary>
        /// GetCurrentIcsCode runs first, then CheckIcsCode, whose branches are tested in insertion
        /// order. IcsCodeIsBlank uses rule IcsCodeIsNone, IcsCodeIsAccepted uses rule
        /// IcsCodeIsAccepted, and IcsCodeIsLodged has no condition, so it runs for any other code.
        /// The Blank branch sets ErrorsReported, the Accepted branch sets LodgedWithErrors and the
        /// Lodged branch sets AcceptedWithErrors; each updates the status before unlocking. The
        /// inner IfElse activities have no else branch, so a false condition skips both steps.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
            {
            this.CanModifyActivities = true;
            var activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            var activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            CodeCondition codecondition2 = new System.Workflow.Activities.CodeCondition();
            CodeCondition codecondition3 = new System.Workflow.Activities.CodeCondition();
            RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            this.UnlockAcceptedWithErrorsDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockOrUnlockDeclarationActivity();
            this.UpdateStatusToAcceptedErrors = new UpdateDeclarationStatusActivity();
            this.UnlockLodgedWithErrorsDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockOrUnlockDeclarationActivity();
            this.UpdateStatusToLodgedErrors = new UpdateDeclarationStatusActivity();
            this.UnlockErrorsReportedDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockOrUnlockDeclarationActivity();
            this.UpdateStatusToErrored = new UpdateDeclarationStatusActivity();
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsLodged = new IfElseBranchActivity();
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsAccepted = new IfElseBranchActivity();
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsBlank = new IfElseBranchActivity();
            this.CheckControlAllowsStatusUpdateWhenIcsCodeIsLodged = new IfElseActivity();
            this.CheckControlAllowsStatusUpdateWhenIcsCodeIsAccepted = new IfElseActivity();
            this.CheckControlAllowsStatusUpdateWhenIcsCodeIsBlank = new IfElseActivity();
            this.IcsCodeIsLodged = new IfElseBranchActivity();
            this.IcsCodeIsAccepted = new IfElseBranchActivity();
            this.IcsCodeIsBlank = new IfElseBranchActivity();
            this.CheckIcsCode = new IfElseActivity();
            this.GetCurrentIcsCode = new GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity();

            // 
            // UnlockAcceptedWithErrorsDeclaration
            // 
            activitybind1.Name = "ProcessErrorCusresResponseActivity";
            activitybind1.Path = "BusinessObjectSummary.Id";
            this.UnlockAcceptedWithErrorsDeclaration.LockOrUnlock = CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockDeclarationEnum.Unlock;
            this.UnlockAcceptedWithErrorsDeclaration.Name = "UnlockAcceptedWithErrorsDeclaration";
            this.UnlockAcceptedWithErrorsDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockOrUnlockDeclarationActivity.DeclarationIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // UpdateStatusToAcceptedErrors
            // 
            activitybind2.Name = "ProcessErrorCusresResponseActivity";
            activitybind2.Path = "BusinessObjectSummary";
            this.UpdateStatusToAcceptedErrors.DeclarationStatus = CYRETIX.Sequoia.DirectDataAccess.DeclarationStatusEnum.AcceptedWithErrors;
            this.UpdateStatusToAcceptedErrors.Name = "UpdateStatusToAcceptedErrors";
            this.UpdateStatusToAcceptedErrors.TerminateWorkflow = false;
            this.UpdateStatusToAcceptedErrors.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity.DeclarationProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // UnlockLodgedWithErrorsDeclaration
            // 
            activitybind3.Name = "ProcessErrorCusresResponseActivity";
            activitybind3.Path = "BusinessObjectSummary.Id";
            this.UnlockLodgedWithErrorsDeclaration.LockOrUnlock = CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockDeclarationEnum.Unlock;
            this.UnlockLodgedWithErrorsDeclaration.Name = "UnlockLodgedWithErrorsDeclaration";
            this.UnlockLodgedWithErrorsDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockOrUnlockDeclarationActivity.DeclarationIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // UpdateStatusToLodgedErrors
            // 
            activitybind4.Name = "ProcessErrorCusresResponseActivity";
            activitybind4.Path = "BusinessObjectSummary";
            this.UpdateStatusToLodgedErrors.DeclarationStatus = CYRETIX.Sequoia.DirectDataAccess.DeclarationStatusEnum.LodgedWithErrors;
            this.UpdateStatusToLodgedErrors.Name = "UpdateStatusToLodgedErrors";
            this.UpdateStatusToLodgedErrors.TerminateWorkflow = false;
            this.UpdateStatusToLodgedErrors.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity.DeclarationProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // UnlockErrorsReportedDeclaration
            // 
            activitybind5.Name = "ProcessErrorCusresResponseActivity";
            activitybind5.Path = "BusinessObjectSummary.Id";
            this.UnlockErrorsReportedDeclaration.LockOrUnlock = CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockDeclarationEnum.Unlock;
            this.UnlockErrorsReportedDeclaration.Name = "UnlockErrorsReportedDeclaration";
            this.UnlockErrorsReportedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockOrUnlockDeclarationActivity.DeclarationIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // UpdateStatusToErrored
            // 
            activitybind6.Name = "ProcessErrorCusresResponseActivity";
            activitybind6.Path = "BusinessObjectSummary";
            this.UpdateStatusToErrored.DeclarationStatus = CYRETIX.Sequoia.DirectDataAccess.DeclarationStatusEnum.ErrorsReported;
            this.UpdateStatusToErrored.Name = "UpdateStatusToErrored";
            this.UpdateStatusToErrored.TerminateWorkflow = false;
            this.UpdateStatusToErrored.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity.DeclarationProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsLodged
            // 
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsLodged.Activities.Add(this.UpdateStatusToAcceptedErrors);
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsLodged.Activities.Add(this.UnlockAcceptedWithErrorsDeclaration);
            codecondition1.Condition += this.CheckEdiMessageAllowsStatusUpdate;
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsLodged.Condition = codecondition1;
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsLodged.Name = "UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsLodged";
            // 
            // UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsAccepted
            // 
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsAccepted.Activities.Add(this.UpdateStatusToLodgedErrors);
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsAccepted.Activities.Add(this.UnlockLodgedWithErrorsDeclaration);

            codecondition2.Condition += this.CheckEdiMessageAllowsStatusUpdate;
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsAccepted.Condition = codecondition2;

            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsAccepted.Name = "UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsAccepted";
            // 
            // UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsBlank
            // 
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsBlank.Activities.Add(this.UpdateStatusToErrored);
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsBlank.Activities.Add(this.UnlockErrorsReportedDeclaration);
            codecondition3.Condition += this.CheckEdiMessageAllowsStatusUpdate;
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsBlank.Condition = codecondition3;
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsBlank.Description = "CheckEdiMessageAllowsStatusUpdate";
            this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsBlank.Name = "UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsBlank";
            // 
            // CheckControlAllowsStatusUpdateWhenIcsCodeIsLodged
            // 
            this.CheckControlAllowsStatusUpdateWhenIcsCodeIsLodged.Activities.Add(this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsLodged);
            this.CheckControlAllowsStatusUpdateWhenIcsCodeIsLodged.Name = "CheckControlAllowsStatusUpdateWhenIcsCodeIsLodged";
            // 
            // CheckControlAllowsStatusUpdateWhenIcsCodeIsAccepted
            // 
            this.CheckControlAllowsStatusUpdateWhenIcsCodeIsAccepted.Activities.Add(this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsAccepted);
            this.CheckControlAllowsStatusUpdateWhenIcsCodeIsAccepted.Name = "CheckControlAllowsStatusUpdateWhenIcsCodeIsAccepted";
            // 
            // CheckControlAllowsStatusUpdateWhenIcsCodeIsBlank
            // 
            this.CheckControlAllowsStatusUpdateWhenIcsCodeIsBlank.Activities.Add(this.UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsBlank);
            this.CheckControlAllowsStatusUpdateWhenIcsCodeIsBlank.Name = "CheckControlAllowsStatusUpdateWhenIcsCodeIsBlank";
            // 
            // IcsCodeIsLodged
            // 
            this.IcsCodeIsLodged.Activities.Add(this.CheckControlAllowsStatusUpdateWhenIcsCodeIsLodged);
            this.IcsCodeIsLodged.Name = "IcsCodeIsLodged";
            // 
            // IcsCodeIsAccepted
            // 
            this.IcsCodeIsAccepted.Activities.Add(this.CheckControlAllowsStatusUpdateWhenIcsCodeIsAccepted);
            ruleconditionreference1.ConditionName = "IcsCodeIsAccepted";
            this.IcsCodeIsAccepted.Condition = ruleconditionreference1;
            this.IcsCodeIsAccepted.Name = "IcsCodeIsAccepted";
            // 
            // IcsCodeIsBlank
            // 
            this.IcsCodeIsBlank.Activities.Add(this.CheckControlAllowsStatusUpdateWhenIcsCodeIsBlank);
            ruleconditionreference2.ConditionName = "IcsCodeIsNone";
            this.IcsCodeIsBlank.Condition = ruleconditionreference2;
            this.IcsCodeIsBlank.Name = "IcsCodeIsBlank";
            // 
            // CheckIcsCode
            // 
            this.CheckIcsCode.Activities.Add(this.IcsCodeIsBlank);
            this.CheckIcsCode.Activities.Add(this.IcsCodeIsAccepted);
            this.CheckIcsCode.Activities.Add(this.IcsCodeIsLodged);
            this.CheckIcsCode.Name = "CheckIcsCode";
            // 
            // GetCurrentIcsCode
            // 
            activitybind7.Name = "ProcessErrorCusresResponseActivity";
            activitybind7.Path = "BusinessObjectSummary";
            this.GetCurrentIcsCode.Name = "GetCurrentIcsCode";
            this.GetCurrentIcsCode.SetBinding(GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity.DeclarationBusinessObjectSummaryProperty, (System.Workflow.ComponentModel.ActivityBind)activitybind7);
            //
            // ProcessErrorCusresResponseActivity
            //
            this.Activities.Add(this.GetCurrentIcsCode);
            this.Activities.Add(this.CheckIcsCode);
            this.Name = "ProcessErrorCusresResponseActivity";
            this.CanModifyActivities = false;
            }

        /// <summary>
        /// Assigned only in InitializeComponent; each field's name matches the Name value set
        /// there.
        /// </summary>
        private IfElseActivity CheckControlAllowsStatusUpdateWhenIcsCodeIsLodged;
        private IfElseActivity CheckControlAllowsStatusUpdateWhenIcsCodeIsAccepted;
        private IfElseActivity CheckControlAllowsStatusUpdateWhenIcsCodeIsBlank;
        private IfElseBranchActivity IcsCodeIsAccepted;
        private IfElseBranchActivity IcsCodeIsBlank;
        private IfElseBranchActivity IcsCodeIsLodged;
        private GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity GetCurrentIcsCode;
        private LockOrUnlockDeclarationActivity UnlockAcceptedWithErrorsDeclaration;
        private LockOrUnlockDeclarationActivity UnlockLodgedWithErrorsDeclaration;
        private LockOrUnlockDeclarationActivity UnlockErrorsReportedDeclaration;
        private UpdateDeclarationStatusActivity UpdateStatusToAcceptedErrors;
        private UpdateDeclarationStatusActivity UpdateStatusToErrored;
        private UpdateDeclarationStatusActivity UpdateStatusToLodgedErrors;
        private IfElseBranchActivity UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsAccepted;
        private IfElseBranchActivity UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsBlank;
        private IfElseBranchActivity UpdateStatusIfNotStoredForLaterTransmissionWhenIcsCodeIsLodged;
        private IfElseActivity CheckIcsCode;
        #endregion

        private class ProcessErrorCusresResponseActivityValidator : ActivityValidator
            {
            #region Overrides/Virtual Methods

            /// <summary>
            /// Throws rather than adding an error when given another type. The binding check runs
            /// only when the activity has a parent, so an activity validated on its own is not
            /// required to have BusinessObjectSummary.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
                {
                var activity = obj as ProcessErrorCusresResponseActivity;

                if (activity == null)
                    {
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType, obj.GetType(),
                        typeof(ProcessErrorCusresResponseActivity)));
                    }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                    {
                    CheckBusinessObjectProperty(activity, errors);
                    }

                return errors;
                }

            #endregion

            #region Helper Methods

            /// <summary>
            /// Passes when BusinessObjectSummary has either a value or a binding. Otherwise it adds
            /// error 5001, flagged as not a warning, with the property name as the error's
            /// property.
            /// </summary>
            private static void CheckBusinessObjectProperty(ProcessErrorCusresResponseActivity activity, ValidationErrorCollection errors)
                {
                if (activity.BusinessObjectSummary != null || activity.GetBinding(ProcessErrorCusresResponseActivity.BusinessObjectSummaryProperty) != null)
                    {
                    return;
                    }

                var propertyName = activity.GetMemberName(x => x.BusinessObjectSummary);
                var error = new ValidationError(
                    string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false,
                    propertyName);

                errors.Add(error);
                }

            #endregion
            }
    }
}

/*
 * Workflow activity that writes a new status onto one stored declaration and commits it to the
 * database when it runs. Its values live in dependency properties so a workflow can bind them.
 * Execute loads the record by the summary's Id, sets the status and modified time, sets or clears
 * the finalised time depending on the status, and saves. The nested validator, attached through
 * the attribute, checks the properties when the workflow is validated, but only for an activity
 * that has a parent.
 */
using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    /// <summary>
    /// Updates the status of a single Declaration (or "Declaration-like" object
    /// such as a declaration without MRN, or a reassessment).  All status updates that
    /// correspond to a Cusres message should occur here to provide a single point where
    /// status updates occur.
    /// </summary>
    // Since the workflow is run in a separate instance, it can't use any non serializable
    // objects (or objects that reference non serializable objects).  This includes stuff
    // like DataAccessFacet.  To get around this problem, an object is used to pass the
    // properties into the activity, and the data context is created in the
    // Execute method.
    // See: http://msdn.microsoft.com/en-us/library/ms735933(v=vs.90).aspx
    [ActivityValidator(typeof(UpdateDeclarationStatusValidator))]
    public class UpdateDeclarationStatusActivity : Activity
    {
        /// <summary>
        /// The registered name comes from a lambda, so renaming the property keeps the registration
        /// matching it. Execute reads only the Id of this summary.
        /// </summary>
        public static readonly DependencyProperty DeclarationProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateDeclarationStatusActivity>(x => x.Declaration),
            typeof (BusinessObjectSummary), typeof (UpdateDeclarationStatusActivity));

        /// <summary>
        /// The validator rejects the enum's default value, so this must be set to some other
        /// member.
        /// </summary>
        public static readonly DependencyProperty DeclarationStatusProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateDeclarationStatusActivity>(x => x.DeclarationStatus),
            typeof (DeclarationStatusEnum), typeof (UpdateDeclarationStatusActivity));

        public static readonly DependencyProperty TerminateWorkflowProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateDeclarationStatusActivity>(x => x.TerminateWorkflow),
            typeof (bool), typeof (UpdateDeclarationStatusActivity));

        /// <summary>
        /// Reads and writes go through the dependency property store, so bound values resolve when
        /// the workflow runs.
        /// </summary>
        public BusinessObjectSummary Declaration
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DeclarationProperty);
            }
            set
            {
                SetValue(DeclarationProperty, value);
            }
        }

        public DeclarationStatusEnum DeclarationStatus
        {
            get
            {
                return (DeclarationStatusEnum)GetValue(DeclarationStatusProperty);
            }
            set
            {
                SetValue(DeclarationStatusProperty, value);
            }
        }

        public bool TerminateWorkflow
        {
            get
            {
                return (bool)GetValue(TerminateWorkflowProperty);
            }
            set
            {
                SetValue(TerminateWorkflowProperty, value);
            }
        }

        public UpdateDeclarationStatusActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Stops before any data access if Declaration is null. The validator only checks that
            // a binding exists, not that it produces a value.
            Check.PropertyNotNull(Declaration, "Declaration");
            // The context is created on each run, and nothing is written until SaveChanges at the
            // end.
            var dataContext = DirectDataAccessFactory.Create();
            // Loads the record by the summary's Id and chains the setters. The modified time is
            // local time from DateTime.Now.
            var declaration = dataContext.Declaration(Declaration.Id)
                .DeclarationStatusID(DeclarationStatus)
                .DeclarationStatusModifiedTime(DateTime.Now);
            // Every Accepted variant stamps Finalised with the current time. For example,
            // AcceptedAndCleared sets it to now, while any other status except None clears it to
            // null. None leaves the stored Finalised value unchanged. DateTime.Now is read again
            // here, so it may differ slightly from the modified time.
            if (DeclarationStatus == DeclarationStatusEnum.Accepted
                || DeclarationStatus == DeclarationStatusEnum.AcceptedAndCleared
                || DeclarationStatus == DeclarationStatusEnum.AcceptedAndReleasedToQueenSWarehouse
                || DeclarationStatus == DeclarationStatusEnum.AcceptedAndSiezed
                || DeclarationStatus == DeclarationStatusEnum.AcceptedAndDeparted
                || DeclarationStatus == DeclarationStatusEnum.AcceptedAndDestroyed
                || DeclarationStatus == DeclarationStatusEnum.AcceptedAndFinalised)
                declaration.Finalised(DateTime.Now);
            else if (DeclarationStatus != DeclarationStatusEnum.None)
                declaration.Finalised(null);
            // SaveChanges follows Update, so the status, modified time and Finalised values are
            // persisted in one commit.
            declaration.Update();
            dataContext.SaveChanges();
            // Returns Closed synchronously, so the workflow moves on at once without waiting on
            // this activity.
            return ActivityExecutionStatus.Closed;
        }


        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "UpdateDeclarationStatusActivity";
        }


        private class UpdateDeclarationStatusValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateDeclarationStatusActivity;
                // Being handed any other activity type is treated as a usage error and throws,
                // rather than returning validation errors.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                        obj.GetType(), typeof (UpdateDeclarationStatusActivity)));
                var errors = base.ValidateProperties(manager, obj);
                // A standalone activity with no parent gets only the base errors, and both
                // property checks are skipped.
                if (activity.Parent != null)
                {
                    CheckDeclarationProperty(activity, errors);
                    CheckDeclarationStatusProperty(activity, errors);
                }
                return errors;
            }

            private static void CheckDeclarationProperty(UpdateDeclarationStatusActivity activity,
                ValidationErrorCollection errors)
            {
                // Requires a binding. A Declaration given as a literal value with no binding still
                // fails this check.
                if (activity.GetBinding(DeclarationProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.Declaration);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound,
                        propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckDeclarationStatusProperty(UpdateDeclarationStatusActivity activity,
                ValidationErrorCollection errors)
            {
                DeclarationStatusEnum declarationStatus = activity.DeclarationStatus;
                // Compares against the enum's zero value, so a status that was never set is
                // reported here.
                if (declarationStatus == default(DeclarationStatusEnum))
                {
                    string memberName = activity.GetMemberName(x => x.DeclarationStatus);
                    var validationError =
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeSetToANonDefaultValue, memberName),
                            5001, false, memberName);
                    errors.Add(validationError);
                }
            }
        }
    }
}

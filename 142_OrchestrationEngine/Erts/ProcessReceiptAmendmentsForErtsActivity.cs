/*
 * Builds a two-step workflow sequence that amends receipts and then deletes release notes. Its
 * three dependency properties (inventory summary, receipt amendments, current user id) are bound
 * to matching properties of the AmendErtsReceipts child. DeleteRedundantReleaseNotes reads its ids
 * from AmendErtsReceipts, so it is added second and runs after it. A nested validator requires
 * each input to be bound or set once the activity has a parent.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    using CYRETIX.Sequoia.Common.Resources;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.Activities;
    using CYRETIX.Common;
    using BusinessObjectModel;
    using BusinessObjectModel.ErtsReceiptAmendment;

    /// <summary>
    /// Attaching the validator makes workflow validation call ValidateProperties for every instance
    /// of this activity.
    /// </summary>
    [ActivityValidator(typeof(ProcessReceiptAmendmentsForErtsActivity.ProcessReceiptAmendmentsForErtsActivityValidator))]
    public class ProcessReceiptAmendmentsForErtsActivity : SequenceActivity
    {
        public static readonly DependencyProperty ErtsInventorySummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessReceiptAmendmentsForErtsActivity>(x => x.ErtsInventorySummary), typeof(BusinessObjectSummary), typeof(ProcessReceiptAmendmentsForErtsActivity));

        /// <summary>
        /// Gets/sets the ErtsInventorySummary property.
        /// </summary>
        public BusinessObjectSummary ErtsInventorySummary
        {
            get { return (BusinessObjectSummary)GetValue(ErtsInventorySummaryProperty); }
            set { SetValue(ErtsInventorySummaryProperty, value); }
        }

        public static readonly DependencyProperty ReceiptAmendmentsProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessReceiptAmendmentsForErtsActivity>(x => x.ReceiptAmendments), typeof(IList<ReceiptAmendment>), typeof(ProcessReceiptAmendmentsForErtsActivity));

        /// <summary>
        /// Gets/sets the ReceiptAmendments property.
        /// </summary>
        public ReadOnlyCollection<ReceiptAmendment> ReceiptAmendments
        {
            // The getter casts the stored value to ReadOnlyCollection<ReceiptAmendment>, so
            // reading a stored value of any other type throws InvalidCastException.
            get { return (ReadOnlyCollection<ReceiptAmendment>)GetValue(ReceiptAmendmentsProperty); }
            set { SetValue(ReceiptAmendmentsProperty, value); }
        }

        public static readonly DependencyProperty CurrentUserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessReceiptAmendmentsForErtsActivity>(x => x.CurrentUserId), typeof(Guid), typeof(ProcessReceiptAmendmentsForErtsActivity));

        /// <summary>
        /// Gets/sets the CurrentUserId property.
        /// </summary>
        public Guid CurrentUserId
        {
            get { return (Guid)GetValue(CurrentUserIdProperty); }
            set { SetValue(CurrentUserIdProperty, value); }
        }

        public ProcessReceiptAmendmentsForErtsActivity()
        {
            // Without this call the sequence has no children and no bindings.
            this.InitializeComponent();
        }

        private class ProcessReceiptAmendmentsForErtsActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as ProcessReceiptAmendmentsForErtsActivity;
                if (activity == null)
                {
                    // An object of another type is reported by exception rather than as a
                    // validation error.
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(ProcessReceiptAmendmentsForErtsActivity)));
                }

                // The property checks below append to the base errors instead of replacing them.
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // A parentless instance returns only the base errors, because the three checks are
                // skipped.
                if (activity.Parent != null)
                {
                    CheckErtsInventorySummary(activity, errors);
                    CheckReceiptAmendments(activity, errors);
                    CheckCurrentUserId(activity, errors);
                }

                return errors;
            }
        }

        private static void CheckErtsInventorySummary(ProcessReceiptAmendmentsForErtsActivity activity, ValidationErrorCollection errors)
        {
            // Passes when either a value or a binding exists; only when both are missing is error
            // 5001 added, and it is not a warning.
            if (activity.ErtsInventorySummary == null && activity.GetBinding(ErtsInventorySummaryProperty) == null)
            {
                var memberName = activity.GetMemberName(x => x.ErtsInventorySummary);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                errors.Add(error);
            }
        }

        private static void CheckReceiptAmendments(ProcessReceiptAmendmentsForErtsActivity activity, ValidationErrorCollection errors)
        {
            if (activity.ReceiptAmendments == null && activity.GetBinding(ReceiptAmendmentsProperty) == null)
            {
                var memberName = activity.GetMemberName(x => x.ReceiptAmendments);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                errors.Add(error);
            }
        }

        private static void CheckCurrentUserId(ProcessReceiptAmendmentsForErtsActivity activity, ValidationErrorCollection errors)
        {
            // Only a binding satisfies this check. Guid is a value type and is never null, so even
            // a directly set Guid still yields error 5001.
            if (activity.GetBinding(CurrentUserIdProperty) == null)
            {
                var memberName = activity.GetMemberName(x => x.CurrentUserId);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                errors.Add(error);
            }
        }

        /// <summary>
        /// Bindings find their source by Name, so renaming this activity or AmendErtsReceipts means
        /// updating the matching bind names here.
        /// </summary>
        [DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            var bindAmendErtsReceiptsRedundantReleaseNoteIds = new ActivityBind();
            var bindAmendErtsInventorySummaryCurrentUserId = new ActivityBind();
            var bindAmendErtsReceiptsErtsInventorySummary = new ActivityBind();
            var bindAmendErtsReceiptsReceiptAmendmentRecords = new ActivityBind();
            DeleteRedundantReleaseNotes = new DeleteRedundantReleaseNoteActivity();
            AmendErtsReceipts = new AmendReceiptForErtsActivity();
            // 
            // DeleteRedundantReleaseNotes
            // 
            DeleteRedundantReleaseNotes.Name = "DeleteRedundantReleaseNotes";
            // 
            // AmendErtsReceipts
            // 
            bindAmendErtsReceiptsRedundantReleaseNoteIds.Name = "AmendErtsReceipts";
            bindAmendErtsReceiptsRedundantReleaseNoteIds.Path = "RedundantReleaseNoteIds";
            DeleteRedundantReleaseNotes.SetBinding(DeleteRedundantReleaseNoteActivity.RedundantReleaseNoteIdsProperty, bindAmendErtsReceiptsRedundantReleaseNoteIds);
            bindAmendErtsInventorySummaryCurrentUserId.Name = "ProcessReceiptAmendmentsForErtsActivity";
            bindAmendErtsInventorySummaryCurrentUserId.Path = "CurrentUserId";
            bindAmendErtsReceiptsErtsInventorySummary.Name = "ProcessReceiptAmendmentsForErtsActivity";
            bindAmendErtsReceiptsErtsInventorySummary.Path = "ErtsInventorySummary";
            AmendErtsReceipts.Name = "AmendErtsReceipts";
            bindAmendErtsReceiptsReceiptAmendmentRecords.Name = "ProcessReceiptAmendmentsForErtsActivity";
            bindAmendErtsReceiptsReceiptAmendmentRecords.Path = "ReceiptAmendments";
            AmendErtsReceipts.SetBinding(AmendReceiptForErtsActivity.ErtsInventorySummaryProperty, bindAmendErtsReceiptsErtsInventorySummary);
            AmendErtsReceipts.SetBinding(AmendReceiptForErtsActivity.ReceiptAmendmentRecordsProperty, bindAmendErtsReceiptsReceiptAmendmentRecords);
            AmendErtsReceipts.SetBinding(AmendReceiptForErtsActivity.CurrentUserIdProperty, bindAmendErtsInventorySummaryCurrentUserId);
            // 
            // ProcessReceiptAmendmentsForErtsActivity
            // 
            this.Activities.Add(AmendErtsReceipts);
            this.Activities.Add(DeleteRedundantReleaseNotes);
            this.Name = "ProcessReceiptAmendmentsForErtsActivity";
            this.CanModifyActivities = false;

        }

        /// <summary>
        /// Runs first and is the binding source for the release note ids used by the next child.
        /// </summary>
        private AmendReceiptForErtsActivity AmendErtsReceipts;

        /// <summary>
        /// Runs second, so its bound RedundantReleaseNoteIds are read after AmendErtsReceipts has
        /// finished.
        /// </summary>
        private DeleteRedundantReleaseNoteActivity DeleteRedundantReleaseNotes;
    }
}

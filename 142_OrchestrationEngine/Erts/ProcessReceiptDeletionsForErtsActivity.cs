// Written for the build: the sequence that 199's ErtsReceiptAmendmentsWorkflow runs for the receipts to be deleted
// (ProcessErtsReceiptDeletions) and that no file held; built like ProcessReceiptAmendmentsForErtsActivity beside
// AmendReceiptForErtsActivity: DeleteReceiptForErtsActivity deletes the receipts, DeleteRedundantReleaseNoteActivity
// then deletes the release notes they leave without a receipt.
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    using System;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.ErtsReceiptAmendment;
    using CYRETIX.Sequoia.Common.Resources;

    /// <summary>
    /// Runs its two children in the order they are added in InitializeComponent:
    /// DeleteErtsReceipts, then DeleteRedundantReleaseNotes. The second child reads
    /// RedundantReleaseNoteIds from the first, so swapping the order would make it read that value
    /// before the first child has run.
    /// </summary>
    [ActivityValidator(typeof(ProcessReceiptDeletionsForErtsActivity.ProcessReceiptDeletionsForErtsActivityValidator))]
    public class ProcessReceiptDeletionsForErtsActivity : SequenceActivity
    {
        /// <summary>
        /// The name is taken from the ErtsInventorySummary property through GetMemberName, so the
        /// binding path "ErtsInventorySummary" in InitializeComponent has to match that property
        /// name.
        /// </summary>
        public static readonly DependencyProperty ErtsInventorySummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessReceiptDeletionsForErtsActivity>(x => x.ErtsInventorySummary), typeof(BusinessObjectSummary), typeof(ProcessReceiptDeletionsForErtsActivity));

        public BusinessObjectSummary ErtsInventorySummary
        {
            get { return (BusinessObjectSummary)GetValue(ErtsInventorySummaryProperty); }
            set { SetValue(ErtsInventorySummaryProperty, value); }
        }

        /// <summary>
        /// The receipt records are passed unchanged to DeleteErtsReceipts through a binding to this
        /// activity.
        /// </summary>
        public static readonly DependencyProperty ReceiptAmendmentRecordsProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessReceiptDeletionsForErtsActivity>(x => x.ReceiptAmendmentRecords), typeof(ReadOnlyCollection<ReceiptAmendment>), typeof(ProcessReceiptDeletionsForErtsActivity));

        public ReadOnlyCollection<ReceiptAmendment> ReceiptAmendmentRecords
        {
            get { return (ReadOnlyCollection<ReceiptAmendment>)GetValue(ReceiptAmendmentRecordsProperty); }
            set { SetValue(ReceiptAmendmentRecordsProperty, value); }
        }

        /// <summary>
        /// Guid is a value type and can never be null, so the validator accepts only a binding for
        /// this property, not a literal value.
        /// </summary>
        public static readonly DependencyProperty CurrentUserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessReceiptDeletionsForErtsActivity>(x => x.CurrentUserId), typeof(Guid), typeof(ProcessReceiptDeletionsForErtsActivity));

        public Guid CurrentUserId
        {
            get { return (Guid)GetValue(CurrentUserIdProperty); }
            set { SetValue(CurrentUserIdProperty, value); }
        }

        /// <summary>
        /// Builds the child tree and the bindings that forward this activity's inputs.
        /// </summary>
        public ProcessReceiptDeletionsForErtsActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Design-time check of the three inputs.
        /// </summary>
        private class ProcessReceiptDeletionsForErtsActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as ProcessReceiptDeletionsForErtsActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(ProcessReceiptDeletionsForErtsActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                // Inputs are checked only when the activity sits inside a parent, so an activity
                // with no parent raises no errors.
                if (activity.Parent != null)
                {
                    // Either a non-null value or a binding satisfies this check.
                    if (activity.ErtsInventorySummary == null && activity.GetBinding(ErtsInventorySummaryProperty) == null)
                        AddError(errors, activity.GetMemberName(x => x.ErtsInventorySummary));
                    if (activity.ReceiptAmendmentRecords == null && activity.GetBinding(ReceiptAmendmentRecordsProperty) == null)
                        AddError(errors, activity.GetMemberName(x => x.ReceiptAmendmentRecords));
                    // Any literal Guid, including Guid.Empty, still fails this check; only a
                    // binding passes.
                    if (activity.GetBinding(CurrentUserIdProperty) == null)
                        AddError(errors, activity.GetMemberName(x => x.CurrentUserId));
                }

                return errors;
            }

            private static void AddError(ValidationErrorCollection errors, string memberName)
            {
                // Error number 5001 (the same as 0x1389 in the other validator), reported as an
                // error rather than a warning.
                errors.Add(new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName));
            }
        }

        /// <summary>
        /// CanModifyActivities is true only while children are added and bound. The ActivityBind
        /// names refer to activities by their Name: "DeleteErtsReceipts" for the child, and this
        /// activity's own name, which is set at the end. Renaming either one breaks the bindings.
        /// </summary>
        [DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            var bindRedundantReleaseNoteIds = new ActivityBind();
            var bindErtsInventorySummary = new ActivityBind();
            var bindReceiptAmendmentRecords = new ActivityBind();
            var bindCurrentUserId = new ActivityBind();
            DeleteRedundantReleaseNotes = new DeleteRedundantReleaseNoteActivity();
            DeleteErtsReceipts = new DeleteReceiptForErtsActivity();

            DeleteRedundantReleaseNotes.Name = "DeleteRedundantReleaseNotes";
            bindRedundantReleaseNoteIds.Name = "DeleteErtsReceipts";
            bindRedundantReleaseNoteIds.Path = "RedundantReleaseNoteIds";
            DeleteRedundantReleaseNotes.SetBinding(DeleteRedundantReleaseNoteActivity.RedundantReleaseNoteIdsProperty, bindRedundantReleaseNoteIds);

            DeleteErtsReceipts.Name = "DeleteErtsReceipts";
            bindErtsInventorySummary.Name = "ProcessReceiptDeletionsForErtsActivity";
            bindErtsInventorySummary.Path = "ErtsInventorySummary";
            bindReceiptAmendmentRecords.Name = "ProcessReceiptDeletionsForErtsActivity";
            bindReceiptAmendmentRecords.Path = "ReceiptAmendmentRecords";
            bindCurrentUserId.Name = "ProcessReceiptDeletionsForErtsActivity";
            bindCurrentUserId.Path = "CurrentUserId";
            DeleteErtsReceipts.SetBinding(DeleteReceiptForErtsActivity.ErtsInventorySummaryProperty, bindErtsInventorySummary);
            DeleteErtsReceipts.SetBinding(DeleteReceiptForErtsActivity.ReceiptAmendmentRecordsProperty, bindReceiptAmendmentRecords);
            DeleteErtsReceipts.SetBinding(DeleteReceiptForErtsActivity.CurrentUserIdProperty, bindCurrentUserId);

            this.Activities.Add(DeleteErtsReceipts);
            this.Activities.Add(DeleteRedundantReleaseNotes);
            this.Name = "ProcessReceiptDeletionsForErtsActivity";
            this.CanModifyActivities = false;
        }

        /// <summary>
        /// Child that runs first; its Name is the target of the release-note binding.
        /// </summary>
        private DeleteReceiptForErtsActivity DeleteErtsReceipts;

        /// <summary>
        /// Child that runs second and is fed from DeleteErtsReceipts.
        /// </summary>
        private DeleteRedundantReleaseNoteActivity DeleteRedundantReleaseNotes;
    }
}

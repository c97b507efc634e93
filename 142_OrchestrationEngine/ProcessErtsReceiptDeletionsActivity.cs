/*
 * Runs ERTS receipt deletion as a two-step workflow sequence. A DeleteErtsReceiptActivity child
 * takes the inventory and receipt amendment records bound to this activity. A
 * DeleteErtsReleaseNoteActivity child then deletes the release notes that the first child exposes
 * as RedundantReleaseNotes. Both inputs are dependency properties, so their values arrive through
 * activity binds set by the enclosing workflow, and a nested validator reports each input that is
 * left unbound.
 */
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

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    [ActivityValidator(typeof(ProcessErtsReceiptDeletionsActivityValidator))]
    public class ProcessErtsReceiptDeletionsActivity
        : SequenceActivity
    {
        #region ProcessErtsReceiptDeletionsActivityValidator
        private class ProcessErtsReceiptDeletionsActivityValidator
            : ActivityValidator
        {
            /// <summary>
            /// Throws InvalidOperationException for any other activity type; otherwise adds the
            /// binding checks to the errors the base validator already found.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                ProcessErtsReceiptDeletionsActivity activity = obj as ProcessErtsReceiptDeletionsActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(ProcessErtsReceiptDeletionsActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // The binding checks run only when the activity has a parent, so validating it on
                // its own returns just the base errors.
                if (activity.Parent != null)
                {
                    CheckReceiptAmendmentRecords(activity, errors);

                    CheckErtsInventory(activity, errors);
                }

                return errors;
            }

            private static void CheckReceiptAmendmentRecords(ProcessErtsReceiptDeletionsActivity activity, ValidationErrorCollection errors)
            {
                // Any binding passes, whatever its path; an error is added only when no binding
                // exists.
                if (activity.GetBinding(ReceiptAmendmentRecordsProperty) != null)
                    return;

                var property = activity.GetMemberName(x => x.ReceiptAmendmentRecords);

                // Error number 5001 with isWarning set to false makes validation fail, and the
                // property name ties the error to the unbound property.
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, property), 5001, false, property);
                errors.Add(error);
            }

            private static void CheckErtsInventory(ProcessErtsReceiptDeletionsActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(ErtsInventoryProperty) != null)
                    return;

                var property = activity.GetMemberName(x => x.ErtsInventory);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property), 5001, false, property);
                errors.Add(error);
            }
        }
        #endregion

        /// <summary>
        /// Created and wired in InitializeComponent; kept as fields so the binds and the Activities
        /// list can refer to them.
        /// </summary>
        private DeleteErtsReceiptActivity DeleteErtsReceipts;
        private DeleteErtsReleaseNoteActivity DeleteRedundantReleaseNotes;

        /// <summary>
        /// Gets or sets the ERTS inventory.
        /// </summary>
        /// <value>The ERTS inventory.</value>
        public ErtsInventory ErtsInventory
        {
            get
            {
                return (ErtsInventory)GetValue(ErtsInventoryProperty);
            }

            set
            {
                SetValue(ErtsInventoryProperty, value);
            }
        }

        /// <summary>
        /// Registered under the name of DeleteErtsReceiptActivity's ErtsInventory member; values
        /// are stored through GetValue and SetValue so a workflow bind can supply them.
        /// </summary>
        public static readonly DependencyProperty ErtsInventoryProperty = DependencyProperty.Register(Utilities.GetMemberName<DeleteErtsReceiptActivity>(x => x.ErtsInventory), typeof(ErtsInventory), typeof(ProcessErtsReceiptDeletionsActivity));

        /// <summary>
        /// Gets or sets the receipt amendment records.
        /// </summary>
        /// <value>The receipt amendment records.</value>
        public ReadOnlyCollection<ReceiptAmendment> ReceiptAmendmentRecords
        {
            get
            {
                return (ReadOnlyCollection<ReceiptAmendment>)GetValue(ReceiptAmendmentRecordsProperty);
            }

            set
            {
                SetValue(ReceiptAmendmentRecordsProperty, value);
            }
        }

        public static readonly DependencyProperty ReceiptAmendmentRecordsProperty = DependencyProperty.Register(Utilities.GetMemberName<DeleteErtsReceiptActivity>(x => x.ReceiptAmendmentRecords), typeof(ReadOnlyCollection<ReceiptAmendment>), typeof(ProcessErtsReceiptDeletionsActivity));

        public ProcessErtsReceiptDeletionsActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the child tree while CanModifyActivities is true. The two receipt binds use this
        /// activity's name, so they read its own ErtsInventory and ReceiptAmendmentRecords. The
        /// release-note bind reads DeleteErtsReceipts.RedundantReleaseNotes. The receipts child is
        /// added first because the sequence runs children in order, and the release-note step
        /// consumes the receipt step's output.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            var ReleaseNotesToDeleteBind = new ActivityBind();
            var ErtsInventoryBind = new ActivityBind();
            var ReceiptAmendmentRecordsBind = new ActivityBind();
            this.DeleteRedundantReleaseNotes = new DeleteErtsReleaseNoteActivity();
            this.DeleteErtsReceipts = new DeleteErtsReceiptActivity();
            // 
            // DeleteRedundantReleaseNotes
            // 
            this.DeleteRedundantReleaseNotes.Name = "DeleteRedundantReleaseNotes";
            ReleaseNotesToDeleteBind.Name = "DeleteErtsReceipts";
            ReleaseNotesToDeleteBind.Path = "RedundantReleaseNotes";
            this.DeleteRedundantReleaseNotes.SetBinding(DeleteErtsReleaseNoteActivity.ReleaseNotesToDeleteProperty, ((ActivityBind)(ReleaseNotesToDeleteBind)));
            // 
            // DeleteErtsReceipts
            // 
            ErtsInventoryBind.Name = "ProcessErtsReceiptDeletionsActivity";
            ErtsInventoryBind.Path = "ErtsInventory";
            this.DeleteErtsReceipts.Name = "DeleteErtsReceipts";
            ReceiptAmendmentRecordsBind.Name = "ProcessErtsReceiptDeletionsActivity";
            ReceiptAmendmentRecordsBind.Path = "ReceiptAmendmentRecords";
            this.DeleteErtsReceipts.SetBinding(DeleteErtsReceiptActivity.ErtsInventoryProperty, ((ActivityBind)(ErtsInventoryBind)));
            this.DeleteErtsReceipts.SetBinding(DeleteErtsReceiptActivity.ReceiptAmendmentRecordsProperty, ((ActivityBind)(ReceiptAmendmentRecordsBind)));
            // 
            // ProcessErtsReceiptDeletionsActivity
            // 
            this.Activities.Add(this.DeleteErtsReceipts);
            this.Activities.Add(this.DeleteRedundantReleaseNotes);
            this.Name = "ProcessErtsReceiptDeletionsActivity";
            this.CanModifyActivities = false;
        }
    }
}

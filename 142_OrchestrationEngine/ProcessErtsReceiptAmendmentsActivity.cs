/*
 * A sequence activity that amends receipts in an ERTS inventory and then deletes the release notes
 * that step leaves redundant. The outer ErtsInventory and ReceiptAmendments values reach the
 * AmendErtsReceipts child only through ActivityBind objects. The DeleteRedundantReleaseNotes child
 * then reads that child's RedundantReleaseNotes. A nested validator runs once the activity has a
 * parent. It reports an error when ReceiptAmendments is not bound, or when ErtsInventory is
 * neither set nor bound.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    using System;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;

    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.ErtsReceiptAmendment;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Resources;

    /// <summary>
    /// The attribute attaches the nested validator, so the workflow validation pass calls it for
    /// every instance of this activity.
    /// </summary>
    [ActivityValidator(typeof(ProcessErtsReceiptAmendmentsActivityValidator))]
    public class ProcessErtsReceiptAmendmentsActivity : SequenceActivity
    {
        #region Fields

        /// <summary>
        /// The delete redundant release notes.
        /// </summary>
        private DeleteErtsReleaseNoteActivity DeleteRedundantReleaseNotes;

        /// <summary>
        /// Activites created in designer 
        /// </summary>
        private AmendErtsReceiptActivity AmendErtsReceipts;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///Constructor
        /// </summary>
        public ProcessErtsReceiptAmendmentsActivity()
        {
            // Builds both children and their bindings. The order of the Activities.Add calls is
            // the run order, so AmendErtsReceipts finishes before DeleteRedundantReleaseNotes
            // reads its RedundantReleaseNotes.
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// ErtsInventory
        /// </summary>
        public ErtsInventory ErtsInventory
        {
            get
            {
                // The value lives in ErtsInventoryProperty, so a parent workflow can bind it. The
                // AmendErtsReceipts child reads it through activityBind2, not from this getter.
                return
                    ((ErtsInventory)(base.GetValue(ProcessErtsReceiptAmendmentsActivity.ErtsInventoryProperty)));
            }
            set
            {
                base.SetValue(ProcessErtsReceiptAmendmentsActivity.ErtsInventoryProperty, value);
            }
        }

        /// <summary>
        /// ReceiptAmendments
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<ReceiptAmendment> ReceiptAmendments
        {
            get
            {
                // AmendErtsReceipts receives this collection as its ReceiptAmendmentRecords
                // through activityBind3.
                return
                    ((System.Collections.ObjectModel.ReadOnlyCollection<ReceiptAmendment>)
                     (base.GetValue(ProcessErtsReceiptAmendmentsActivity.ReceiptAmendmentsProperty)));
            }
            set
            {
                base.SetValue(ProcessErtsReceiptAmendmentsActivity.ReceiptAmendmentsProperty, value);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The initialize component.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            var activityBind1 = new ActivityBind();
            var activityBind2 = new ActivityBind();
            var activityBind3 = new ActivityBind();
            this.DeleteRedundantReleaseNotes = new DeleteErtsReleaseNoteActivity();
            this.AmendErtsReceipts = new AmendErtsReceiptActivity();

            // DeleteRedundantReleaseNotes
            this.DeleteRedundantReleaseNotes.Name = "DeleteRedundantReleaseNotes";
            activityBind1.Name = "AmendErtsReceipts";
            activityBind1.Path = "RedundantReleaseNotes";
            this.DeleteRedundantReleaseNotes.SetBinding(
                DeleteErtsReleaseNoteActivity.ReleaseNotesToDeleteProperty, 
                ((ActivityBind)(activityBind1)));

            // AmendErtsReceipts
            activityBind2.Name = "ProcessErtsReceiptAmendmentsActivity";
            activityBind2.Path = "ErtsInventory";
            this.AmendErtsReceipts.Name = "AmendErtsReceipts";
            activityBind3.Name = "ProcessErtsReceiptAmendmentsActivity";
            activityBind3.Path = "ReceiptAmendments";
            this.AmendErtsReceipts.SetBinding(
                AmendErtsReceiptActivity.ErtsInventoryProperty, 
                ((ActivityBind)(activityBind2)));
            this.AmendErtsReceipts.SetBinding(
                AmendErtsReceiptActivity.ReceiptAmendmentRecordsProperty, 
                ((ActivityBind)(activityBind3)));

            this.Activities.Add(this.AmendErtsReceipts);
            this.Activities.Add(this.DeleteRedundantReleaseNotes);

            // ProcessErtsReceiptAmendmentsActivity
            this.Name = "ProcessErtsReceiptAmendmentsActivity";
            this.CanModifyActivities = false;
        }

        #endregion

        #region Public Static Properties

        /// <summary>
        /// DependencyProperty for the ErtsInventory property.
        /// </summary>
        public static readonly DependencyProperty ErtsInventoryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<ProcessErtsReceiptAmendmentsActivity>(x => x.ErtsInventory), 
                typeof(ErtsInventory), 
                typeof(ProcessErtsReceiptAmendmentsActivity));

        /// <summary>
        /// DependencyProperty for the ReceiptAmendments property.
        /// </summary>
        public static readonly DependencyProperty ReceiptAmendmentsProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<ProcessErtsReceiptAmendmentsActivity>(
                    x => x.ReceiptAmendments), 
                typeof(System.Collections.Generic.IList<ReceiptAmendment>), 
                typeof(ProcessErtsReceiptAmendmentsActivity));

        #endregion

        /// <summary>
        /// Provides compile-time validation of activities at design-time,
        /// overriding base class implementations
        /// </summary>
        private class ProcessErtsReceiptAmendmentsActivityValidator : ActivityValidator
        {
            #region Public Methods

            /// <summary>
            ///  Virtual method provided by intermediate classes to validate activities and report validation errors
            /// </summary>
            /// <returns>
            ///  Returns a collection of ValidationError
            /// </returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Ensure it's the requested class type
                var activity = obj as ProcessErtsReceiptAmendmentsActivity;
                // The validator is only registered on this class, so any other object type is a
                // misuse and throws rather than adding a validation error.
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            WorkflowStringResources.InvalidActivityType, 
                            obj.GetType(), 
                            typeof(ProcessErtsReceiptAmendmentsActivity)));
                }

                // Create the errors collection
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Exit now if this object doesn't have parent yet, because we cannot really figure out our binding context yet.
                if (activity.Parent == null)
                {
                    // Bindings cannot be resolved without a parent, so only the base errors come
                    // back and neither property check runs.
                    return errors;
                }

                // Check for ReceiptAmendments and ErtsInventory
                CheckReceiptAmendments(activity, errors);
                // Both checks add to the same collection, so one pass can report both problems at
                // once.
                CheckErtsInventory(activity, errors);

                return errors;
            }

            #endregion

            #region Methods

            /// <summary>
            /// Checks that the ReceiptAmendments is bound
            /// </summary>
            /// <param name="activity">
            /// The activity.
            /// </param>
            /// <param name="errors">
            /// The errors.
            /// </param>
            private static void CheckReceiptAmendments(
                ProcessErtsReceiptAmendmentsActivity activity, 
                ValidationErrorCollection errors)
            {
                // Only a binding satisfies this check. A value assigned directly, with no binding,
                // still gets an error, unlike ErtsInventory.
                if (activity.GetBinding(ReceiptAmendmentsProperty) != null)
                {
                    return;
                }

                string member = activity.GetMemberName(x => x.ReceiptAmendments);
                // The arguments are error number 5001, isWarning false, and the property name. The
                // property name lets the designer attach the error to that property.
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, member),
                    5001, false, member);
                errors.Add(error);
            }

            /// <summary>
            /// Checks that the ErtsInventory is set
            /// </summary>
            /// <param name="activity">
            /// The activity.
            /// </param>
            /// <param name="errors">
            /// The errors.
            /// </param>
            private static void CheckErtsInventory(
                ProcessErtsReceiptAmendmentsActivity activity, 
                ValidationErrorCollection errors)
            {
                // The check passes when either condition holds. For example, a bound ErtsInventory
                // whose value is still null at design time raises no error. The error appears only
                // when the property is both unset and unbound.
                if (activity.ErtsInventory == null && activity.GetBinding(ErtsInventoryProperty) == null)
                {
                    string member = activity.GetMemberName(x => x.ErtsInventory);
                    // This uses the PropertyMustBeBoundOrNotNull message rather than
                    // PropertyMustBeBound, matching the looser rule checked above. The error
                    // number stays 5001.
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, member), 
                        5001, 
                        false, 
                        member);
                    errors.Add(error);
                }
            }

            #endregion
        }
    }
}

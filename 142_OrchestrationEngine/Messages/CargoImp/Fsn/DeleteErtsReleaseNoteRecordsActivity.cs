/*
 * Deletes every ERTS release note record that belongs to one ERTS inventory, as one step of a
 * workflow. Execute loads the inventory through a persistence manager and collects the IDs of its
 * release notes. It queues a delete for each ID through a direct data access context and commits
 * them all with a single save. The nested validator requires ErtsInventorySummary to be set or
 * bound whenever the activity has a parent.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
    #region Delete ERTS Release Note Records Related Actions

    [ActivityValidator(typeof (DeleteErtsReleaseNoteRecordsActivityValidator))]
    public class DeleteErtsReleaseNoteRecordsActivity : Activity
    {
        #region Dependency Properties

        // ReSharper disable InconsistentNaming
        public static DependencyProperty ErtsInventorySummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName((DeleteErtsReleaseNoteRecordsActivity x) => x.ErtsInventorySummary),
                typeof (BusinessObjectSummary), typeof (DeleteErtsReleaseNoteRecordsActivity));

        // ReSharper restore InconsistentNaming
        #endregion

        #region Public Properties

        public BusinessObjectSummary ErtsInventorySummary
        {
            get { return ((BusinessObjectSummary) (GetValue(ErtsInventorySummaryProperty))); }
            set { SetValue(ErtsInventorySummaryProperty, value); }
        }

        #endregion

        #region Constructors

        public DeleteErtsReleaseNoteRecordsActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Overriden Activity Members

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // This throws at run time when the summary is null, whereas the validator only checks
            // that a value or a binding exists.
            Guard.Check.PropertyNotNull(ErtsInventorySummary, this.GetMemberName(x => x.ErtsInventorySummary));

            var persistenceManagerFactory = new PersistenceManagerFactory();
            var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();
            var ertsInventory = ErtsInventorySummary.GetBusinessObject(persistenceManager) as ErtsInventory;
            // The loaded object must pass this guard before its release notes are read.
            Guard.Check.ValidBusinessObject<ErtsInventory>(ertsInventory);

            // ToArray takes a snapshot of the IDs, so the deletes go through the direct data
            // context by ID rather than through the persistence manager's objects; for example,
            // three release notes give three queued deletes.
            var ertsDeliveryIds = ertsInventory.ErtsReleaseNotes.Select(ertsReleaseNote => ertsReleaseNote.ErtsReleaseNoteID).ToArray();
            var dataContext = DirectDataAccessFactory.Create();

            // When the inventory has no release notes, the loop does nothing, but SaveChanges is
            // still called.
            foreach (var ertsDeliveryId in ertsDeliveryIds)
                dataContext.ErtsReleaseNote(ertsDeliveryId).Delete();

            // This single call commits all the queued deletes together.
            dataContext.SaveChanges();

            return ActivityExecutionStatus.Closed;
        }

        #endregion

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "DeleteErtsDeliveryRecordsActivity";
        }

        #region Validator

        private class DeleteErtsReleaseNoteRecordsActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DeleteErtsReleaseNoteRecordsActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DeleteErtsReleaseNoteRecordsActivity)));

                var validationErrors = base.ValidateProperties(manager, obj);

                // An activity with no parent is being validated on its own, so the binding check
                // is skipped and only the base errors are returned.
                if (activity.Parent == null) return validationErrors;

                CheckErtsInventorySummary(activity, validationErrors);

                return validationErrors;
            }

            private static void CheckErtsInventorySummary(DeleteErtsReleaseNoteRecordsActivity activity, ValidationErrorCollection errors)
            {

                // Either a directly set value or a binding satisfies the rule; only when both are
                // absent is error 5001 added, as an error rather than a warning.
                if (activity.ErtsInventorySummary == null &&
                    activity.GetBinding(ErtsInventorySummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.ErtsInventorySummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }

    #endregion
}

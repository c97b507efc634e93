/*
 * Workflow activity that loads the business object a summary refers to and decides whether that
 * ERTS inventory record and all its child inventories may be deleted, storing the answer in
 * ErtsInventoryCanBeDeleted. Execute guards its input, resolves the object through a freshly
 * created persistence manager, then checks the customs status code of the superior record and of
 * each child. A nested validator, wired in by the class attribute, reports an error when the
 * summary is neither set nor bound for an activity placed inside a workflow.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    /// <summary>
    /// The attribute makes workflow validation run the nested validator against every instance of
    /// this activity.
    /// </summary>
    [ActivityValidator(typeof(CanErtsSuperiorRecordBeDeletedActivity.CanErtsSuperiorRecordBeDeletedValidator))]
    public class CanErtsSuperiorRecordBeDeletedActivity : Activity
    {
        /// <summary>
        /// Being a dependency property lets the summary be bound to another activity's property,
        /// which the validator accepts in place of a literal value; the registered name comes from
        /// the lambda.
        /// </summary>
        public static DependencyProperty BusinessObjectSummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<CanErtsSuperiorRecordBeDeletedActivity>(x => x.BusinessObjectSummary),
            typeof(BusinessObjectSummary),
            typeof(CanErtsSuperiorRecordBeDeletedActivity));

        public BusinessObjectSummary BusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(BusinessObjectSummaryProperty);
            }
            set
            {
                SetValue(BusinessObjectSummaryProperty, value);
            }
        }

        /// <summary>
        /// Plain property rather than a dependency property; it stays false until Execute has run.
        /// </summary>
        public bool ErtsInventoryCanBeDeleted { get; set; }

        public CanErtsSuperiorRecordBeDeletedActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(BusinessObjectSummary, Utilities.GetMemberName<CanErtsSuperiorRecordBeDeletedActivity>(x => x.BusinessObjectSummary));

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            // The "as" cast yields null for an object of any other type, which the guard on the
            // next statement then rejects.
            var superiorRecord = BusinessObjectSummary.GetBusinessObject(persistenceManager) as ErtsInventory;

            Guard.Check.ValidBusinessObject<ErtsInventory>(superiorRecord);

            ErtsInventoryCanBeDeleted = CanMasterRecordBeDeleted(superiorRecord);

            // All work is synchronous, so the activity closes immediately.
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Stops at the first record that fails. Example: superior status empty, children "EC" and
        /// "XY" gives false at the second child; with no children only the superior decides.
        /// </summary>
        private bool CanMasterRecordBeDeleted(ErtsInventory superiorRecord)
        {
            if (!CanErtsInventoryRecordBeModified(superiorRecord))
                return false;

            foreach (var item in superiorRecord.ChildErtsInventories)
            {
                if (!CanErtsInventoryRecordBeModified(item))
                    return false;
            }
            return true;
        }

        private static bool CanErtsInventoryRecordBeModified(ErtsInventory ertsRecord)
        {
            // A missing customs status counts as an empty code, which is treated as modifiable.
            var customsStatus = ertsRecord.CustomsStatus.IsBusinessObjectNull()
                        ? string.Empty
                        : ertsRecord.CustomsStatus.Code;

            // Ordinary string equality, so the comparison is case-sensitive.
            return customsStatus == string.Empty ||
                   customsStatus == "EC" ||
                   customsStatus == "CX";
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "CanErtsSuperiorRecordBeDeletedActivity";
        }

        private class CanErtsSuperiorRecordBeDeletedValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CanErtsSuperiorRecordBeDeletedActivity;

                if(activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CanErtsSuperiorRecordBeDeletedActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // The summary check is skipped for an activity with no parent, such as the
                // activity checked on its own.
                if (activity.Parent != null)
                {
                    CheckBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckBusinessObjectSummary(CanErtsSuperiorRecordBeDeletedActivity activity, ValidationErrorCollection errors)
            {
                // Either a literal value or a binding satisfies the requirement.
                if(activity.BusinessObjectSummary == null && activity.GetBinding(BusinessObjectSummaryProperty) == null)
                {
                    var parameterName = activity.GetMemberName(x => x.BusinessObjectSummary);
                    var warningMessage = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, parameterName);
                    // The false isWarning argument makes this a validation error rather than a
                    // warning.
                    var error = new ValidationError(warningMessage, 5001, false, parameterName);
                    errors.Add(error);
                }
            }
        }
    }
}

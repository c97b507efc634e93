/*
 * Builds a list of ErtsInventory IDs that need an FRC transmission, starting from one inventory
 * record and following its chain of parent records. Execute loads the record named by the bound
 * summary through a new persistence manager, adds it if it qualifies, then hands off to a
 * recursive walk up the parents. The walk adds each qualifying parent and stops at the first
 * missing parent or at a parent that does not require transmission. A nested validator reports an
 * error at design time when the summary is neither set nor bound.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    /// <summary>
    /// Checks the specified ErtsInventory, if it requires FRC to be sent
    /// it adds it to the list of ErtsInventories that is produced by the
    /// activity.  The parent record is then checked and so on until a parent
    /// record is found that does not require a transmission.
    /// </summary>
    [ActivityValidator(typeof(GetListOfRecordsToSendFromErtsInventoryActivity.GetListOfRecordsToSendFromErtsInventoryActivityValidator))]
    public class GetListOfRecordsToSendFromErtsInventoryActivity : Activity
    {
        /// <summary>
        /// Registered as a dependency property so the summary can be bound from another activity
        /// instead of being set directly.
        /// </summary>
        public static readonly DependencyProperty ErtsInventorySummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<GetListOfRecordsToSendFromErtsInventoryActivity>(
                    x => x.ErtsInventorySummary),
                typeof(BusinessObjectSummary),
                typeof(GetListOfRecordsToSendFromErtsInventoryActivity));

        /// <summary>
        /// Shared by Execute and the parent walk; the Contains checks before each Add keep every ID
        /// in it unique.
        /// </summary>
        private readonly Collection<Guid> m_RecordsToSend = new Collection<Guid>();

        public GetListOfRecordsToSendFromErtsInventoryActivity()
        {
            InitializeComponent();
        }

        public BusinessObjectSummary ErtsInventorySummary
        {
            get { return (BusinessObjectSummary) GetValue(ErtsInventorySummaryProperty); }
            set { SetValue(ErtsInventorySummaryProperty, value); }
        }

        /// <summary>
        /// Wraps the live collection rather than copying it, so callers see later additions but
        /// cannot add or remove IDs themselves.
        /// </summary>
        public ReadOnlyCollection<Guid> ErtsInventoryIdsToSend
        {
            get { return new ReadOnlyCollection<Guid>(m_RecordsToSend); }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Fails here when the summary resolves to null at run time, before any persistence
            // work starts.
            Check.PropertyNotNull(
                ErtsInventorySummary,
                ExtentionMethods.GetMemberName<GetListOfRecordsToSendFromErtsInventoryActivity, BusinessObjectSummary>(
                    this, activity => activity.ErtsInventorySummary));

            // Get our persistence manager
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            // Get our ErtsInventory
            var ertsInventory = ErtsInventorySummary.GetBusinessObject(persistenceManager) as ErtsInventory;
            Check.ValidBusinessObject<ErtsInventory>(ertsInventory);

            // All three tests must pass for the start record: a record created 200 days ago fails
            // the date test, so it is skipped and its parents are never examined.
            if (ertsInventory.FrcTransmissionRequired &&
                !m_RecordsToSend.Contains(ertsInventory.ErtsInventoryID) &&
                ertsInventory.CreatedOn > DateTime.Now.AddDays(-180))
            {
                m_RecordsToSend.Add(ertsInventory.ErtsInventoryID);
                // Runs only when the start record was added.
                CheckParentForTransmissionRequest(ertsInventory);
            }

            return ActivityExecutionStatus.Closed;
        }

        private void CheckParentForTransmissionRequest(ErtsInventory ertsInventory)
        {
            // The walk ends when there is no parent or when the parent does not require
            // transmission.
            if (!ertsInventory.ParentErtsInventory.IsBusinessObjectNull() &&
                ertsInventory.ParentErtsInventory.FrcTransmissionRequired)
            {
                // A parent that is already listed or older than 180 days is left out, but the walk
                // still moves on to its own parent.
                if (!m_RecordsToSend.Contains(ertsInventory.ParentErtsInventory.ErtsInventoryID)
                    && ertsInventory.ParentErtsInventory.CreatedOn > DateTime.Now.AddDays(-180))
                    m_RecordsToSend.Add(ertsInventory.ParentErtsInventory.ErtsInventoryID);

                // Recursion depth equals the number of consecutive ancestors that require
                // transmission.
                CheckParentForTransmissionRequest(ertsInventory.ParentErtsInventory);
            }
        }

        private static void CheckErtsInventorySummary(GetListOfRecordsToSendFromErtsInventoryActivity activity,
            ValidationErrorCollection errors)
        {
            // A binding counts as valid even though its value is unknown at design time.
            if (activity.ErtsInventorySummary == null && activity.GetBinding(ErtsInventorySummaryProperty) == null)
            {
                string propertyName =
                    ExtentionMethods.GetMemberName<GetListOfRecordsToSendFromErtsInventoryActivity,
                        BusinessObjectSummary>(activity, x => x.ErtsInventorySummary);

                // The false argument marks this as an error rather than a warning, and 5001 is its
                // error number.
                var error = new ValidationError(
                    string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                    5001, false, propertyName);
                errors.Add(error);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "GetListOfRecordsToSendFromErtsInventoryActivity";
        }

        #endregion

        #region Nested type: GetListOfRecordsToSendFromErtsInventoryActivityValidator

        private class GetListOfRecordsToSendFromErtsInventoryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetListOfRecordsToSendFromErtsInventoryActivity;
                // Fails loudly when the validator is attached to some other activity type.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                        obj.GetType(), typeof (GetListOfRecordsToSendFromErtsInventoryActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The summary check runs only once the activity sits inside a parent activity.
                if (activity.Parent != null)
                {
                    CheckErtsInventorySummary(activity, errors);
                }

                return errors;
            }
        }

        #endregion
    }
}

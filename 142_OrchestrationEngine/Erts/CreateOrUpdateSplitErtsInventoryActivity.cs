/*
 * Runs the split amendment for a serialised inventory record. The RecordToSplit child is bound to
 * ErtsInventoryBusinessObjectSummary, and a rule then decides whether the consignment may be
 * split. If it may, a message is sent using UserId and ProcessUri. On success, each subordinate
 * split goes to a delete-or-update child, a lone remaining split is deleted, and the parent's
 * status follows whether any splits remain; on failure, the parent and each split get failed
 * statuses. If it may not be split, the parent is reset to created and each split gets a failed
 * status, with the handlers here feeding CurrentSplitRecord and LastSplitToDelete to those
 * children.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    #region usings

    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.Activities;
    using System.Workflow.Runtime;
    using System.Workflow.ComponentModel.Compiler;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.DirectDataAccess;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using FensaFen.Persistence;

    #endregion usings

    /// <summary>
    /// Create or delete split records based on the count of split records on the serialised inventory record.
    /// </summary>
    [ActivityValidator(typeof(CreateOrUpdateSplitErtsInventoryActivity.CreateOrUpdateSplitErtsInventoryActivityValidator))]
    public partial class CreateOrUpdateSplitErtsInventoryActivity : SequenceActivity
    {
        #region Dependency properties

        /// <summary>
        /// Registered under the property's own name, taken from the lambda, so that name-based
        /// bindings such as the RecordToSplit path resolve to it.
        /// </summary>
        public static DependencyProperty ErtsInventoryBusinessObjectSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<CreateOrUpdateSplitErtsInventoryActivity>(activity => activity.ErtsInventoryBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(CreateOrUpdateSplitErtsInventoryActivity));

        public static DependencyProperty UserIdProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<CreateOrUpdateSplitErtsInventoryActivity>(activity => activity.UserId), typeof(Guid), typeof(CreateOrUpdateSplitErtsInventoryActivity));

        #endregion Dependency properties

        #region Properties

        /// <summary>
        /// The previous ERTS record business object
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary ErtsInventoryBusinessObjectSummary
        {
            get { return ((BusinessObjectSummary)(base.GetValue(ErtsInventoryBusinessObjectSummaryProperty))); }
            set { base.SetValue(ErtsInventoryBusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// The ID of the user creating the inventory record
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public Guid UserId
        {
            get { return ((Guid)(base.GetValue(UserIdProperty))); }
            set { base.SetValue(UserIdProperty, value); }
        }

        /// <summary>
        /// The CCS UK process URI.
        /// </summary>
        public static ProcessUri ProcessUri
        {
            get
            {
                // A new instance is built on each read; the message-sending child binds its
                // destination process to this property.
                return new ProcessUri("process://cuscar.fcs.ccsuk");
            }
        }

        #endregion Properties

        #region Local variables

        private BusinessObjectSummary m_CurrentSplitRecord;

        /// <summary>
        /// Set by ProcessNextSplitRecord before each loop pass. The delete-or-update and
        /// failed-status children read it through activity bindings, so the getter has to stay
        /// public.
        /// </summary>
        public BusinessObjectSummary CurrentSplitRecord
        {
            get { return m_CurrentSplitRecord; }
            private set { m_CurrentSplitRecord = value; }
        }

        private BusinessObjectSummary m_LastSplitToDelete;

        /// <summary>
        /// Set only by CheckForLoneSplitRecord when exactly one child split is left;
        /// DeleteLastSplitRecord is bound to it.
        /// </summary>
        public BusinessObjectSummary LastSplitToDelete
        {
            get { return m_LastSplitToDelete; }
            private set { m_LastSplitToDelete = value; }
        }

        /// <summary>
        /// Position in RecordToSplit.SubordinateRecordPrimaryKeys, shared by all three split loops.
        /// It starts at zero and is never reset, because the if/else branches allow only one of
        /// those loops to run per execution.
        /// </summary>
        private int m_SubordinateRecordIndex;

        #endregion Local variables

        #region Constructor

        public CreateOrUpdateSplitErtsInventoryActivity()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Condition test methods

        /// <summary>
        /// Condition handler wired to all three while loops.
        /// </summary>
        private void ProcessNextSplitRecord(object sender, ConditionalEventArgs e)
        {
            e.Result = ProcessNextSplitRecord();
        }

        private bool ProcessNextSplitRecord()
        {
            bool more;
            // Example: with three keys the condition returns true while CurrentSplitRecord is
            // built from keys 0, 1 and 2; then the index equals 3 and the loop stops. With no
            // keys, the loop body never runs.
            if (m_SubordinateRecordIndex == RecordToSplit.SubordinateRecordPrimaryKeys.Length)
                more = false;
            else
            {
                CurrentSplitRecord = BusinessObjectSummary.Create(RecordToSplit.SubordinateRecordPrimaryKeys[m_SubordinateRecordIndex], typeof(ErtsInventory));
                m_SubordinateRecordIndex++;
                more = true;
            }
            return more;
        }

        /// <summary>
        /// Condition for the branch that deletes a final split. It is evaluated after the
        /// delete-or-update loop in the success branch and reloads the parent through a new
        /// persistence manager.
        /// </summary>
        private void CheckForLoneSplitRecord(object sender, ConditionalEventArgs e)
        {
            PersistenceManager manager = new PersistenceManagerFactory().CreatePersistenceManager();
            ErtsInventory inventoryRecord = RecordToSplit.BusinessObjectSummary.GetBusinessObject(manager) as ErtsInventory;
            // When the parent cannot be loaded, e.Result keeps its default of false, so nothing is
            // deleted.
            if (inventoryRecord.IsBusinessObjectNull())
            {
                // this will be caught by the check for splitableness and the correct error will be generated
            }
            else
            {
                if (
                    inventoryRecord.ChildErtsInventories.Count == 1
                )
                    LastSplitToDelete = BusinessObjectSummary.Create(inventoryRecord.ChildErtsInventories[0]);
                // True only when a single child remains and its summary has been stored for
                // DeleteLastSplitRecord.
                e.Result = (LastSplitToDelete != null);
            }
        }

        /// <summary>
        /// Chooses the parent's final status after the lone-split check: true leads to
        /// ConsignmentSplit, and false falls through to ConsignmentCreated. A parent that cannot be
        /// loaded also gives false.
        /// </summary>
        private void DoesRecordtoSplitHaveAnySplitsLeft(object sender, ConditionalEventArgs e)
        {
            PersistenceManager manager = new PersistenceManagerFactory().CreatePersistenceManager();
            ErtsInventory inventoryRecord = RecordToSplit.BusinessObjectSummary.GetBusinessObject(manager) as ErtsInventory;
            if (inventoryRecord.IsBusinessObjectNull())
            {
                // this will be caught by the check for splitableness and the correct error will be generated
            }
            else
                e.Result = inventoryRecord.ChildErtsInventories.Count > 0;
        }

        #endregion Condition test methods

        #region Validator

        /// <summary>
        /// Checks that the inventory record and the user ID are set or bound.
        /// </summary>
        private class CreateOrUpdateSplitErtsInventoryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CreateOrUpdateSplitErtsInventoryActivity activity = obj as CreateOrUpdateSplitErtsInventoryActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateOrUpdateSplitErtsInventoryActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                // Properties are checked only once the activity sits inside a workflow; on its own
                // design surface it has no parent, so no errors are added.
                if (activity.Parent != null)
                {
                    CheckErtsInventory(activity, errors);
                    CheckUserId(activity, errors);
                }
                return errors;
            }

            private static void CheckUserId(CreateOrUpdateSplitErtsInventoryActivity activity, ValidationErrorCollection errors)
            {
                // An empty Guid counts as unset unless a binding will supply the value at run
                // time.
                if (activity.UserId == Guid.Empty && activity.GetBinding(CreateOrUpdateSplitErtsInventoryActivity.UserIdProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.UserId);
                    // Both checks report error number 5001 as an error rather than a warning and
                    // name the missing property.
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckErtsInventory(CreateOrUpdateSplitErtsInventoryActivity activity, ValidationErrorCollection errors)
            {
                // A null summary is accepted when a binding will provide it during execution.
                if (activity.ErtsInventoryBusinessObjectSummary == null && activity.GetBinding(CreateOrUpdateSplitErtsInventoryActivity.ErtsInventoryBusinessObjectSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.ErtsInventoryBusinessObjectSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion Validator
    }
}

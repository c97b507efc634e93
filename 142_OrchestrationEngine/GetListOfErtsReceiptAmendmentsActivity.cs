namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using System.Workflow.ComponentModel;
    using System.Collections.ObjectModel;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.ErtsReceiptAmendment;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
    using System.Workflow.ComponentModel.Compiler;

    /// <summary>
    /// Activity used to retrieve list of receipt amendments to update.
    /// </summary>
    [ActivityValidator(typeof(GetListOfErtsReceiptAmendmentsActivity.GetListOfErtsReceiptAmendmentsActivityValidator))]
    public class GetListOfErtsReceiptAmendmentsActivity : Activity
	{
        /// <summary>
        /// Identifies the <see cref="ReceiptAmendmentCoordinator"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ReceiptAmendmentCoordinatorProperty =
            DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<GetListOfErtsReceiptAmendmentsActivity>(x => x.ReceiptAmendmentCoordinator), typeof(CYRETIX.Sequoia.Common.WcfObject), typeof(GetListOfErtsReceiptAmendmentsActivity));

        /// <summary>
        /// Coordinate of the receipt amendments to be updated.
        /// </summary>
        public CYRETIX.Sequoia.Common.WcfObject ReceiptAmendmentCoordinator
        {
            get { return (CYRETIX.Sequoia.Common.WcfObject)GetValue(ReceiptAmendmentCoordinatorProperty); }
            set { SetValue(ReceiptAmendmentCoordinatorProperty, value); }
        }

        private PersistenceManager m_PersistenceManager;

        /// <summary>
        /// Receipts to be created.
        /// </summary>
        private List<ReceiptAmendment> m_ReceiptsToCreate = new List<ReceiptAmendment>();

        /// <summary>
        /// Receipts to be deleted.
        /// </summary>
        private List<ReceiptAmendment> m_ReceiptsToDelete = new List<ReceiptAmendment>();

        /// <summary>
        /// Receipts to be amended.
        /// </summary>
        private List<ReceiptAmendment> m_ReceiptsToAmend = new List<ReceiptAmendment>();

        /// <summary>
        /// ERTS inventory record.
        /// </summary>
        public CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory ErtsInventoryRecord { get; private set; }

        /// <summary>
        /// Receipts to be created.
        /// </summary>
        public ReadOnlyCollection<ReceiptAmendment> ReceiptsToBeCreated
        {
            get { return new ReadOnlyCollection<ReceiptAmendment>(m_ReceiptsToCreate); }
        }

        /// <summary>
        /// Receipts to be amended.
        /// </summary>
        public ReadOnlyCollection<ReceiptAmendment> ReceiptsToBeAmended
        {
            get { return new ReadOnlyCollection<ReceiptAmendment>(m_ReceiptsToAmend); }
        }

        /// <summary>
        /// Receipts to be deleted.
        /// </summary>
        public ReadOnlyCollection<ReceiptAmendment> ReceiptsToBeDeleted
        {
            get { return new ReadOnlyCollection<ReceiptAmendment>(m_ReceiptsToDelete); }
        }

        /// <summary>
        /// Original amount of ERTS pieces received.
        /// </summary>
        public int OriginalPiecesReceived { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetListOfErtsReceiptAmendmentsActivity"/> class.
        /// </summary>
        public GetListOfErtsReceiptAmendmentsActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (ReceiptAmendmentCoordinator.GetType() != typeof(ErtsReceiptAmendmentCoordinator))
                throw new InvalidPropertyValueException(string.Format(Resources.PropertyMustBeOfCertainTypeError, this.GetMemberName(activity => activity.ReceiptAmendmentCoordinator), typeof(ErtsReceiptAmendmentCoordinator).FullName));

            var erts = (ErtsReceiptAmendmentCoordinator)ReceiptAmendmentCoordinator;
            var factory = new PersistenceManagerFactory();
            m_PersistenceManager = factory.CreatePersistenceManager();

            ErtsInventoryRecord = RetrieveErtsInventory(erts.ErtsInventoryRecord);
            OriginalPiecesReceived = ErtsInventoryRecord.PiecesReceived;
            m_ReceiptsToAmend = erts.ReceiptAmendmentRecords.Where(receipt => !receipt.IsNewReceipt && !receipt.IsForDeletion).ToList();
            m_ReceiptsToCreate = erts.ReceiptAmendmentRecords.Where(receipt => receipt.IsNewReceipt).ToList();
            m_ReceiptsToDelete = erts.ReceiptAmendmentRecords.Where(receipt => receipt.IsForDeletion).ToList();

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Get ERTS inventory based on the given primary key value.
        /// </summary>
        /// <param name="objectSummary">Summary of the related object to retrieve.</param>
        /// <returns></returns>
        private ErtsInventory RetrieveErtsInventory(BusinessObjectSummary objectSummary)
        {
            var type = Type.GetType(objectSummary.BusinessObjectType);
            var query = new RdbQuery(type, objectSummary.PrimaryKeyName, EntityQueryOp.EQ, objectSummary.Id);

            return m_PersistenceManager.GetEntity<ErtsInventory>(query);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "GetListOfErtsReceiptAmendmentsActivity";
        }

        #region " Validator "

        /// <summary>
        /// GetListOfErtsReceiptAmendmentsActivityValidator class.
        /// </summary>
        private class GetListOfErtsReceiptAmendmentsActivityValidator : ActivityValidator
        {
            #region Methods (2)

            // Public Methods (1) 

        
        /// <summary>
        /// Validates the properties.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException">Thrown when the object is not a <see cref="GetListOfErtsReceiptAmendmentsActivity"/>.</exception>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetListOfErtsReceiptAmendmentsActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetListOfErtsReceiptAmendmentsActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckReceiptAmendmentCoordinatorProperty(activity, errors);
                }

                return errors;
            }

            // Private Methods (1) 

        
        /// <summary>
        /// Checks the receipt amendment coordinator property.
        /// </summary>
        /// <param name="activity">The activity.</param>
        /// <param name="errors">The errors.</param>
            private static void CheckReceiptAmendmentCoordinatorProperty(GetListOfErtsReceiptAmendmentsActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(ReceiptAmendmentCoordinatorProperty) != null)
                    return;

                var propName = activity.GetMemberName(x => x.ReceiptAmendmentCoordinator);
                var err = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propName), 5001, false, propName);

                errors.Add(err);
            }

            #endregion Methods 
        }

        #endregion
    }
}

#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.ErtsReceiptAmendment;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
using FensaFen.Persistence;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    /// <summary>
    /// Completes the Get List of Receipt Amendments activity inside the Erts Inventory Amendment Workflow.
    /// Splits the receipt amendments of the ReceiptAmendmentCoordinator into the receipts to be created, amended and deleted,
    /// and exposes the summary and the original pieces received of the ERTS inventory.
    /// </summary>
    [ActivityValidator(typeof(GetListOfReceiptAmendmentsActivity.GetListOfReceiptAmendmentsActivityValidator))] 
    public class GetListOfReceiptAmendmentsActivity : System.Workflow.ComponentModel.Activity
    {
        /// <summary>
        /// Holds the list of receipts to be created.
        /// </summary>
        List<ReceiptAmendment> m_ReceiptsToCreate = new List<ReceiptAmendment>();

        /// <summary>
        /// Holds the list of receipts to be deleted.
        /// </summary>
        List<ReceiptAmendment> m_ReceiptsToDelete = new List<ReceiptAmendment>();

        /// <summary>
        /// Holds the list of receipts to be amended.
        /// </summary>
        List<ReceiptAmendment> m_ReceiptsToAmend = new List<ReceiptAmendment>();

        /// <summary>
        /// Initializes a new instance of the <see cref="GetListOfReceiptAmendmentsActivity"/> class.
        /// </summary>
        public GetListOfReceiptAmendmentsActivity()
        {
            InitializeComponent();
        }

        #region Public Members

        /// <summary>
        /// Dependency property for <see cref="ReceiptAmendmentCoordinator"/> property.
        /// </summary>
        public static readonly DependencyProperty ReceiptAmendmentCoordinatorProperty = DependencyProperty.Register(Utilities.GetMemberName<GetListOfReceiptAmendmentsActivity>(x => x.ReceiptAmendmentCoordinator), typeof(WcfObject), typeof(GetListOfReceiptAmendmentsActivity));

        /// <summary>
        /// If <see cref="ReceiptAmendmentCoordinator"/> is not set or null,
        /// a <see cref="InvalidPropertyValueException"/> will be thrown.
        /// </summary>
        public WcfObject ReceiptAmendmentCoordinator
        {
            get { return (WcfObject)GetValue(ReceiptAmendmentCoordinatorProperty); }
            set { SetValue(ReceiptAmendmentCoordinatorProperty, value); }
        }
       
        /// <summary>
        /// Gets the receipts to be created.
        /// </summary>
        /// <value>The receipts to be created.</value>
        public ReadOnlyCollection<ReceiptAmendment> ReceiptsToBeCreated { get { return new ReadOnlyCollection<ReceiptAmendment>(m_ReceiptsToCreate); } }

        /// <summary>
        /// Gets the receipts to be amended.
        /// </summary>
        /// <value>The receipts to be amended.</value>
        public ReadOnlyCollection<ReceiptAmendment> ReceiptsToBeAmended { get { return new ReadOnlyCollection<ReceiptAmendment>(m_ReceiptsToAmend); } }

        /// <summary>
        /// Gets the receipts to be deleted.
        /// </summary>
        /// <value>The receipts to be deleted.</value>
        public ReadOnlyCollection<ReceiptAmendment> ReceiptsToBeDeleted { get { return new ReadOnlyCollection<ReceiptAmendment>(m_ReceiptsToDelete); } }

        /// <summary>
        /// Holds the <see cref="BusinessObjectSummary"/> of a retrieved <see cref="ErtsInventory"/>.
        /// </summary>
        /// <value>The ERTS inventory summary.</value>
        public BusinessObjectSummary ErtsInventorySummary { get; private set; }

        /// <summary>
        /// The currently available piece count for the ERTS inventory before an amendment is applied.
        /// </summary>
        /// <value>The original pieces received.</value>
        public int OriginalPiecesReceived { get; private set; }

        #endregion Public Members

        /// <summary>
        /// Executes when the activity is scheduled to run.
        /// Creates the m_receiptsToCreate, m_receiptsToDelete and m_receiptsToAmend lists.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (ReceiptAmendmentCoordinator.GetType() != typeof(ErtsReceiptAmendmentCoordinator))
            {
                throw new InvalidPropertyValueException(string.Format(Resources.PropertyMustBeOfCertainTypeError, this.GetMemberName(activity => activity.ReceiptAmendmentCoordinator), typeof(ErtsReceiptAmendmentCoordinator).FullName));
            }

            ErtsReceiptAmendmentCoordinator receiptAmendmentCoordinator = (ErtsReceiptAmendmentCoordinator)ReceiptAmendmentCoordinator;

            PersistenceManager persistenceMgr = new PersistenceManagerFactory().CreatePersistenceManager();
            var ertsInventory = receiptAmendmentCoordinator.ErtsInventoryRecord.GetBusinessObject(persistenceMgr) as ErtsInventory;

            Guard.Check.ValidBusinessObject<ErtsInventory>(ertsInventory);

            OriginalPiecesReceived = ertsInventory.PiecesReceived;
            ErtsInventorySummary = receiptAmendmentCoordinator.ErtsInventoryRecord;

            GetListsOfAmendments(receiptAmendmentCoordinator);
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Splits the receipt amendment records into lists based on type of amendment.
        /// </summary>
        /// <param name="receiptAmendmentCoordinator">The receipt amendment coordinator.</param>
        private void GetListsOfAmendments(ErtsReceiptAmendmentCoordinator receiptAmendmentCoordinator)
        { 
            m_ReceiptsToAmend = receiptAmendmentCoordinator.ReceiptAmendmentRecords.Where(receipt => !receipt.IsNewReceipt && !receipt.IsForDeletion).ToList();
            m_ReceiptsToCreate = receiptAmendmentCoordinator.ReceiptAmendmentRecords.Where(receipt => receipt.IsNewReceipt).ToList();
            m_ReceiptsToDelete = receiptAmendmentCoordinator.ReceiptAmendmentRecords.Where(receipt => receipt.IsForDeletion).ToList();
        }

        /// <summary>
        /// Checks that the receipt amendment coordinator is bound or not null.
        /// </summary>
        /// <param name="activity">The activity.</param>
        /// <param name="errors">The errors.</param>
        private static void CheckReceiptAmendmentCoordinator(GetListOfReceiptAmendmentsActivity activity, ValidationErrorCollection errors)
        {
            if (activity.ReceiptAmendmentCoordinator == null
                && activity.GetBinding(GetListOfReceiptAmendmentsActivity.ReceiptAmendmentCoordinatorProperty) == null)
            {
                string propertyName = activity.GetMemberName(x => x.ReceiptAmendmentCoordinator);
                ValidationError error =
                    new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        5001, false,
                        propertyName);
                errors.Add(error);
            }
        }

        /// <summary>
        /// Provides validations for the <see cref="GetListOfReceiptAmendmentsActivity"/> activity.
        /// </summary>
        class GetListOfReceiptAmendmentsActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Returns any validation errors against the activity.
            /// Also used for special validation logic dependent on the entire Activity graph.
            /// </summary>
            /// <param name="manager">A <see cref="T:System.Workflow.ComponentModel.Compiler.ValidationManager"/> for the validation.</param>
            /// <param name="obj">The <see cref="T:System.Object"/> to validate.</param>
            /// <returns>
            /// Any <see cref="T:System.Workflow.ComponentModel.Compiler.ValidationError"/>s for the <paramref name="obj"/> parameter.
            /// </returns>
            /// <exception cref="InvalidOperationException">Thrown if obj is not an instance of <see cref="GetListOfReceiptAmendmentsActivity" />.</exception>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetListOfReceiptAmendmentsActivity activity = obj as GetListOfReceiptAmendmentsActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetListOfReceiptAmendmentsActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckReceiptAmendmentCoordinator(activity, errors);
                }

                return errors;
            }
        }

        /// <summary>
        /// Initializes the activity component.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "GetListOfReceiptAmendmentsActivity";
        }
    }
}

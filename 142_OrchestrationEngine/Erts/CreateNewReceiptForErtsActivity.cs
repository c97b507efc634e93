using System;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Collections.ObjectModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.ErtsReceiptAmendment;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts {
    /// <summary>
    /// Activity that creates a range of new <see cref="ErtsReceipt"/> business objects.
    /// </summary>
    [ActivityValidator(typeof(CreateNewReceiptForErtsActivity.CreateNewReceiptForErtsActivityValidator))]
    public class CreateNewReceiptForErtsActivity : Activity {
        /// <summary> Dependency property used to store 'ErtsInventorySummary' property for 'CreateNewReceiptForErtsActivity' activity instance. </summary>
        public static readonly DependencyProperty ErtsInventorySummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateNewReceiptForErtsActivity>(x => x.ErtsInventorySummary), typeof(BusinessObjectSummary), typeof(CreateNewReceiptForErtsActivity));

        /// <summary> Dependency property used to store 'CurrentUserId' property for 'CreateNewReceiptForErtsActivity' activity instance. </summary>
        public static readonly DependencyProperty CurrentUserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateNewReceiptForErtsActivity>(x => x.CurrentUserId), typeof(Guid), typeof(CreateNewReceiptForErtsActivity));

        /// <summary> Dependency property used to store 'ReceiptsToCreate' property for 'CreateNewReceiptForErtsActivity' activity instance. </summary>
        public static readonly DependencyProperty ReceiptsToCreateProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateNewReceiptForErtsActivity>(x => x.ReceiptsToCreate), typeof(ReadOnlyCollection<ReceiptAmendment>), typeof(CreateNewReceiptForErtsActivity));

        /// <summary>
        /// <see cref="ErtsInventory"/> <see cref="BusinessObjectSummary"/> representing the <see cref="ErtsInventory"/>.
        /// </summary>
        public BusinessObjectSummary ErtsInventorySummary {
            get { 
                return ((BusinessObjectSummary)(base.GetValue(CreateNewReceiptForErtsActivity.ErtsInventorySummaryProperty)));
            }
            set {
                base.SetValue(CreateNewReceiptForErtsActivity.ErtsInventorySummaryProperty, value);
            }
        }

        /// <summary>
        /// Current application user.
        /// </summary>
        public Guid CurrentUserId {
            get { 
                return ((Guid)(base.GetValue(CreateNewReceiptForErtsActivity.CurrentUserIdProperty)));
            }
            set {
                base.SetValue(CreateNewReceiptForErtsActivity.CurrentUserIdProperty, value);
            }
        }

        /// <summary>
        /// A collection if <see cref="ReceiptAmendment"/>s to be created as <see cref="ErtsReceipt"/>s.
        /// </summary>
        public ReadOnlyCollection<ReceiptAmendment> ReceiptsToCreate {
            get {
                return (ReadOnlyCollection<ReceiptAmendment>)GetValue(ReceiptsToCreateProperty);
            }
            set {
                SetValue(ReceiptsToCreateProperty, value);
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CreateNewReceiptForErtsActivity() {
            InitializeComponent();
        }

        /// <summary>
        /// Executes the activity.
        /// </summary>
        /// <param name="executionContext">The activity's execution context.</param>
        /// <returns>A <see cref="ActivityExecutionStatus"/> that represents the activity that ran.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            if (ReceiptsToCreate == null || ReceiptsToCreate.Count == 0) return ActivityExecutionStatus.Closed;

            // make sure the required properties are set
            Guard.Check.PropertyNotNull(ErtsInventorySummary, this.GetMemberName(activity => activity.ErtsInventorySummary));

            // get the ERTS inventory from the summary
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();
            var ertsInventory = ErtsInventorySummary.GetBusinessObject(manager) as ErtsInventory;
            Guard.Check.ValidBusinessObject<ErtsInventory>(ertsInventory);

            // find the 'received by' user from the id
            var receivedBy = GetReceivedByUser(manager);

            // crete a new ERTS receipt object
            var ertsReceipt = ErtsReceipt.Create(receivedBy);

            // set the receipt's badge from the inventory's bade
            ertsReceipt.Badge = ertsInventory.Badge;

            // add the ERTS inventory receipts to the receipt
            foreach (var receiptAmendment in ReceiptsToCreate) {
                var inventoryReceipt = ertsReceipt.AddInventoryReceipt(ertsInventory);
                var warehouseLocation = RetrieveWarehouseLocation(receiptAmendment.ErtsWarehouseLocationRecord, manager);
                inventoryReceipt.ErtsWarehouseLocation = warehouseLocation;
                inventoryReceipt.PiecesReceived = receiptAmendment.NumberOfPiecesReceived;
                inventoryReceipt.WarehouseLocationReference = receiptAmendment.WarehouseLocationReference;
                inventoryReceipt.ModifiedOn = DateTime.Now;
                inventoryReceipt.ModifiedBy = CurrentUserId;
            }

            // mark the goods as received and save the changes
            ertsReceipt.ReceiveGoods();
            manager.SaveChanges();

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Gets the received by user.
        /// </summary>
        /// <param name="persistenceManager">The persistance manager.</param>
        /// <returns></returns>
        private User GetReceivedByUser(PersistenceManager persistenceManager) {
            var user = persistenceManager.GetEntity<User>(new RdbQuery(typeof (User), EntityPropertyDescriptors.User.UserID.Name, EntityQueryOp.EQ, CurrentUserId));
            Guard.Check.ValidBusinessObject<User>(user);
            return user;
        }

        /// <summary>
        /// Retrieves the warehouse location.
        /// </summary>
        /// <param name="warehouseLocationObjectSummary">The warehouse location object summary.</param>
        /// <param name="manager">The persistence manager.</param>
        /// <returns></returns>
        private static ErtsWarehouseLocation RetrieveWarehouseLocation(BusinessObjectSummary warehouseLocationObjectSummary, PersistenceManager manager) {
            // get the warehouse location
            Guard.Check.ArgumentNotNull(warehouseLocationObjectSummary, "warehouseLocationObjectSummary");
            var warehouseLocation = warehouseLocationObjectSummary.GetBusinessObject(manager) as ErtsWarehouseLocation;
            Guard.Check.ValidBusinessObject<ErtsWarehouseLocation>(warehouseLocation);

            return warehouseLocation;
        }

        /// <summary>
        /// Checks that the <see cref="ErtsInventorySummary"/> has been set on validation.
        /// </summary>
        /// <param name="activity"><see cref="CreateNewReceiptForErtsActivity"/>The activity being validated.</param>
        /// <param name="errors">The validation errors.</param>
        /// <returns></returns>
        private static void CheckErtsInventorySummary(CreateNewReceiptForErtsActivity activity, ValidationErrorCollection errors) {
            if (activity.ErtsInventorySummary == null && activity.GetBinding(ErtsInventorySummaryProperty) == null) {
                var ertsInventorySummary = activity.GetMemberName(x => x.ErtsInventorySummary);
                var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, ertsInventorySummary), 5001, false, ertsInventorySummary);
                errors.Add(validationError);
            }
        }

        /// <summary>
        /// Checks that the the current user id has been set on validation.
        /// </summary>
        /// <param name="activity"><see cref="CreateNewReceiptForErtsActivity"/>The activity being validated.</param>
        /// <param name="errors">The validation errors.</param>
        /// <returns></returns>
        private static void CheckCurrentUserId(CreateNewReceiptForErtsActivity activity, ValidationErrorCollection errors) {
            if (activity.GetBinding(CurrentUserIdProperty) == null) {
                var ertsInventorySummary = activity.GetMemberName(x => x.CurrentUserId);
                var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, ertsInventorySummary), 5001, false, ertsInventorySummary);
                errors.Add(validationError);
            }
        }

        /// <summary>
        /// Checks that the the receipts to be created has been set on validation.
        /// </summary>
        /// <param name="activity"><see cref="CreateNewReceiptForErtsActivity"/>The activity being validated.</param>
        /// <param name="errors">The validation errors.</param>
        /// <returns></returns>
        private static void CheckReceiptsToCreate(CreateNewReceiptForErtsActivity activity, ValidationErrorCollection errors) {
            if (activity.ReceiptsToCreate == null && activity.GetBinding(ReceiptsToCreateProperty) == null) {
                var ertsInventorySummary = activity.GetMemberName(x => x.ReceiptsToCreate);
                var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, ertsInventorySummary), 5001, false, ertsInventorySummary);
                errors.Add(validationError);
            }
        }

        #region ActivityValidator

        /// <summary>
        /// ActivityValidator for <see cref="CreateNewReceiptForErtsActivity"/>.
        /// </summary>
        class CreateNewReceiptForErtsActivityValidator : ActivityValidator {
            /// <summary>
            /// Validates <see cref="CreateNewReceiptForErtsActivity"/> properties, validating that required properties have been set 
            /// and isn't dependant on their inclusion in a HandleExternalEvent or when a workflow is being dynamically modified. 
            /// </summary>
            /// <param name="manager">The <see cref="ValidationManager"/> calling this method.</param>
            /// <param name="obj">The target activity being validated.</param>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
                var activity = obj as CreateNewReceiptForErtsActivity;
                if (activity == null) throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateNewReceiptForErtsActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null) {
                    CheckErtsInventorySummary(activity, errors);
                    CheckCurrentUserId(activity, errors);
                    CheckReceiptsToCreate(activity, errors);
                }

                return errors;
            }
        }

        #endregion

        #region Generated Code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent() {
            this.Name = "CreateNewReceiptForErtsActivity";
        }

        #endregion
    }
}

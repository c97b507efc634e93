#region Using directives
#pragma warning disable 1591
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.ErtsReceiptAmendment;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

#pragma warning restore 1591
#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities {
	/// <summary>
	/// Workflow activity used to create an <see cref="ErtsReceipt"/> for the
	/// <see cref="ErtsInventory"/>, received by the current <see cref="User"/>,
	/// with one inventory receipt per requested <see cref="ReceiptAmendment"/>.
	/// </summary>
	[ActivityValidator(typeof (CreateErtsReceiptActivityValidator))]
	public class CreateErtsReceiptActivity : Activity {
		#region Dependency Properties

		/// <summary>
		/// Identifies the <see cref="ErtsInventoryProperty"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ErtsInventoryProperty
			= DependencyProperty.Register(Utilities.GetMemberName<CreateErtsReceiptActivity>(x => x.ErtsInventory), typeof (ErtsInventory), typeof (CreateErtsReceiptActivity));

		/// <summary>
		/// Identifies the <see cref="CurrentUserIdProperty"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CurrentUserIdProperty = DependencyProperty.Register(
			Utilities.GetMemberName<CreateErtsReceiptActivity>(x => x.CurrentUserId), typeof (Guid), typeof (CreateErtsReceiptActivity));

		/// <summary>
		/// Identifies the <see cref="ReceiptsToCreateProperty"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ReceiptsToCreateProperty = DependencyProperty.Register(
			Utilities.GetMemberName<CreateErtsReceiptActivity>(x => x.ReceiptsToCreate), typeof (ReadOnlyCollection<ReceiptAmendment>), typeof (CreateErtsReceiptActivity));

		/// <summary>
		/// Property correlating to the <see cref="ErtsInventoryProperty"/> dependency
		/// property.
		/// </summary>
		public ErtsInventory ErtsInventory {
			get { return ((ErtsInventory) (GetValue(ErtsInventoryProperty))); }
			set { SetValue(ErtsInventoryProperty, value); }
		}

		/// <summary>
		/// Property correlating to the <see cref="CurrentUserIdProperty"/> dependency
		/// property.
		/// </summary>
		public Guid CurrentUserId {
			get { return ((Guid) (GetValue(CurrentUserIdProperty))); }
			set { SetValue(CurrentUserIdProperty, value); }
		}

		/// <summary>
		/// Property correlating to the <see cref="ReceiptsToCreateProperty "/> dependency
		/// property.
		/// </summary>
		public ReadOnlyCollection<ReceiptAmendment> ReceiptsToCreate {
			get { return ((ReadOnlyCollection<ReceiptAmendment>) (GetValue(ReceiptsToCreateProperty))); }
			set { SetValue(ReceiptsToCreateProperty, value); }
		}
		#endregion

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="CreateErtsReceiptActivity"/> class.
		/// </summary>
		public CreateErtsReceiptActivity() {
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		private void InitializeComponent() {
			Name = "CreateErtsReceiptActivity";
		}
		#endregion

		#region Methods

		/// <summary>
		/// Executes the main functionality of the activity.
		/// </summary>
		/// <param name="executionContext">Runtime state information.</param>
		/// <returns>An enumeration representing the status of the activity execution.</returns>
		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
			if (ReceiptsToCreate.Count == 0)
				return ActivityExecutionStatus.Closed;
			Guard.Check.PropertyIsValidBusinessObject(ErtsInventory, this.GetMemberName(thisActivity => thisActivity.ErtsInventory));
			PersistenceManager persistenceManager = ErtsInventory.PersistenceManager;
			User receivedByUser = GetReceivedByUser(persistenceManager);
			var ertsReceipt = ErtsReceipt.Create(receivedByUser);
			ertsReceipt.Badge = ErtsInventory.Badge;
			foreach (ReceiptAmendment receiptAmendment in ReceiptsToCreate) {
				ErtsInventoryReceipt itemReceipt = ertsReceipt.AddInventoryReceipt(ErtsInventory);
				ErtsWarehouseLocation warehouse = RetrieveWarehouseLocation(receiptAmendment.ErtsWarehouseLocationRecord, persistenceManager);
				itemReceipt.ErtsWarehouseLocation = warehouse;
				itemReceipt.PiecesReceived = receiptAmendment.NumberOfPiecesReceived;
			}
			ertsReceipt.ReceiveGoods();
			persistenceManager.SaveChanges();
			return ActivityExecutionStatus.Closed;
		}

		private User GetReceivedByUser(PersistenceManager persistenceManager) {
			var rdbQuery = new RdbQuery(typeof (User), EntityPropertyDescriptors.User.UserID.Name, EntityQueryOp.EQ, CurrentUserId);
			var user = persistenceManager.GetEntity<User>(rdbQuery);
			Guard.Check.ValidBusinessObject(user);
			return user;
		}

		private static ErtsWarehouseLocation RetrieveWarehouseLocation(BusinessObjectSummary warehouseLocationObjectSummary, PersistenceManager persistenceManager) {
			Guard.Check.ObjectNotNull(warehouseLocationObjectSummary, "warehouseLocationObjectSummary");
			Type entityType = Type.GetType(warehouseLocationObjectSummary.BusinessObjectType);
			var rdbQuery = new RdbQuery(entityType, warehouseLocationObjectSummary.PrimaryKeyName, EntityQueryOp.EQ, warehouseLocationObjectSummary.Id);
			ErtsWarehouseLocation warehouse = persistenceManager.GetEntity<ErtsWarehouseLocation>(rdbQuery);
			return warehouse;
		}
		#endregion

		#region Nested type: CreateErtsReceiptActivityValidator

		private class CreateErtsReceiptActivityValidator : ActivityValidator {
			/// <summary>
			/// Determines whether the object’s property dependencies are satisfied.
			/// </summary>
			/// <param name="manager">The current validation manager.</param>
			/// <param name="obj">The object to validate.</param>
			/// <returns>
			/// A <see cref="T:System.Workflow.ComponentModel.Compiler.ValidationErrorCollection"/> that represents the validation errors. This collection will be empty if no errors have occurred.
			/// </returns>
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
				var activity = obj as CreateErtsReceiptActivity;
				if (activity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
						obj.GetType(), typeof (CreateErtsReceiptActivity)));
				ValidationErrorCollection retval = base.ValidateProperties(manager, obj);
				if (activity.Parent != null) {
					CheckReceiptsToCreate(activity, retval);
					CheckErtsInventory(activity, retval);
					CheckCurrentUserId(activity, retval);
				}
				return (retval);
			}

			private static void CheckReceiptsToCreate(CreateErtsReceiptActivity activity, ValidationErrorCollection errors) {
				if (activity.GetBinding(ReceiptsToCreateProperty) == null) {
					string propertyName = activity.GetMemberName(x => x.ReceiptsToCreate);
					var error = new ValidationError(
						string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
						(int) SequoiaWorkflowErrorCodes.ErrorProperty, false, propertyName);
					errors.Add(error);
				}
			}

			private static void CheckErtsInventory(CreateErtsReceiptActivity activity, ValidationErrorCollection errors) {
				if (activity.GetBinding(ErtsInventoryProperty) == null) {
					string propertyName = activity.GetMemberName(x => x.ErtsInventory);
					var error = new ValidationError(
						string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
						(int) SequoiaWorkflowErrorCodes.ErrorProperty, false, propertyName);
					errors.Add(error);
				}
			}

			private static void CheckCurrentUserId(CreateErtsReceiptActivity activity, ValidationErrorCollection errors) {
				if (activity.GetBinding(CurrentUserIdProperty) == null) {
					string propertyName = activity.GetMemberName(x => x.CurrentUserId);
					var error = new ValidationError(
						string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
						(int) SequoiaWorkflowErrorCodes.ErrorProperty, false, propertyName);
					errors.Add(error);
				}
			}
		}
		#endregion
	}
}

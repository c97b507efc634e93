/*
 * Adds a notified status segment to an FSA consignment and fills it from an ERTS inventory record,
 * as a workflow activity. The consignment and the inventory summary are dependency properties that
 * must each be set or bound. The nested validator reports each one that is neither, but only when
 * the activity has a parent. Execute loads the inventory through a new persistence manager, writes
 * the date, airport, shipment description, pieces, weight and exporter detail into the segment,
 * and closes synchronously.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
	using System;
	using System.Text;
	using System.Text.RegularExpressions;

	using CYRETIX.Common;
	using static CYRETIX.Common.Guard;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.BusinessObjectModel.Factory;
	using CYRETIX.Sequoia.Common.Resources;
	using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa;
	using FensaFen.Persistence;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;
	using System.Workflow.ComponentModel.Serialization;

	/// <summary>
	/// Ties the nested validator to this activity, so workflow validation runs its property checks.
	/// </summary>
	[ActivityValidator(typeof(AddNfdStatusToFsaConsignmentActivity.AddNfdStatusToFsaConsignmentValidator))]
	public class AddNfdStatusToFsaConsignmentActivity : Activity
	{
		#region Public Static Fields

		/// <summary>
		/// Registered under the property's own name through the member-name helper, so the
		/// registered name follows the CLR property.
		/// </summary>
		public static readonly DependencyProperty FsaConsignmentToPopulateProperty =
			DependencyProperty.Register(
				Utilities.GetMemberName<AddNfdStatusToFsaConsignmentActivity>(thisActivity => thisActivity.FsaConsignmentToPopulate),
				typeof(FsaConsignment),
				typeof(AddNfdStatusToFsaConsignmentActivity));

		/// <summary>
		/// Holds only a summary; Execute resolves it to the full ErtsInventory through a
		/// persistence manager.
		/// </summary>
		public static readonly DependencyProperty SourceErtsInventoryProperty =
			DependencyProperty.Register(
				Utilities.GetMemberName<AddNfdStatusToFsaConsignmentActivity>(thisActivity => thisActivity.SourceErtsInventory),
				typeof(BusinessObjectSummary),
				typeof(AddNfdStatusToFsaConsignmentActivity));

		#endregion

		#region Constructors and Destructors

		public AddNfdStatusToFsaConsignmentActivity()
		{
			InitializeComponent();
		}

		#endregion

		#region Public Properties

		[ValidationOption(ValidationOption.Required)]
		public FsaConsignment FsaConsignmentToPopulate
		{
			get
			{
				return (FsaConsignment)GetValue(AddNfdStatusToFsaConsignmentActivity.FsaConsignmentToPopulateProperty);
			}
			set
			{
				SetValue(AddNfdStatusToFsaConsignmentActivity.FsaConsignmentToPopulateProperty, value);
			}
		}

		[ValidationOption(ValidationOption.Required)]
		public BusinessObjectSummary SourceErtsInventory
		{
			get
			{
				return (BusinessObjectSummary)GetValue(AddNfdStatusToFsaConsignmentActivity.SourceErtsInventoryProperty);
			}
			set
			{
				SetValue(AddNfdStatusToFsaConsignmentActivity.SourceErtsInventoryProperty, value);
			}
		}

		#endregion

		#region Public Methods

		protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
		{
			// These runtime checks are still needed because a bound property that passes
			// validation can still resolve to null.
			Check.PropertyNotNull(this.FsaConsignmentToPopulate, this.GetMemberName(x => x.FsaConsignmentToPopulate));
			Check.PropertyNotNull(this.SourceErtsInventory, this.GetMemberName(x => x.SourceErtsInventory));

			var currentFsaConsignment = this.FsaConsignmentToPopulate;

			// Every assignment below writes into the segment that AddNotified returns.
			var fsaSegment = currentFsaConsignment.AddNotified();

			var manager = new PersistenceManagerFactory().CreatePersistenceManager();

			// The cast assumes the summary refers to an ErtsInventory; any other business object
			// type throws InvalidCastException here.
			var ertsInvnetory = (ErtsInventory)this.SourceErtsInventory.GetBusinessObject(manager);

			// The date is split into two fields, e.g. 5 March gives Day "05" and Month "Mar";
			// invariant culture keeps the month abbreviation in English on any server locale.
			fsaSegment.DateTime.Day = ertsInvnetory.CreatedOn.ToString("dd");
			fsaSegment.DateTime.Month = ertsInvnetory.CreatedOn.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture);

			if (!BusinessObjectFunctions.IsBusinessObjectNull(ertsInvnetory.DestinationUnLocation))
			{
				fsaSegment.AirportCode = ertsInvnetory.DestinationUnLocation.IataPortCode;
			}
			else
			{
				// Take the badge location's Iata Port Code as the default destination airport for CargoImp
				fsaSegment.AirportCode = ertsInvnetory.Badge.UnLocation.IataPortCode;
			}

			fsaSegment.ShipmentDescriptionCode = "T";

			// A null, zero or negative expected count is written as "0", so -3 gives "0" and 12
			// gives "12".
			if ((ertsInvnetory.PiecesExpected != null) && (ertsInvnetory.PiecesExpected > 0))
			{
				fsaSegment.NumberOfPieces = ertsInvnetory.PiecesExpected.ToString();
			}
			else
			{
				fsaSegment.NumberOfPieces = "0";
			}

			// With no gross weight, neither the weight code nor the weight is set; otherwise one
			// decimal is kept, e.g. 10 becomes "10.0".
			if (ertsInvnetory.GrossWeight != null)
			{
				fsaSegment.WeightDetail.WeightCode = Constants.KilogramsWeightCode;
				fsaSegment.WeightDetail.Weight = ertsInvnetory.GrossWeight.Value.ToString("F1");
			}

			// Export details

			if (!BusinessObjectFunctions.IsBusinessObjectNull(ertsInvnetory.Agent))
			{
				// The " & " replacement must run before the regex, which would otherwise turn the
				// ampersand into a plain space. For example, code "AB1" and name "Smith & Co."
				// become "AB1 Smith AND Co " after both steps.
				var exporter = new StringBuilder(ertsInvnetory.Agent.Code + " " + ertsInvnetory.Agent.AgentName);
				exporter.Replace(" & ", " AND ");
				// Each listed punctuation character becomes one space, so the string keeps its
				// length and existing spaces stay.
				var exporterWithoutSpecialChars = Regex.Replace(exporter.ToString(), @"[().\-\@'"":;<>\[\]{}!£$%^&*_+#~/`¬?,]", " ");
				fsaSegment.Detail = exporterWithoutSpecialChars;
			}

			// All work is done inline, so the activity closes at once instead of waiting for
			// events.
			return ActivityExecutionStatus.Closed;
		}

		#endregion

		#region Methods

		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			Name = "AddNfdStatusToFsaConsignmentActivity";
		}

		#endregion

		#region Nested Types

		private class AddNfdStatusToFsaConsignmentValidator : ActivityValidator
		{
			#region Methods

			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as AddNfdStatusToFsaConsignmentActivity;

				if (activity == null)
				{
					throw new InvalidOperationException(
						string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(AddNfdStatusToFsaConsignmentActivity)));
				}

				var validationErrors = base.ValidateProperties(manager, obj);

				// An activity with no parent gets only the base checks, so its two property errors
				// are not reported.
				if (activity.Parent != null)
				{
					CheckFsaConsignmentToPopulate(activity, validationErrors);
					CheckSourceErtsInventory(activity, validationErrors);
				}

				return validationErrors;
			}

			private static void CheckFsaConsignmentToPopulate(AddNfdStatusToFsaConsignmentActivity activity, ValidationErrorCollection errors)
			{
				// Either a value or a binding satisfies the rule; a missing one adds error 5001 as
				// an error, not a warning, tagged with the property name.
				if ((activity.FsaConsignmentToPopulate == null) &&
					(activity.GetBinding(AddNfdStatusToFsaConsignmentActivity.FsaConsignmentToPopulateProperty) == null))
				{
					string fieldName = activity.GetMemberName(x => x.FsaConsignmentToPopulate);

					var error = new ValidationError(
						string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, fieldName),
						5001,
						false,
						fieldName);

					errors.Add(error);
				}
			}

			private static void CheckSourceErtsInventory(AddNfdStatusToFsaConsignmentActivity activity, ValidationErrorCollection errors)
			{
				// The same rule applies here: the inventory summary needs a value or a binding.
				if ((activity.SourceErtsInventory == null) &&
					(activity.GetBinding(AddNfdStatusToFsaConsignmentActivity.SourceErtsInventoryProperty) == null))
				{
					string fieldName = activity.GetMemberName(x => x.SourceErtsInventory);

					var error = new ValidationError(
						string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, fieldName),
						5001,
						false,
						fieldName);

					errors.Add(error);
				}
			}

			#endregion
		}

		#endregion
	}
}

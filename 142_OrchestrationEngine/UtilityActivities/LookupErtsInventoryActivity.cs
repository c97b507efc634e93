using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Common;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
	#region LookupErtsInventoryActivity
	/// <summary>
	/// The LookupErtsInventoryActivity queries the database for ErtsInventory with the specified ShedCode, AirportCode, and AwbNumber.
	/// </summary>
	[ActivityValidatorAttribute(typeof(LookupErtsInventoryValidator))]
	public class LookupErtsInventoryActivity : Activity
	{
		#region Propeties
		/// <summary>
		/// Represents the AirWaybillNumber property of the LookupErtsInventoryActivity.
		/// </summary>
		public static readonly DependencyProperty AirWaybillNumberProperty =
			DependencyProperty.Register(Utilities.GetMemberName<LookupErtsInventoryActivity>(thisActivity => (thisActivity.AirWaybillNumber)),
			                            typeof(string), typeof(LookupErtsInventoryActivity));

		/// <summary>
		/// Gets or sets a value indicating the Air WaybillNumber to look for. This is a required property.
		/// </summary>
		[ValidationOption(ValidationOption.Required)]
		public string AirWaybillNumber
		{
			get { return ((string)(base.GetValue(LookupErtsInventoryActivity.AirWaybillNumberProperty))); }
			set { base.SetValue(LookupErtsInventoryActivity.AirWaybillNumberProperty, value); }
		}

		/// <summary>
		/// Represents the AirportCode property of the LookupErtsInventoryActivity.
		/// </summary>
		public static readonly DependencyProperty AirportCodeProperty =
			DependencyProperty.Register(Utilities.GetMemberName<LookupErtsInventoryActivity>(thisActivity => (thisActivity.AirportCode)),
			                            typeof(string), typeof(LookupErtsInventoryActivity));

		/// <summary>
		/// Gets or sets a value indicating the AirportCode to look for. This is a required property.
		/// </summary>
		[ValidationOption(ValidationOption.Required)]
		public string AirportCode
		{
			get { return ((string)(base.GetValue(LookupErtsInventoryActivity.AirportCodeProperty))); }
			set { base.SetValue(LookupErtsInventoryActivity.AirportCodeProperty, value); }
		}

		/// <summary>
		/// Represents the ShedCode property of the LookupErtsInventoryActivity.
		/// </summary>
		public static readonly DependencyProperty ShedCodeProperty =
			DependencyProperty.Register(Utilities.GetMemberName<LookupErtsInventoryActivity>(thisActivity => (thisActivity.ShedCode)),
			                            typeof(string), typeof(LookupErtsInventoryActivity));

		/// <summary>
		/// Gets or sets a value indicating the ShedCode to look for. This is a required property.
		/// </summary>
		[ValidationOption(ValidationOption.Required)]
		public string ShedCode
		{
			get { return ((string)(base.GetValue(LookupErtsInventoryActivity.ShedCodeProperty))); }
			set { base.SetValue(LookupErtsInventoryActivity.ShedCodeProperty, value); }
		}

		private ErtsInventory ertsInventory;
		/// <summary>
		/// Gets or sets the ertsInventory.
		/// <para>Returns null if the ERTS is not found.</para>
		/// </summary>
		public ErtsInventory ErtsInventory
		{
			get { return this.ertsInventory; }
			set { this.ertsInventory = value; }
		}
		#endregion

		/// <summary>
		/// Create an instance of LookupErtsInventoryActivity
		/// </summary>
		public LookupErtsInventoryActivity()
		{
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.Name = "LookupErtsInventoryActivity";
		}

		/// <summary>
		/// Queries the datatbase for ErtsInventory with the specified ShedCode, AirportCode, and AwbNumber.
		/// </summary>
		/// <param name="executionContext"></param>
		/// <returns></returns>
		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Guard.Check.PropertyNotNullString(this.ShedCode, this.GetMemberName(x => x.ShedCode));
			Guard.Check.PropertyNotNullString(this.AirportCode, this.GetMemberName(x => x.AirportCode));
			Guard.Check.PropertyNotNullString(this.AirWaybillNumber, this.GetMemberName(x => x.AirWaybillNumber), 12);

			var pm = new PersistenceManagerFactory().CreatePersistenceManager();
			var query = RdbQueryLibrary.GetErtsInventory(this.ShedCode, this.AirportCode, this.AirWaybillNumber.Substring(0, 3), this.AirWaybillNumber.Substring(4, 8), string.Empty, string.Empty);
			var ae = pm.GetEntity<ErtsInventory>(query);
			if (!ae.IsNullEntity)
				this.ErtsInventory = ae;

			return ActivityExecutionStatus.Closed;
		}

		private class LookupErtsInventoryValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as LookupErtsInventoryActivity;
				if (activity == null)
				{
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(LookupErtsInventoryActivity)));
				}

				ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
				if (activity.Parent != null)
				{
					CheckAirWayBillNumber(activity, errors);
					CheckAirportCode(activity, errors);
					CheckShedCode(activity, errors);
				}
				return errors;
			}

			private static void CheckAirWayBillNumber(LookupErtsInventoryActivity activity, ValidationErrorCollection errors)
			{
				if (string.IsNullOrEmpty(activity.AirWaybillNumber) && activity.GetBinding(AirWaybillNumberProperty) == null) 
				{
					var meName = activity.GetMemberName(x => x.AirWaybillNumber);
					var ve = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, meName), 5001, false, meName);
					errors.Add(ve);
				}
			}

			private static void CheckAirportCode(LookupErtsInventoryActivity activity, ValidationErrorCollection errors)
			{
				if (string.IsNullOrEmpty(activity.AirportCode) && activity.GetBinding(AirportCodeProperty) == null)
				{
					var meName = activity.GetMemberName(x => x.AirportCode);
					var ve = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, meName), 5001, false, meName);
					errors.Add(ve);
				}
			}

			private static void CheckShedCode(LookupErtsInventoryActivity activity, ValidationErrorCollection errors)
			{
				if (activity.ShedCode == null && activity.GetBinding(ShedCodeProperty) == null)
				{
					var meName = activity.GetMemberName(x => x.ShedCode);
					var ve = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, meName), 5001, false, meName);
					errors.Add(ve);
				}
			}
		}
	}
	#endregion
}

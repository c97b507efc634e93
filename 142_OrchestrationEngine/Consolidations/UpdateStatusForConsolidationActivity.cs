namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
	#region Using Directives

	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Linq.Expressions;
	using System.Reflection;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;
	using System.Workflow.Runtime;

	using CYRETIX.Common;
	using static CYRETIX.Common.Guard;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.Common.Resources;
	using CYRETIX.Sequoia.DirectDataAccess;

	#endregion

	/// <summary>
	/// Updates the consolidation state
	/// </summary>
	[ActivityValidator(typeof(UpdateStatusForConsolidationActivityValidator))]
	public class UpdateStatusForConsolidationActivity
		: Activity
	{
		#region Dependency Properties

		/// <summary>
		/// Backing property for the consolidation status to set
		/// </summary>
		public static readonly DependencyProperty ConsolidationStatusProperty =
			DependencyProperty.Register(Utilities.GetMemberName<UpdateStatusForConsolidationActivity>(x => x.ConsolidationStatus),
									typeof(ConsolidationStateEnum), typeof(UpdateStatusForConsolidationActivity));

		/// <summary>
		/// Used to identify a specific consolidation record.
		/// </summary>
		public static readonly DependencyProperty BusinessObjectIdProperty =
			DependencyProperty.Register(Utilities.GetMemberName<UpdateStatusForConsolidationActivity>(x => x.BusinessObjectId),
									typeof(Guid), typeof(UpdateStatusForConsolidationActivity));

		#endregion

		#region Properties

		/// <summary>
		/// The Consolidation State to set on the record
		/// </summary>
		public ConsolidationStateEnum ConsolidationStatus
		{
			get
			{
				return ((ConsolidationStateEnum)(this.GetValue(ConsolidationStatusProperty)));
			}
			set
			{
				this.SetValue(ConsolidationStatusProperty, value);
			}
		}
		
		public Guid BusinessObjectId
		{
			get
			{
				return ((Guid)(this.GetValue(BusinessObjectIdProperty)));
			}
			set
			{
				this.SetValue(BusinessObjectIdProperty, value);
			}
		}

		#endregion
		
		[NonSerialized]
		private readonly static ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		#region Methods

		public UpdateStatusForConsolidationActivity()
		{
			this.InitializeComponent();
		}

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Check.PropertyNotEmptyGuid(this.BusinessObjectId, this.GetMemberName(thisActivity => thisActivity.BusinessObjectId));

			Logger.DebugFormat("Activity is: {0}", this.Name);
			this.SetStatusOnConsolidationRecord();
			
			return ActivityExecutionStatus.Closed;
		}

		private void SetStatusOnConsolidationRecord()
		{
			try
			{
				Logger.Debug("Creating Data Context");
				var dc = DirectDataAccessFactory.Create();
				Logger.DebugFormat("Updating Consolidation id: {0}", this.BusinessObjectId);
				dc.Consolidation(this.BusinessObjectId)
					.ConsolidationStateID(this.ConsolidationStatus)
					.ConsolidationStateDateTime(DateTime.Now)
					.ModifiedOn(DateTime.Now)
					.Update();

				Logger.Debug("Saving Changes");
				dc.SaveChanges();
			}
			catch (Exception e)
			{
				Logger.Error("Exception occured while setting status on consolidation", e);
				throw;
			}
		}

		#region Validation

		private class UpdateStatusForConsolidationActivityValidator
			: ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as UpdateStatusForConsolidationActivity;
				if (activity == null)
				{
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
						obj.GetType(), typeof(UpdateStatusForConsolidationActivity)));
				}

				var errors = base.ValidateProperties(manager, obj);

				if (activity.Parent != null)
				{
					CheckBusinessObjectId(activity, errors);
					CheckConsolidationStatus(activity, errors);
				}

				return errors;
			}
		}
		#endregion
		#region Validation Code

		private static void CheckBusinessObjectId(UpdateStatusForConsolidationActivity activity, ValidationErrorCollection errors)
		{
			if (activity.BusinessObjectId == Guid.Empty &&
				activity.GetBinding(BusinessObjectIdProperty) == null)
			{
				var property = activity.GetMemberName(x => x.BusinessObjectId);
				var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property),
					5001, false, property);
				errors.Add(error);
			}
		}

		private static void CheckConsolidationStatus(UpdateStatusForConsolidationActivity activity, ValidationErrorCollection errors)
		{
			var none = default(ConsolidationStateEnum);

			if (activity.ConsolidationStatus != none ||
				activity.GetBinding(ConsolidationStatusProperty) != null)
			{
				return;
			}

			var property = activity.GetMemberName(x => x.ConsolidationStatus);
			
			var error = new ValidationError(string.Format("Property {0} should be set to a value other than None", property),
				5001, false, property);

			errors.Add(error);
		}
		#endregion


		[DebuggerNonUserCode()]
		[GeneratedCode("", "")]
		private void InitializeComponent()
		{
			this.Name = "UpdateStatusForConsolidationActivity";
		}
		#endregion
	}
}

using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
	[ActivityValidator(typeof(SetNctsStatusOnMovementActivity.SetNctsStatusOnMovementActivityValidator))]
	public class SetNctsStatusOnMovementActivity : Activity
	{
		public static readonly DependencyProperty NctsMovementSummaryProperty =
			DependencyProperty.Register(Utilities.GetMemberName<SetNctsStatusOnMovementActivity>(
									   x => x.NctsMovementSummary), typeof(BusinessObjectSummary), typeof(SetNctsStatusOnMovementActivity));

		public BusinessObjectSummary NctsMovementSummary
		{
			get { return (BusinessObjectSummary)GetValue(NctsMovementSummaryProperty); }
			set { SetValue(NctsMovementSummaryProperty, value); }
		}

		public static readonly DependencyProperty NctsStatusEnumProperty =
			DependencyProperty.Register(Utilities.GetMemberName<SetNctsStatusOnMovementActivity>(
									   x => x.NctsStatusEnum), typeof(NctsStatusEnum), typeof(SetNctsStatusOnMovementActivity));

		public NctsStatusEnum NctsStatusEnum
		{
			get { return (NctsStatusEnum)GetValue(NctsStatusEnumProperty); }
			set { SetValue(NctsStatusEnumProperty, value); }
		}

		// Required constructor
		public SetNctsStatusOnMovementActivity()
		{
			InitializeComponent();
		}

		// Called by WF runtime to execute the activity
		protected override ActivityExecutionStatus Execute(
			ActivityExecutionContext executionContext)
		{

			Guard.Check.PropertyNotNull(NctsMovementSummary,
				Utilities.GetMemberName<SetNctsStatusOnMovementActivity>(x => x.NctsMovementSummary));

			var dataContext = DirectDataAccessFactory.Create();

			dataContext.NctsMovement(NctsMovementSummary.Id)
					.NctsStatusID(NctsStatusEnum)
					.StatusDateTime(DateTime.Now).
					Update();

		    dataContext.SaveChanges();
			return ActivityExecutionStatus.Closed;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
			this.Name = "SetNctsStatusOnMovementActivity";
		}

		private class SetNctsStatusOnMovementActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(
				ValidationManager manager, object obj)
			{
				var activity = obj as SetNctsStatusOnMovementActivity;
				if (activity == null)
					throw new InvalidOperationException(string.Format(
													   WorkflowStringResources.InvalidActivityType,
													   obj.GetType(), typeof(SetNctsStatusOnMovementActivity)));

				ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

				if (activity.Parent != null)
				{
					CheckMovementSummary(activity, errors);
				}

				return errors;
			}

			private static void CheckMovementSummary(SetNctsStatusOnMovementActivity activity,
													ValidationErrorCollection errors)
			{
				if (activity.NctsMovementSummary == null &&
					activity.GetBinding(NctsMovementSummaryProperty) == null)
				{
					string s = activity.GetMemberName(x => x.NctsMovementSummary);

					var error = new ValidationError(
						string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, s), 5001, false, s);
					errors.Add(error);
				}
			}
		}

	}
}

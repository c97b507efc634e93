/*
 * Workflow activity that hands an EDI message, its gateway string and its message log id to an
 * FnaProcessor resolved from the workflow's Unity container, then closes. The three inputs are
 * dependency properties, so a workflow can set them directly or bind them to other activities'
 * outputs. The nested validator requires each one to have a value or a binding, and Execute checks
 * the values again at run time. Execute does all of its work synchronously and returns Closed, so
 * the workflow moves on only after ProcessMessage returns.
 */
using System;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fna
{
	[ActivityValidator(typeof(ProcessCimfnaMessageActivity.ProcessCimfnaMessageActivityValidator))]
	public class ProcessCimfnaMessageActivity : Activity
	{
		#region Dependency Properties

		/// <summary>
		/// Registering the inputs as dependency properties lets each take an ActivityBind, which
		/// the validator accepts in place of a value.
		/// </summary>
		public static readonly DependencyProperty EdiMessageProperty =
			DependencyProperty.Register("EdiMessage",
			                            typeof(IEdiMessage),
			                            typeof(ProcessCimfnaMessageActivity));

		public static readonly DependencyProperty GateWayProperty =
			DependencyProperty.Register("GateWay",
			                            typeof(string),
			                            typeof(ProcessCimfnaMessageActivity));

		public static readonly DependencyProperty MessageLogIdProperty = DependencyProperty.Register("MessageLogId",
		                                                                                             typeof(Guid),
		                                                                                             typeof(
		                                                                                             	ProcessCimfnaMessageActivity
		                                                                                             	));

		#endregion

		public IEdiMessage EdiMessage
		{
			get { return (IEdiMessage) GetValue(EdiMessageProperty); }
			set { SetValue(EdiMessageProperty, value); }
		}

		public string GateWay
		{
			get { return (string) GetValue(GateWayProperty); }
			set { SetValue(GateWayProperty, value); }
		}

		public Guid MessageLogId
		{
			get { return (Guid) GetValue(MessageLogIdProperty); }
			set { SetValue(MessageLogIdProperty, value); }
		}

		public ProcessCimfnaMessageActivity()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Inputs are checked first, so a missing value stops execution before the container is
		/// touched. The processor is resolved on each execution rather than held in a field. Closed
		/// is returned at once because no asynchronous work or child activity is scheduled.
		/// </summary>
		protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(
			System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
		{
			Check.PropertyNotNull(EdiMessage, "EdiMessage");
			Check.PropertyNotEmptyGuid(MessageLogId, "MessageLogId");
			Check.PropertyNotNullString(GateWay, "GateWay");
			var workflowContainer = executionContext.GetService<IUnityContainer>();
			var fnaProcessor = workflowContainer.Resolve<Code.Messages.CargoImp.Fna.FnaProcessor>();
			fnaProcessor.ProcessMessage(EdiMessage, GateWay, MessageLogId);
			return System.Workflow.ComponentModel.ActivityExecutionStatus.Closed;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			Name = "ProcessCimfnaMessageActivity";
		}

		/// <summary>
		/// Each check adds an error only when a property has neither a value nor a binding. For
		/// example, a GateWay left null but bound to a parent property passes, because its value
		/// arrives only at run time.
		/// </summary>
		private class ProcessCimfnaMessageActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(
				ValidationManager manager,
				object obj)
			{
				var activity = obj as ProcessCimfnaMessageActivity;
				// The validator works only for this activity type; any other object throws instead
				// of producing a validation error.
				if (activity == null)
					throw new InvalidOperationException(
						string.Format(
							WorkflowStringResources.InvalidActivityType,
							obj.GetType(),
							typeof(ProcessCimfnaMessageActivity)));

				// The base class errors are kept, and the property checks append to this same
				// collection, so callers see both sets.
				var errors = base.ValidateProperties(manager, obj);

				// validation only needed when activity is being executed
				if (activity.Parent != null)
				{
					// validate message property
					CheckEdiMessage(activity, errors);
					CheckGateWay(activity, errors);
					CheckMessageLogId(activity, errors);
				}

				return errors;
			}

			private static void CheckEdiMessage(
				ProcessCimfnaMessageActivity activity,
				ValidationErrorCollection errors)
			{
				// Both conditions must hold: either a non-null value or any binding is enough to
				// skip the error.
				if (activity.EdiMessage == null &&
				    activity.GetBinding(ProcessCimfnaMessageActivity.EdiMessageProperty) == null)
				{
					var name = activity.GetMemberName(x => x.EdiMessage);
					var error = new ValidationError(
						string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name),
						5001, false, name);
					errors.Add(error);
				}
			}

			private static void CheckGateWay(ProcessCimfnaMessageActivity activity, ValidationErrorCollection errors)
			{
				if (activity.GateWay == null &&
				    activity.GetBinding(ProcessCimfnaMessageActivity.GateWayProperty) == null)
				{
					var name = activity.GetMemberName(x => x.GateWay);
					var error = new ValidationError(
						string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name),
						5001, false, name);
					errors.Add(error);
				}
			}

			private static void CheckMessageLogId(ProcessCimfnaMessageActivity activity, ValidationErrorCollection errors)
			{
				// MessageLogId is a Guid, so unset means Guid.Empty rather than null. A bound id
				// skips the check even if its current value is empty.
				if (activity.MessageLogId == Guid.Empty &&
				    activity.GetBinding(ProcessCimfnaMessageActivity.MessageLogIdProperty) == null)
				{
					var name = activity.GetMemberName(x => x.MessageLogId);
					var error = new ValidationError(
						string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
					errors.Add(error);
				}
			}
		}
	}
}

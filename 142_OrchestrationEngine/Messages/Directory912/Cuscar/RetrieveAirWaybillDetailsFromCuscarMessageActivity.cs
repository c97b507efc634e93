/*
 * Reads air waybill details from a bound CUSCAR EDI message and exposes them as read-only outputs
 * for later workflow activities. Execute copies the agent, shed, port and waybill numbers from the
 * message. It then asks the workflow's code lookup service for the carrier badge code of the
 * message's recipient address. If that code differs from the nominated agent, ignoring case, the
 * record is flagged for deletion and the agent is replaced by the badge code. A nested validator
 * reports when the message is neither set nor bound.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cuscar
{
	using System;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;

	using CYRETIX.Common;
	using CYRETIX.Sequoia.EdiMessages;
	using CYRETIX.Sequoia.EdiMessages.CodeLookup;
	using EdifactCuscarMessage = CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
	using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
	using CYRETIX.Sequoia.Common.Resources;

	[ActivityValidator(typeof(RetrieveAirWaybillDetailsFromCuscarMessageActivityValidator))]
	public class RetrieveAirWaybillDetailsFromCuscarMessageActivity : Activity
	{
		#region Declarations
		
		/// <summary>
		/// Registered as a dependency property so the message can be bound to another activity's
		/// output, which the validator accepts in place of a value.
		/// </summary>
		public static readonly DependencyProperty CuscarMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<RetrieveAirWaybillDetailsFromCuscarMessageActivity>(x => x.CuscarMessage), typeof(IEdiMessage), typeof(RetrieveAirWaybillDetailsFromCuscarMessageActivity));

		#endregion

		#region Constructor

		public RetrieveAirWaybillDetailsFromCuscarMessageActivity()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		public IEdiMessage CuscarMessage
		{
			get { return (IEdiMessage)GetValue(CuscarMessageProperty); }
			set { SetValue(CuscarMessageProperty, value); }
		}
		public string Shed { get; private set; }
		public string Airport { get; private set; }
		public string NominatedAgent { get; private set; }
		public string Prefix { get; private set; }
		public string Master { get; private set; }
		public string House { get; private set; }
		public string Split { get; private set; }
		public bool DeleteRecord { get; private set; }

		#endregion

		#region Protected Methods

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Guard.Check.IsICuscarMessage(CuscarMessage);
			// The as-cast yields null for any message not implementing the CUSCAR interface, so
			// this relies on the guard above.
			var cuscar = CuscarMessage as EdifactCuscarMessage.ICuscarMessage;

			NominatedAgent = cuscar.NominatedAgent;
			Shed = cuscar.ShedCode;
			Airport = cuscar.ArrivalPort;
			Prefix = cuscar.AirWaybillPrefix;
			Master = cuscar.AirWaybillNumber;
			House = cuscar.HouseAirWaybillNumber;
			Split = cuscar.SplitReferenceNumber;

			var codeLookupService = executionContext.GetService<ICodeLookupService>();

			var badgeCode = codeLookupService.LookupBadgeCode("Ccsuk", CuscarMessage.RecipientAddress, CodeType.Carrier, "CUSCAR");
			// Example: agent "abc" with badge code "ABC" leaves DeleteRecord false; badge code
			// "XYZ" sets it true and NominatedAgent becomes "XYZ".
			DeleteRecord = !badgeCode.Equals(NominatedAgent, StringComparison.InvariantCultureIgnoreCase);
			if (DeleteRecord)
				NominatedAgent = badgeCode;
			// All work is synchronous, so the activity closes within this single call.
			return ActivityExecutionStatus.Closed;
		}

		#endregion

		#region Private Methods

		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.Name = "RetrieveAirWaybillDetailsFromCuscarMessageActivity";
		}

		#endregion

		private class RetrieveAirWaybillDetailsFromCuscarMessageActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as RetrieveAirWaybillDetailsFromCuscarMessageActivity;
				if (activity == null)
				{
					// Raised when the validator is given an object of any other type.
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
						typeof(RetrieveAirWaybillDetailsFromCuscarMessageActivity)));
				}

				var errors = base.ValidateProperties(manager, obj);
				// Only activities placed inside a workflow are checked.
				if (activity.Parent != null)
				{
					CheckCuscarMessage(activity, errors);
				}
				return errors;
			}

			private static void CheckCuscarMessage(RetrieveAirWaybillDetailsFromCuscarMessageActivity activity, ValidationErrorCollection errors)
			{
				// Reported only when the property has neither a value nor a binding.
				if (activity.CuscarMessage == null && activity.GetBinding(CuscarMessageProperty) == null)
				{
					var propertyName = activity.GetMemberName(x => x.CuscarMessage);
					// Error number 5001 with isWarning false, so it counts as an error, not a
					// warning.
					var error = new ValidationError(string.Format(
                        WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        5001, false, propertyName);
					errors.Add(error);
				}
			}
		}
	}
}

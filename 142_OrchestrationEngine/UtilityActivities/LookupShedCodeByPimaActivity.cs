/*
 * Defines a workflow activity that asks the code lookup service for a code matching a gateway,
 * address, code type and message type, then keeps a three-character slice of the result in
 * ShedCode for later activities to read. The four inputs are dependency properties so they can be
 * bound. A nested validator checks them when the workflow is validated, and Execute checks again
 * at run time before the lookup. ShedCode is set only by Execute, so it stays null until the
 * activity has run.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
	using System;
	using System.Diagnostics;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;

	using CYRETIX.Common;
	using static CYRETIX.Common.ExtentionMethods;
	using static CYRETIX.Common.Guard;
	using CYRETIX.Sequoia.EdiMessages.CodeLookup;
	using CYRETIX.Sequoia.Common.Resources;
	using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;

    /// <summary>
    /// Ties the nested validator below to this activity, so the workflow validation calls it for
    /// each instance.
    /// </summary>
    [ActivityValidator(typeof(LookupShedCodeByPimaActivity.LookupShedCodeByPimaValidator))]
    [Aspects.LogMethodCallAspect]
	public class LookupShedCodeByPimaActivity : Activity
	{
		#region DependencyPropery Backing variables
		/// <summary>
		/// Each registered name is taken from the property expression, so it matches the name of
		/// the property whose accessors read and write this store.
		/// </summary>
		public static readonly DependencyProperty CodeTypeProperty = DependencyProperty.Register(Utilities.GetMemberName<LookupShedCodeByPimaActivity>(thisActivity => thisActivity.CodeType), typeof(CodeType), typeof(LookupShedCodeByPimaActivity));
		public static readonly DependencyProperty GatewayProperty = DependencyProperty.Register(Utilities.GetMemberName<LookupShedCodeByPimaActivity>(thisActivity => thisActivity.Gateway), typeof(string), typeof(LookupShedCodeByPimaActivity));
		public static readonly DependencyProperty MessageTypeProperty = DependencyProperty.Register(Utilities.GetMemberName<LookupShedCodeByPimaActivity>(thisActivity => thisActivity.MessageType), typeof(string), typeof(LookupShedCodeByPimaActivity));
		public static readonly DependencyProperty PimaAddressProperty = DependencyProperty.Register(Utilities.GetMemberName<LookupShedCodeByPimaActivity>(thisActivity => thisActivity.PimaAddress), typeof(string), typeof(LookupShedCodeByPimaActivity));
		#endregion DependencyPropery Backing variables

        /// <summary>
        /// Nested Activity Validator class
        /// </summary>
        private class LookupShedCodeByPimaValidator : ActivityValidator
        {
            #region Validator Methods
            /// <summary>
            /// Overides the ValidateProperties of the Base Validator class and verifies the validity of the compile 
            /// time properties of this class by calling the Check methods for each property
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // obj must be this activity; any other type is a misuse of the validator and is
                // reported by exception rather than as a validation error.
                var thisActivityToValidate = obj as LookupShedCodeByPimaActivity;
                if (thisActivityToValidate == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                        obj.GetType(), typeof(LookupShedCodeByPimaActivity)));
                }

                // Base validation runs first, and the property checks add to the same collection,
                // so both sets of errors are returned together.
                var errors = base.ValidateProperties(manager, obj);
                // The property checks run only when the activity has a parent; an activity without
                // one gets just the base errors.
                if (thisActivityToValidate.Parent != null)
                {
                    CheckCodeType(thisActivityToValidate, errors);
                    CheckGateway(thisActivityToValidate, errors);
                    CheckMessageType(thisActivityToValidate, errors);
                    CheckPimaAddress(thisActivityToValidate, errors);
                }

                return errors;
            }

            private static void CheckCodeType(LookupShedCodeByPimaActivity activity, ValidationErrorCollection errors)
            {
                var codeType = activity.CodeType;
                // CodeType is an enum, so None is treated as unset; a binding makes it acceptable
                // because the value then arrives only at run time. Example: CodeType None with no
                // binding adds error 5001 naming CodeType, and the false flag makes it an error
                // rather than a warning.
                if (codeType.Equals(CodeType.None) && activity.GetBinding(CodeTypeProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.CodeType);
                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }

            private static void CheckGateway(LookupShedCodeByPimaActivity activity, ValidationErrorCollection errors)
            {
                // Strings follow the same rule: null or empty is accepted only when the property
                // is bound, so Gateway "" with a binding passes here.
                if (string.IsNullOrEmpty(activity.Gateway) && activity.GetBinding(GatewayProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.Gateway);
                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }

			private static void CheckMessageType(LookupShedCodeByPimaActivity activity, ValidationErrorCollection errors)
			{
				// All four checks share error number 5001, so the property name passed as the last
				// argument is what tells them apart.
				if (string.IsNullOrEmpty(activity.MessageType) && activity.GetBinding(MessageTypeProperty) == null)
				{
					var propertyName = activity.GetMemberName(x => x.MessageType);
					var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName), 5001, false, propertyName);
					errors.Add(validationError);
				}
			}

			private static void CheckPimaAddress(LookupShedCodeByPimaActivity activity, ValidationErrorCollection errors)
			{
				if (string.IsNullOrEmpty(activity.PimaAddress) && activity.GetBinding(PimaAddressProperty) == null)
				{
					var propertyName = activity.GetMemberName(x => x.PimaAddress);
					var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName), 5001, false, propertyName);
					errors.Add(validationError);
				}
			}
			#endregion //Validator Methods
		}

		/// <summary>
		/// The accessors go through the dependency property store, so a bound value is resolved
		/// when the property is read.
		/// </summary>
		[ValidationOption(ValidationOption.Required)]
		public CodeType CodeType { get { return ((CodeType)(base.GetValue(CodeTypeProperty))); } set { base.SetValue(CodeTypeProperty, value); } }
		[ValidationOption(ValidationOption.Required)]
		public string Gateway { get { return ((string)(base.GetValue(GatewayProperty))); } set { base.SetValue(GatewayProperty, value); } }
		[ValidationOption(ValidationOption.Required)]
		public string MessageType { get { return ((string)(base.GetValue(MessageTypeProperty))); } set { base.SetValue(MessageTypeProperty, value); } }
		[ValidationOption(ValidationOption.Required)]
		public string PimaAddress { get { return ((string)(base.GetValue(PimaAddressProperty))); } set { base.SetValue(PimaAddressProperty, value); } }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string shedCode;							//Out parameter, so not exposing as a dependency property
		/// <summary>
		/// The private setter means only Execute assigns this value; reading it before execution
		/// gives null.
		/// </summary>
		public string ShedCode { get { return (shedCode); } private set { shedCode = value; } }

		public LookupShedCodeByPimaActivity() { this.InitializeComponent(); }

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Check.PropertyNotNullString(PimaAddress, this.GetMemberName(thisActivity => thisActivity.Gateway));
			Check.PropertyNotNullString(PimaAddress, this.GetMemberName(thisActivity => thisActivity.MessageType));
			Check.PropertyNotNullString(PimaAddress, this.GetMemberName(thisActivity => thisActivity.PimaAddress));
			// None has no meaning for the lookup, so it is rejected before the service is called,
			// even when validation passed because of a binding that resolved to None.
			if (CodeType.Equals(CodeType.None))
				throw new InvalidPropertyValueException(CodeLookupStringResources.CodeTypeShouldNotBeNone);
			// The service is resolved from the execution context, so it must be available to the
			// runtime running this workflow.
			var codeLookupService = executionContext.GetService<ICodeLookupService>();
			var fullPimaShedCode = codeLookupService.LookupBadgeCode(Gateway, PimaAddress, CodeType, MessageType);
			// Substring(3, 3) keeps the characters at indexes 3 to 5: for a nine-character result,
			// the first three and the last three are dropped. A result shorter than six characters
			// makes Substring throw ArgumentOutOfRangeException.
			ShedCode = fullPimaShedCode.Substring(3, 3);

			// Closed tells the runtime the work finished synchronously, so ShedCode is already set
			// when the next activity runs.
			return ActivityExecutionStatus.Closed;
		}

		[DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.Name = "LookupBadgeActivity";
		}
	}
}

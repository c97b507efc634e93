/*
 * A Windows Workflow activity that takes four inputs, looks up a code through the
 * ICodeLookupService found in the execution context, and exposes the first three characters of the
 * result as AirportCode. The inputs are dependency properties, so a workflow can either set them
 * directly or bind them to other members. A nested validator runs during workflow validation and
 * reports each input that is neither populated nor bound. Execute repeats those checks at run
 * time, because bound values are only resolved then. It then makes one service call, logs and
 * rethrows any failure, and closes synchronously.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
    /// <summary>
    /// Ties the nested validator to this activity, so workflow validation calls ValidateProperties
    /// on every instance.
    /// </summary>
    [ActivityValidator(typeof(LookupAirportCodeByPimaValidator))]
    public class LookupAirportCodeByPimaActivity : Activity
    {
        private class LookupAirportCodeByPimaValidator : ActivityValidator
        {
            /// <summary>
            /// Throws rather than reporting an error when handed another type. It starts from the
            /// base collection so that the base checks, including the Required options, are kept.
            /// The four custom checks run only when the activity has a Parent; without one, only
            /// the base errors come back.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj)
            {
                LookupAirportCodeByPimaActivity lookupAirportCodeActivity = obj as LookupAirportCodeByPimaActivity;
                if (lookupAirportCodeActivity == null)
                    throw new InvalidOperationException(String.Format(
                        WorkflowStringResources.InvalidActivityType,
                        obj.GetType(),
                        typeof(LookupAirportCodeByPimaActivity)));

                var validationErrors = base.ValidateProperties(manager, obj);
                if (lookupAirportCodeActivity.Parent != null)
                {
                    CheckCodeType(lookupAirportCodeActivity, validationErrors);
                    CheckGateway(lookupAirportCodeActivity, validationErrors);
                    CheckMessageType(lookupAirportCodeActivity, validationErrors);
                    CheckPimaAddress(lookupAirportCodeActivity, validationErrors);
                }
                return validationErrors;
            }

            private static void CheckCodeType(LookupAirportCodeByPimaActivity activity, ValidationErrorCollection errors)
            {
                // CodeType.None counts as unset, but a binding is enough to pass even if the
                // stored value is still None. The Execute switch then rejects None at run time.
                // The false argument makes this an error, not a warning, and the member name
                // attaches it to the CodeType property.
                if (activity.CodeType == CodeType.None && activity.GetBinding(LookupAirportCodeByPimaActivity.CodeTypeProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.CodeType);
                    var message = String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, memberName);
                    var ve = new ValidationError(message, 5001, false, memberName);
                    errors.Add(ve);
                }
            }

            private static void CheckGateway(LookupAirportCodeByPimaActivity activity, ValidationErrorCollection errors)
            {
                // Null and empty strings both fail here unless the property is bound. MessageType
                // and PimaAddress below follow the same rule and use the same error number.
                if (string.IsNullOrEmpty(activity.Gateway) && activity.GetBinding(LookupAirportCodeByPimaActivity.GatewayProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.Gateway);
                    var message = String.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, memberName);
                    var ve = new ValidationError(message, 5001, false, memberName);
                    errors.Add(ve);
                }
            }

            private static void CheckMessageType(LookupAirportCodeByPimaActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.MessageType) && activity.GetBinding(LookupAirportCodeByPimaActivity.MessageTypeProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.MessageType);
                    var message = String.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, memberName);
                    var ve = new ValidationError(message, 5001, false, memberName);
                    errors.Add(ve);
                }
            }

            private static void CheckPimaAddress(LookupAirportCodeByPimaActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.PimaAddress) && activity.GetBinding(LookupAirportCodeByPimaActivity.PimaAddressProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.PimaAddress);
                    var message = String.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, memberName);
                    var ve = new ValidationError(message, 5001, false, memberName);
                    errors.Add(ve);
                }
            }
        }

        [NonSerialized]
        static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The name is taken from the lambda rather than a literal, so the registered key follows
        /// the Gateway property. The getter and setter below must use this same field.
        /// </summary>
        public static readonly DependencyProperty GatewayProperty = DependencyProperty.Register(
            Utilities.GetMemberName<LookupAirportCodeByPimaActivity>(thisActivity => thisActivity.Gateway),
            typeof(string),
            typeof(LookupAirportCodeByPimaActivity));

        public static readonly DependencyProperty CodeTypeProperty = DependencyProperty.Register(
            Utilities.GetMemberName<LookupAirportCodeByPimaActivity>(thisActivity => thisActivity.CodeType),
            typeof(CodeType),
            typeof(LookupAirportCodeByPimaActivity));

        public static readonly DependencyProperty MessageTypeProperty = DependencyProperty.Register(
            Utilities.GetMemberName<LookupAirportCodeByPimaActivity>(thisActivity => thisActivity.MessageType),
            typeof(string),
            typeof(LookupAirportCodeByPimaActivity));

        public static readonly DependencyProperty PimaAddressProperty = DependencyProperty.Register(
            Utilities.GetMemberName<LookupAirportCodeByPimaActivity>(thisActivity => thisActivity.PimaAddress),
            typeof(string),
            typeof(LookupAirportCodeByPimaActivity));

        /// <summary>
        /// The value is stored in the dependency property rather than a field, which is what lets
        /// GetBinding in the validator find a binding for it.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string Gateway
        {
            get { return (string)GetValue(GatewayProperty); }
            set { SetValue(GatewayProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public CodeType CodeType
        {
            get { return (CodeType)GetValue(CodeTypeProperty); }
            set { SetValue(CodeTypeProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string MessageType
        {
            get { return (string)GetValue(MessageTypeProperty); }
            set { SetValue(MessageTypeProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string PimaAddress
        {
            get { return (string)GetValue(PimaAddressProperty); }
            set { SetValue(PimaAddressProperty, value); }
        }

        /// <summary>
        /// This is a plain property rather than a dependency property, so it cannot be bound as an
        /// input. It stays unset when the lookup returns null or an empty string.
        /// </summary>
        public string AirportCode { get; private set; }

        public LookupAirportCodeByPimaActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // These guards catch values that passed validation only through a binding but resolved
            // to null or empty at run time.
            Guard.Check.PropertyNotNullString(Gateway, this.GetMemberName(x => x.Gateway));
            Guard.Check.PropertyNotNullString(MessageType, this.GetMemberName(x => x.MessageType));
            Guard.Check.PropertyNotNullString(PimaAddress, this.GetMemberName(x => x.PimaAddress));
            // Only None is rejected; every other CodeType value goes on to the lookup.
            switch (CodeType)
            {
                case CodeType.None:
                    throw new InvalidPropertyValueException(CodeLookupStringResources.CodeTypeShouldNotBeNone);
            }
            try
            {
                Logger.Debug("About to get code lookup service");
                var codeLookupService = executionContext.GetService<ICodeLookupService>();
                Logger.Debug("About to set badge code using lookup service");
                // The call passes Gateway, PimaAddress, CodeType and MessageType, in that order.
                var codeValue = codeLookupService.LookupBadgeCode(Gateway, PimaAddress, CodeType, MessageType);
                // The result is cut to its first three characters. For example, a value "ABCDE"
                // gives "ABC". A non-empty value shorter than three characters makes Substring
                // throw ArgumentOutOfRangeException, which the catch below logs and rethrows.
                if (!string.IsNullOrEmpty(codeValue))
                    AirportCode = codeValue.Substring(0, 3);
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception with its stack trace intact, so the
                // workflow runtime still sees the failure after it is logged.
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }
            // Returning Closed ends the activity within this single call. Nothing is left pending,
            // so there is no cancellation or callback to handle.
            return ActivityExecutionStatus.Closed;
        }

        #region Component Designer generated code

        /// <summary>
        /// Called from the constructor to set the default activity name. A name given in the
        /// workflow definition can replace it.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "LookupAirportCodeActivity";
        }

        #endregion
    }
}

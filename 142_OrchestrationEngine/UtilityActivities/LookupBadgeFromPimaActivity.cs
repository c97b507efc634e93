/*
 * A Windows Workflow activity that resolves a badge code through an ICodeLookupService taken from
 * the execution context, keyed by gateway name, a pima value, the code type and the message's
 * message type. Execute checks its inputs, picks the pima value, calls the service and stores the
 * answer in Badge. Other activities can read Badge after this one closes. For the EMAIL gateway
 * the pima is built from the message's EdcsRole and EdcsLocation; for any other gateway
 * PimaAddress is used. A nested validator reports design-time errors for Message, GatewayName or
 * PimaAddress when they are not bound, and only for activities that have a parent.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
    #region Imports

    using System;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
    using CYRETIX.Common;

    #endregion Imports

    /// <summary>
    /// This activity is responsible for looking up badge code for a message using gateway, pima, code type and message type.
    /// </summary>
    [ActivityValidator(typeof(LookupBadgeFromPimaActivity.LookupBadgeFromPimaActivityValidator))]
    public class LookupBadgeFromPimaActivity : Activity
    {
        #region Members

        /// <summary>
        /// The logger
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The badge code field
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string badge;

        /// <summary>
        /// The gateway name property.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<LookupBadgeFromPimaActivity>(activity => activity.GatewayName), typeof(string), typeof(LookupBadgeFromPimaActivity));

        /// <summary>
        /// The codeType property.
        /// </summary>
        public static readonly DependencyProperty CodeTypeProperty = DependencyProperty.Register(Utilities.GetMemberName<LookupBadgeFromPimaActivity>(activity => activity.CodeType), typeof(CodeType), typeof(LookupBadgeFromPimaActivity));

        /// <summary>
        /// The edi message property.
        /// </summary>
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register(Utilities.GetMemberName<LookupBadgeFromPimaActivity>(activity => activity.Message), typeof(IEdiMessage), typeof(LookupBadgeFromPimaActivity));

        /// <summary>
        /// The pima address property.
        /// </summary>
        public static readonly DependencyProperty PimaAddressProperty = DependencyProperty.Register(Utilities.GetMemberName<LookupBadgeFromPimaActivity>(activity => activity.PimaAddress), typeof(string), typeof(LookupBadgeFromPimaActivity));
        #endregion Members

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="LookupBadgeFromPimaActivity"/> class.
        /// </summary>
        public LookupBadgeFromPimaActivity()
        {
            // Every instance starts out with the same fixed Name.
            this.InitializeComponent();
        }
        #endregion Construction

        #region Properties

        /// <summary>
        /// Gets or sets the gateway name.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string GatewayName
        {
            get
            {
                // The value lives in the dependency property store rather than a field, so
                // workflow bindings can supply it at run time.
                return (string)this.GetValue(GatewayNameProperty);
            }

            set
            {
                this.SetValue(GatewayNameProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the codeType.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public CodeType CodeType
        {
            get
            {
                return (CodeType)this.GetValue(CodeTypeProperty);
            }

            set
            {
                this.SetValue(CodeTypeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the edi message message.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage Message
        {
            get
            {
                return (IEdiMessage)this.GetValue(MessageProperty);
            }

            set
            {
                this.SetValue(MessageProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the pima address.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string PimaAddress
        {
            get
            {
                return (string)this.GetValue(PimaAddressProperty);
            }

            set
            {
                this.SetValue(PimaAddressProperty, value);
            }
        }

        /// <summary>
        /// Gets the badge code.
        /// </summary>
        /// <value>The badge code.</value>
        public string Badge
        {
            get
            {
                // Badge is a plain field, not a dependency property, so it cannot be a binding
                // target. It stays null until Execute assigns it, and only Execute can set it
                // through the private setter.
                return this.badge;
            }

            private set
            {
                this.badge = value;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns>The <seealso cref="ActivityExecutionStatus"/>.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Message and GatewayName are needed on every path. PimaAddress is checked later, only
            // on the non-email branch, because the email branch derives its pima from the message
            // instead.
            Check.PropertyNotNull(this.Message, "Message");
            Check.PropertyNotNull(this.GatewayName, "GatewayName");

            // None is refused before any service is fetched, so the lookup never runs with an
            // unspecified code type.
            if (this.CodeType == CodeType.None)
            {
                throw new InvalidPropertyValueException(CodeLookupStringResources.CodeTypeShouldNotBeNone);
            }

            // These checks sit outside the try block, so their exceptions reach the caller without
            // the error log below. Failures inside the block are logged and then rethrown.
            try
            {
                Logger.Debug("About to get lookup service");
                // The lookup service is resolved from the workflow runtime through the execution
                // context on each run and is not held in a field.
                var lookupService = executionContext.GetService<ICodeLookupService>();

                // The comparison ignores case, so "email" and "Email" also take this branch.
                // GatewayName is already known to be non-null here.
                if (this.GatewayName.Equals("EMAIL", StringComparison.InvariantCultureIgnoreCase))
                {
                    Logger.Debug("About to set badge code using lookup service for email");
                    // The pima is role and location joined by a pipe. For example, role "R1" and
                    // location "L2" give "R1|L2". string.Format writes a null argument as empty
                    // text, so a null role with location "L2" gives "|L2".
                    string pima = string.Format("{0}|{1}", this.Message.EdcsRole, this.Message.EdcsLocation);
               
                    Logger.DebugFormat("Looking up badge code using following params - Gateway {0}, Pima {1}, CodeType {2}, MessageType {3}", 
                        this.GatewayName, pima, this.CodeType, ((ISequoiaMessage)this.Message).MessageType);

                    // Message is cast to ISequoiaMessage to get MessageType. If the bound message
                    // does not implement that interface, the cast throws InvalidCastException,
                    // which the catch below logs and rethrows.
                    this.Badge = lookupService.LookupBadgeCode(
                        this.GatewayName,
                        pima,
                        this.CodeType, ((ISequoiaMessage)this.Message).MessageType);
                }
                else
                {
                    // PimaAddress is only required for non-email gateways, so an email run may
                    // leave it null.
                    Check.PropertyNotNull(this.PimaAddress, "PimaAddress");
                    
                    Logger.Debug("About to set badge code using lookup service");
                    Logger.DebugFormat("Looking up badge code using following params - Gateway {0}, Pima {1}, CodeType {2}, MessageType {3}", this.GatewayName, this.PimaAddress, this.CodeType, ((ISequoiaMessage)this.Message).MessageType);
                    // The bound PimaAddress is passed to the service unchanged.
                    this.Badge = lookupService.LookupBadgeCode(this.GatewayName, this.PimaAddress, this.CodeType, ((ISequoiaMessage)this.Message).MessageType);
                }
            }
            catch (Exception exception)
            {
                // The catch logs the exception and then uses a bare throw, so the original
                // exception and its stack trace reach the workflow runtime.
                Logger.Error("Unexpected error occurred {0}", exception);
                throw;
            }

            // The activity finishes synchronously. Badge is already set when Closed is returned,
            // so later activities can read it.
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "LookupBadgeFromPimaActivity";
        }

        /// <summary>
        /// Lookup badge from pima validator class.
        /// </summary>
        private class LookupBadgeFromPimaActivityValidator : ActivityValidator
        {
            #region Methods

            /// <summary>
            /// Validates the properties.
            /// </summary>
            /// <param name="manager">The validation manager.</param>
            /// <param name="obj">The obj.</param>
            /// <returns>A collection of errors.</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // The validator registered on this type is only expected to see instances of it.
                // Any other object is treated as a programming error and throws, rather than being
                // reported as a validation error.
                var activity = obj as LookupBadgeFromPimaActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(LookupBadgeFromPimaActivity)));
                }

                // The base validation runs first, and its error collection is reused, so the
                // binding errors below are added after any base errors.
                ValidationErrorCollection validationErrors = base.ValidateProperties(manager, obj);
                // Without a parent, for example when the activity is validated on its own, the
                // binding checks are skipped and only the base errors are returned.
                if (activity.Parent != null)
                {
                    CheckMessageProperty(activity, validationErrors);
                    CheckGatewayProperty(activity, validationErrors);
                    // The PimaAddress binding check runs whatever the gateway is, even though
                    // Execute reads PimaAddress only for non-email gateways.
                    CheckPimaAddressProperty(activity, validationErrors);
                }

                return validationErrors;
            }

            /// <summary>
            /// Checks the message property.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckMessageProperty(LookupBadgeFromPimaActivity activity, ValidationErrorCollection errors)
            {
                // GetBinding returns null when the property holds no ActivityBind. A value
                // assigned directly, rather than bound, still produces this error.
                if (activity.GetBinding(LookupBadgeFromPimaActivity.MessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName<LookupBadgeFromPimaActivity, IEdiMessage>(x => x.Message);

                    // All three checks raise error number 5001 with isWarning false, so each one
                    // counts as an error. Passing the property name lets the designer link the
                    // error to that property.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Checks the gateway property.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckGatewayProperty(LookupBadgeFromPimaActivity activity, ValidationErrorCollection errors)
            {
                // The check works like the Message check but looks at the GatewayName binding and
                // reports GatewayName.
                if (activity.GetBinding(GatewayNameProperty) == null)
                {
                    string propertyName = activity.GetMemberName<LookupBadgeFromPimaActivity, string>(x => x.GatewayName);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Checks the pimaAddress property.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckPimaAddressProperty(LookupBadgeFromPimaActivity activity, ValidationErrorCollection errors)
            {
                // The check looks at the PimaAddress binding and reports PimaAddress with the same
                // 5001 error.
                if (activity.GetBinding(PimaAddressProperty) == null)
                {
                    string propertyName = activity.GetMemberName<LookupBadgeFromPimaActivity, string>(x => x.PimaAddress);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
            #endregion Methods
        }
        #endregion Methods
    }
}

/*
 * A workflow activity base that fills an outgoing EDI message from an input object. Execute passes
 * both required inputs to Check.PropertyNotNull, then runs the CheckMessageType hook, then the
 * PopulateMessage hook, and closes in the same call. Subclasses override those empty hooks and can
 * use LookupAddress to resolve codes through the runtime's ICodeLookupService, keyed by
 * GatewayName and the message type. A nested validator adds design-time errors for each required
 * property that has neither a value nor a binding.
 */
using System;
using System.CodeDom.Compiler;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    /// <summary>
    /// Registers the nested validator so workflow validation runs ValidateProperties on every
    /// instance of this activity.
    /// </summary>
    [ActivityValidator(typeof(BasePopulateMessageActivity.BasePopulateMessageValidator))]
    public class BasePopulateMessageActivity : Activity
    {
        #region Private Constants Fields
        /// <summary>
        /// These strings are the registered dependency property names, kept equal to the wrapper
        /// property names below.
        /// </summary>
        private const string GatewayNamePropertyName = "GatewayName";
        private const string NewMessagePropertyName = "NewMessage";
        private const string MessageInformationSourcePropertyName = "MessageInformationSource";
        #endregion

        #region "Public Static Dependency Properties"
        /// <summary>
        /// Values live in the activity's dependency property store, so each input can be a literal
        /// or a binding to another activity's property; the validator inspects that binding through
        /// GetBinding.
        /// </summary>
        public static readonly DependencyProperty NewMessageProperty =
            DependencyProperty.Register(NewMessagePropertyName, typeof(IEdiMessage),
                                        typeof(BasePopulateMessageActivity));

        /// <summary>
        /// Typed as Object so each subclass can accept whatever input shape it populates from.
        /// </summary>
        public static readonly DependencyProperty MessageInformationSourceProperty =
            DependencyProperty.Register(MessageInformationSourcePropertyName, typeof(Object), typeof(BasePopulateMessageActivity));

        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(GatewayNamePropertyName, typeof(String),
                                        typeof(BasePopulateMessageActivity));
        #endregion

        #region Public Constructors and Destructors
        public BasePopulateMessageActivity()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Obtain access to the new message being populated
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public virtual IEdiMessage NewMessage
        {
            get { return ((IEdiMessage)(this.GetValue(NewMessageProperty))); }
            set { this.SetValue(NewMessageProperty, value); }
        }

        /// <summary>
        /// This property is for the input message information.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public virtual Object MessageInformationSource
        {
            get { return (this.GetValue(MessageInformationSourceProperty)); }
            set { this.SetValue(MessageInformationSourceProperty, value); }
        }

        /// <summary>
        /// Besides being required here, GatewayName is the first key passed to LookupPima in
        /// LookupAddress.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public String GatewayName
        {
            get { return ((String)(this.GetValue(GatewayNameProperty))); }
            set { this.SetValue(GatewayNameProperty, value); }
        }
        #endregion
        
        #region Protected Methods


        /// <summary>
        /// Empty hook called after the null checks and before PopulateMessage.
        /// </summary>
        protected virtual void CheckMessageType()
        {

        }

        /// <summary>
        /// The order matters: the inputs are checked first, so the hooks can read NewMessage and
        /// MessageInformationSource. Closed is returned synchronously, so the activity never waits
        /// for an event.
        /// </summary>
        protected override ActivityExecutionStatus Execute(
            ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(MessageInformationSource, ExtentionMethods.GetMemberName<BasePopulateMessageActivity, Object>(this, x => x.MessageInformationSource));
            Check.PropertyNotNull(NewMessage, ExtentionMethods.GetMemberName<BasePopulateMessageActivity, IEdiMessage>(this, x => x.NewMessage));
            
            CheckMessageType();

            PopulateMessage(executionContext);
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Combines GatewayName, the given code and code type, and the MessageType of the passed
        /// message. The message argument need not be NewMessage.
        /// </summary>
        protected virtual string LookupAddress(string badgeCode, ActivityExecutionContext executionContext, ISequoiaMessage message, CodeType codeType)
        {
            var service = executionContext.GetService<ICodeLookupService>();

            return service.LookupPima(GatewayName, badgeCode, codeType, message.MessageType);
        }

        /// <summary>
        /// Empty by default; an override does the actual copying from MessageInformationSource into
        /// NewMessage.
        /// </summary>
        protected virtual void PopulateMessage(ActivityExecutionContext executionContext)
        {

        }
        #endregion

        #region Private Methods
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.Name = "BasePopulateMessageActivity";
        }
        #endregion

        #region BasePopulateMessageValidator
        private class BasePopulateMessageValidator : ActivityValidator
        {
            #region Public Methods
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as BasePopulateMessageActivity;

                // A validator attached to the wrong type throws instead of reporting a validation
                // error.
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(Resources.WfInvalidActivityType, obj.GetType(),
                                      typeof(BasePopulateMessageActivity)));
                }

                // Errors from the base validator come first; the checks below append to the same
                // collection.
                System.Workflow.ComponentModel.Compiler.ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The property checks only run when the activity sits inside a parent, such as a
                // workflow. Without a parent, only the base validator's errors are returned.
                if (activity.Parent != null)
                {
                    CheckGatewayName(activity, errors);
                    CheckNewMessage(activity, errors);
                    CheckMessageInformationSource(activity, errors);
                }

                return errors;
            }
            #endregion

            #region Private Static Methods
            private static void CheckGatewayName(BasePopulateMessageActivity activity, ValidationErrorCollection errors)
            {
                // A property passes if it has a non-empty literal or any binding. For example,
                // GatewayName "" with no binding adds an error, while "" with a binding adds none.
                if (string.IsNullOrEmpty(activity.GatewayName) && activity.GetBinding(GatewayNameProperty) == null)
                {
                    string propertyName = 
                        activity.GetMemberName(x => x.GatewayName);

                    // Error number 5001 with isWarning false makes this a blocking error tied to
                    // the property name. All three checks use the same number.
                    var validationError = new ValidationError(
                        String.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName),
                        5001, false, propertyName);

                    errors.Add(validationError);
                }
            }

            private static void CheckNewMessage(BasePopulateMessageActivity activity, ValidationErrorCollection errors)
            {
                // Unlike GatewayName, only null is tested here, and the message uses the general
                // cannot-be-null text.
                if (activity.NewMessage == null && activity.GetBinding(NewMessageProperty) == null)
                {
                    string propertyName = 
                        activity.GetMemberName(x => x.NewMessage);

                    var validationError = new ValidationError(
                        String.Format(Resources.GeneralCannotBeNull, propertyName), 5001, false,
                        propertyName);

                    errors.Add(validationError);
                }
            }

            private static void CheckMessageInformationSource(BasePopulateMessageActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as NewMessage: null and unbound produces error 5001.
                if (activity.MessageInformationSource == null && activity.GetBinding(MessageInformationSourceProperty) == null)
                {
                    string propertyName = 
                        activity.GetMemberName(x => x.MessageInformationSource);

                    var validationError =
                        new ValidationError(
                            String.Format(Resources.GeneralCannotBeNull, propertyName), 5001, false,
                            propertyName);

                    errors.Add(validationError);
                }
            }
            #endregion
        }
        #endregion
    }
}

/*
 * Builds an EDI message by running two child activities in order over one shared set of inputs.
 * The first child fills NewMessage from MessageInformationSource. The second then sets the sender
 * and recipient on that same message, using GatewayName and the two code types. Each of the five
 * parent properties is bound into the matching child properties, so any value set or bound on the
 * parent reaches both children. A nested validator runs only when the activity sits inside a
 * workflow: it requires the two message properties to be bound, and the other three to be either
 * bound or given a usable literal.
 */
using System.Linq.Expressions;
using System.Workflow.ComponentModel.Compiler;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    using System;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using CYRETIX.Common;
    using Sequoia.Common.Resources;
    using Sequoia.BusinessObjectModel;
    using Sequoia.EdiMessages;
    using Sequoia.EdiMessages.CodeLookup;

    /// <summary>
    /// Attaching the nested validator here makes workflow validation call ValidateProperties for
    /// every instance of this activity.
    /// </summary>
    [ActivityValidator(typeof(PopulateEdiMessageFromBusinessObjectSummaryActivity.PopulateEdiMessageFromBusinessObjectSummaryActivityValidator))]
    public class PopulateEdiMessageFromBusinessObjectSummaryActivity : SequenceActivity
    {
        /// <summary>
        /// Both children are created in InitializeComponent, and the order in which they are added
        /// to Activities is the order in which they run.
        /// </summary>
        private PopulateMessageFromBusinessObjectSummaryActivity PopulateEdiMessage;
        private UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity UpdateEdiMessageWithSenderAndRecipient;

        [ValidationOption(ValidationOption.Required)]
        public virtual IEdiMessage NewMessage
        {
            get { return (IEdiMessage)GetValue(NewMessageProperty); }
            set { SetValue(NewMessageProperty, value); }
        }

        /// <summary>
        /// The registered name is taken from the lambda's member, so it is "NewMessage". It must
        /// match the Path strings used by the bindings in InitializeComponent, or those bindings
        /// will not resolve.
        /// </summary>
        public static readonly DependencyProperty NewMessageProperty = DependencyProperty.Register(
            Utilities.GetMemberName((PopulateEdiMessageFromBusinessObjectSummaryActivity activity) => activity.NewMessage),
            typeof(IEdiMessage),
            typeof(PopulateEdiMessageFromBusinessObjectSummaryActivity));

        [ValidationOption(ValidationOption.Required)]
        public virtual BusinessObjectSummary MessageInformationSource
        {
            get { return (BusinessObjectSummary)GetValue(MessageInformationSourceProperty); }
            set { SetValue(MessageInformationSourceProperty, value); }
        }

        /// <summary>
        /// Same naming scheme as NewMessageProperty; the registered name "MessageInformationSource"
        /// is the Path that both children bind to.
        /// </summary>
        public static readonly DependencyProperty MessageInformationSourceProperty = DependencyProperty.Register(
            Utilities.GetMemberName((PopulateEdiMessageFromBusinessObjectSummaryActivity activity) => activity.MessageInformationSource),
            typeof(BusinessObjectSummary),
            typeof(PopulateEdiMessageFromBusinessObjectSummaryActivity));

        [ValidationOption(ValidationOption.Required)]
        public string GatewayName
        {
            get { return (string)GetValue(GatewayNameProperty); }
            set { SetValue(GatewayNameProperty, value); }
        }

        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(
            Utilities.GetMemberName((PopulateEdiMessageFromBusinessObjectSummaryActivity activity) => activity.GatewayName),
            typeof(string),
            typeof(PopulateEdiMessageFromBusinessObjectSummaryActivity));

        [ValidationOption(ValidationOption.Required)]
        public CodeType SenderCodeType
        {
            get { return (CodeType)GetValue(SenderCodeTypeProperty); }
            set { SetValue(SenderCodeTypeProperty, value); }
        }

        public static readonly DependencyProperty SenderCodeTypeProperty = DependencyProperty.Register(
            Utilities.GetMemberName((PopulateEdiMessageFromBusinessObjectSummaryActivity activity) => activity.SenderCodeType),
            typeof(CodeType),
            typeof(PopulateEdiMessageFromBusinessObjectSummaryActivity));


        [ValidationOption(ValidationOption.Required)]
        public CodeType RecipientCodeType
        {
            get { return (CodeType)GetValue(RecipientCodeTypeProperty); }
            set { SetValue(RecipientCodeTypeProperty, value); }
        }

        public static readonly DependencyProperty RecipientCodeTypeProperty = DependencyProperty.Register(
            Utilities.GetMemberName((PopulateEdiMessageFromBusinessObjectSummaryActivity activity) => activity.RecipientCodeType),
            typeof(CodeType),
            typeof(PopulateEdiMessageFromBusinessObjectSummaryActivity));


        /// <summary>
        /// All structure is built in the constructor, so every instance carries the same two
        /// children and bindings.
        /// </summary>
        public PopulateEdiMessageFromBusinessObjectSummaryActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every ActivityBind names this activity by its Name, which is set to that same string at
        /// the end, so renaming the activity without the binds would break them.
        /// CanModifyActivities is true only while children are added and is locked again
        /// afterwards. PopulateEdiMessage is added first, so the sender and recipient update runs
        /// on a message the population step has already filled.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            var updateGatewayNameBind = new ActivityBind();
            var updateMessageInformationSourceBind = new ActivityBind();
            var updateNewMessageBind = new ActivityBind();
            var updateRecipientCodeTypeBind = new ActivityBind();
            var updateSenderCodeTypeBind = new ActivityBind();
            var populateMessageInformationSourceBind = new ActivityBind();
            var populateNewMessageBind = new ActivityBind();
            this.UpdateEdiMessageWithSenderAndRecipient = new UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity();
            this.PopulateEdiMessage = new PopulateMessageFromBusinessObjectSummaryActivity();

            updateGatewayNameBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryActivity";
            updateGatewayNameBind.Path = "GatewayName";
            updateMessageInformationSourceBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryActivity";
            updateMessageInformationSourceBind.Path = "MessageInformationSource";
            this.UpdateEdiMessageWithSenderAndRecipient.Name = "UpdateEdiMessageWithSenderAndRecipient";
            updateNewMessageBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryActivity";
            updateNewMessageBind.Path = "NewMessage";
            updateRecipientCodeTypeBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryActivity";
            updateRecipientCodeTypeBind.Path = "RecipientCodeType";
            updateSenderCodeTypeBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryActivity";
            updateSenderCodeTypeBind.Path = "SenderCodeType";
            this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.GatewayNameProperty, updateGatewayNameBind);
            this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.MessageInformationSourceProperty, updateMessageInformationSourceBind);
            this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.NewMessageProperty, updateNewMessageBind);
            this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.RecipientCodeTypeProperty, updateRecipientCodeTypeBind);
            this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.SenderCodeTypeProperty, updateSenderCodeTypeBind);

            populateMessageInformationSourceBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryActivity";
            populateMessageInformationSourceBind.Path = "MessageInformationSource";
            this.PopulateEdiMessage.Name = "PopulateEdiMessage";
            populateNewMessageBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryActivity";
            populateNewMessageBind.Path = "NewMessage";
            this.PopulateEdiMessage.SetBinding(PopulateMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty, populateMessageInformationSourceBind);
            this.PopulateEdiMessage.SetBinding(PopulateMessageFromBusinessObjectSummaryActivity.NewMessageProperty, populateNewMessageBind);

            this.Activities.Add(this.PopulateEdiMessage);
            this.Activities.Add(this.UpdateEdiMessageWithSenderAndRecipient);
            this.Name = "PopulateEdiMessageFromBusinessObjectSummaryActivity";
            this.CanModifyActivities = false;
        }

        /// <summary>
        /// Each check adds an error rather than throwing, so one pass reports every unmet property
        /// at once.
        /// </summary>
        private class PopulateEdiMessageFromBusinessObjectSummaryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Any other type reaching this validator is a wiring error, so it throws instead
                // of returning a validation error.
                var activity = obj as PopulateEdiMessageFromBusinessObjectSummaryActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PopulateEdiMessageFromBusinessObjectSummaryActivity)));

                var validationErrors = base.ValidateProperties(manager, obj);

                // With no parent, the activity is being validated as a standalone definition,
                // where nothing outside can bind to it yet, so only the base checks apply.
                if (activity.Parent == null)
                    return validationErrors;

                CheckNewMessage(activity, validationErrors);
                CheckMessageInformationSource(activity, validationErrors);
                CheckGatewayName(activity, validationErrors);
                CheckSenderCodeType(activity, validationErrors);
                CheckRecipientCodeType(activity, validationErrors);

                return validationErrors;
            }

            private static void CheckNewMessage(PopulateEdiMessageFromBusinessObjectSummaryActivity activity, ValidationErrorCollection errors)
            {
                // A literal message value does not satisfy this check; only a binding does.
                if (activity.GetBinding(NewMessageProperty) == null)
                {
                    var memberName = activity.GetMemberName((PopulateEdiMessageFromBusinessObjectSummaryActivity x) => x.NewMessage);
                    // Error number 5001, isWarning false so it blocks compilation, and the
                    // property name as the last argument so the error points at NewMessage.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
            private static void CheckMessageInformationSource(PopulateEdiMessageFromBusinessObjectSummaryActivity activity, ValidationErrorCollection errors)
            {
                // Like NewMessage, the source object has to come through a binding.
                if (activity.GetBinding(MessageInformationSourceProperty) == null)
                {
                    var memberName = activity.GetMemberName((PopulateEdiMessageFromBusinessObjectSummaryActivity x) => x.MessageInformationSource);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
            private static void CheckGatewayName(PopulateEdiMessageFromBusinessObjectSummaryActivity activity, ValidationErrorCollection errors)
            {
                // Either path is accepted. For example, GatewayName "" with no binding fails, a
                // non-empty literal passes, and a binding passes even if the literal is empty.
                if (String.IsNullOrEmpty(activity.GatewayName) && activity.GetBinding(GatewayNameProperty) == null)
                {
                    var memberName = activity.GetMemberName((PopulateEdiMessageFromBusinessObjectSummaryActivity x) => x.GatewayName);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
            private static void CheckSenderCodeType(PopulateEdiMessageFromBusinessObjectSummaryActivity activity, ValidationErrorCollection errors)
            {
                // CodeType.None counts as unset: an unbound SenderCodeType left at None fails,
                // while any other literal or any binding passes.
                if (activity.SenderCodeType == CodeType.None && activity.GetBinding(SenderCodeTypeProperty) == null)
                {
                    var memberName = activity.GetMemberName((PopulateEdiMessageFromBusinessObjectSummaryActivity x) => x.SenderCodeType);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
            private static void CheckRecipientCodeType(PopulateEdiMessageFromBusinessObjectSummaryActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as the sender check, applied to RecipientCodeType with the same
                // message resource.
                if (activity.RecipientCodeType == CodeType.None && activity.GetBinding(RecipientCodeTypeProperty) == null)
                {
                    var memberName = activity.GetMemberName((PopulateEdiMessageFromBusinessObjectSummaryActivity x) => x.RecipientCodeType);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
}

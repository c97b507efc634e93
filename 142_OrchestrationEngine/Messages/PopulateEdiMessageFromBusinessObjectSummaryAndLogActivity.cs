/*
 * Composes two child activities into one Windows Workflow sequence. The first fills an EDI message
 * from a business object summary, and the second then writes that message's detail into an
 * outgoing message log. The public dependency properties are this activity's inputs.
 * InitializeComponent binds each child property to them by path, so the children read and write
 * through this activity. The same MessageToPopulate value is bound as the first child's NewMessage
 * and the second child's SourceMessage, so the populate step must run before the log step. A
 * nested validator reports properties that are neither bound nor set, but only when the activity
 * has a parent.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Linq.Expressions;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    /// <summary>
    /// Links the nested validator class so that workflow validation runs its property checks for
    /// every instance of this activity.
    /// </summary>
    [ActivityValidatorAttribute(typeof(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivityValidator))]
    public class PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity : SequenceActivity
    {
        #region Public Fields

        /// <summary>
        /// Each dependency property takes its registered name from a property expression, not a
        /// literal. The bind paths in InitializeComponent are string literals, though, so renaming
        /// a property also means updating the matching Path there.
        /// </summary>
        public static readonly DependencyProperty DestinationGatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity>(activity => activity.DestinationGatewayName), typeof(string), typeof(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity));
        public static readonly DependencyProperty MessageInformationSourceProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity>(activity => activity.MessageInformationSource), typeof(BusinessObjectSummary), typeof(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity));
        public static readonly DependencyProperty MessageToPopulateProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity>(activity => activity.MessageToPopulate), typeof(IEdiMessage), typeof(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity));
        public static readonly DependencyProperty MessageLogForMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity>(activity => activity.MessageLogForMessage), typeof(BusinessObjectSummary), typeof(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity));
        public static readonly DependencyProperty SenderCodeTypeProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity>(activity => activity.SenderCodeType), typeof(CodeType), typeof(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity));
        public static readonly DependencyProperty RecipientCodeTypeProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity>(activity => activity.RecipientCodeType), typeof(CodeType), typeof(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity));

        #endregion Public Fields

        #region Private Fields

        /// <summary>
        /// Child activities created and named in InitializeComponent. They are held in fields so
        /// that MessageToSend can read from the log-update child.
        /// </summary>
        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private PopulateEdiMessageFromBusinessObjectSummaryActivity PopulateEdiMessageFromBusinessObjectSummary;

        #endregion Private Fields

        #region Constructors

        public PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// ValidationOption.Required marks the property for the base validator. The nested
        /// validator adds a check that accepts either a bound value or a non-empty literal.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string DestinationGatewayName
        {
            get { return (string)GetValue(DestinationGatewayNameProperty); }
            set { SetValue(DestinationGatewayNameProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageInformationSource
        {
            get { return (BusinessObjectSummary)this.GetValue(MessageInformationSourceProperty); }
            set { this.SetValue(MessageInformationSourceProperty, value); }
        }

        /// <summary>
        /// The same value is bound into both children, so it carries the populated message from the
        /// first child to the log step.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage MessageToPopulate
        {
            get { return (IEdiMessage)this.GetValue(MessageToPopulateProperty); }
            set { this.SetValue(MessageToPopulateProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageLogForMessage
        {
            get { return (BusinessObjectSummary)this.GetValue(MessageLogForMessageProperty); }
            set { this.SetValue(MessageLogForMessageProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public CodeType SenderCodeType
        {
            get { return (CodeType)this.GetValue(SenderCodeTypeProperty); }
            set { this.SetValue(SenderCodeTypeProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public CodeType RecipientCodeType
        {
            get { return (CodeType)this.GetValue(RecipientCodeTypeProperty); }
            set { this.SetValue(RecipientCodeTypeProperty, value); }
        }

        // any messages that are created in this activity are here
        public string MessageToSend
        {
            // Delegates straight to the log-update child rather than to a dependency property. The
            // child is created in the constructor, so this getter does not hit a null field.
            get { return this.UpdateOutgoingMessageLogWithMessageDetail.MessageToSend; }
        }

        #endregion Public Properties

        #region Designer Generated Code

        /// <summary>
        /// Children can only be added while CanModifyActivities is true. Resetting it to false at
        /// the end locks the child collection. Every ActivityBind uses this activity's name as its
        /// source, so it must match the Name assigned at the end. If that name changes, all seven
        /// binds have to change with it.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind messageLogBind = new ActivityBind();
            ActivityBind sourceMessageBind = new ActivityBind();
            ActivityBind gatewayNameBind = new ActivityBind();
            ActivityBind informationSourceBind = new ActivityBind();
            ActivityBind newMessageBind = new ActivityBind();
            ActivityBind recipientCodeTypeBind = new ActivityBind();
            ActivityBind senderCodeTypeBind = new ActivityBind();
            this.UpdateOutgoingMessageLogWithMessageDetail = new UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.PopulateEdiMessageFromBusinessObjectSummary = new PopulateEdiMessageFromBusinessObjectSummaryActivity();
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            messageLogBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity";
            messageLogBind.Path = "MessageLogForMessage";
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            sourceMessageBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity";
            sourceMessageBind.Path = "MessageToPopulate";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, messageLogBind);
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, sourceMessageBind);
            // 
            // PopulateEdiMessageFromBusinessObjectSummary
            // 
            gatewayNameBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity";
            gatewayNameBind.Path = "DestinationGatewayName";
            informationSourceBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity";
            informationSourceBind.Path = "MessageInformationSource";
            this.PopulateEdiMessageFromBusinessObjectSummary.Name = "PopulateEdiMessageFromBusinessObjectSummary";
            newMessageBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity";
            newMessageBind.Path = "MessageToPopulate";
            recipientCodeTypeBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity";
            recipientCodeTypeBind.Path = "RecipientCodeType";
            senderCodeTypeBind.Name = "PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity";
            senderCodeTypeBind.Path = "SenderCodeType";
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.GatewayNameProperty, gatewayNameBind);
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.NewMessageProperty, newMessageBind);
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.RecipientCodeTypeProperty, recipientCodeTypeBind);
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.SenderCodeTypeProperty, senderCodeTypeBind);
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty, informationSourceBind);
            // 
            // PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity
            // 
            this.Activities.Add(this.PopulateEdiMessageFromBusinessObjectSummary);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Name = "PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity";
            this.CanModifyActivities = false;
        }

        #endregion Designer Generated Code

        #region Private Classes

        /// <summary>
        /// Runs at workflow validation time. Base errors are collected first, and one error per
        /// failing check is then appended to the same collection.
        /// </summary>
        private class PopulateEdiMessageFromBusinessObjectSummaryAndLogActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity;

                // A validator attached to this type should only ever receive this type. Any other
                // object gets an exception instead of a validation error.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Skipped when the activity has no parent, for example when it is being designed
                // as a root on its own. The bindings only exist once an outer workflow hosts it.
                // With a parent, the checks run one after another and can add up to six errors.
                if (activity.Parent != null)
                {
                    CheckDestinationGatewayName(activity, errors);
                    CheckMessageToPopulate(activity, errors);
                    CheckMessageInformationSource(activity, errors);
                    CheckMessageLogForMessage(activity, errors);
                    CheckSenderCodeType(activity, errors);
                    CheckRecipientCodeType(activity, errors);
                }

                return errors;
            }

            #region Private Methods

            /// <summary>
            /// A literal or a binding is enough. An empty or null string with no binding fails; for
            /// example, "" unbound adds an error, while a non-empty literal passes without a
            /// binding.
            /// </summary>
            private static void CheckDestinationGatewayName(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (String.IsNullOrEmpty(activity.DestinationGatewayName) && activity.GetBinding(DestinationGatewayNameProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.DestinationGatewayName);
                    // Every check reports number 5001 with isWarning false and the property name,
                    // so each one is a blocking error tied to that property.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, name), 5001, false, name);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Unlike the gateway name, a literal value here does not count. Only a binding
            /// satisfies the check.
            /// </summary>
            private static void CheckMessageInformationSource(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(MessageInformationSourceProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.MessageInformationSource);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, name), 5001, false, name);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Must be bound, because the log-update child writes through this property into
            /// whatever the outer workflow supplies.
            /// </summary>
            private static void CheckMessageLogForMessage(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(MessageLogForMessageProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.MessageLogForMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, name), 5001, false, name);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Must be bound, since the value flows from the populate child to the log child
            /// through this one binding.
            /// </summary>
            private static void CheckMessageToPopulate(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(MessageToPopulateProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.MessageToPopulate);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, name), 5001, false, name);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// CodeType.None counts as unset. The check fails only when the value is None and there
            /// is also no binding, so any other literal code type passes.
            /// </summary>
            private static void CheckSenderCodeType(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (activity.SenderCodeType == CodeType.None && activity.GetBinding(SenderCodeTypeProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.SenderCodeType);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, name), 5001, false, name);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Same rule as the sender code type: None with no binding adds an error, while a bound
            /// property passes whatever its current value is.
            /// </summary>
            private static void CheckRecipientCodeType(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (activity.RecipientCodeType == CodeType.None && activity.GetBinding(RecipientCodeTypeProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.RecipientCodeType);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, name), 5001, false, name);
                    errors.Add(error);
                }
            }

            #endregion Private Methods
        }

        #endregion Private Classes
    }
}

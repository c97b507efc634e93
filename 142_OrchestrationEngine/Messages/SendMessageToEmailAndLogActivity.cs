/*
 * A Windows Workflow Foundation sequence activity that sends a built EDI message by email, records
 * the send attempt on the outgoing message log, and then marks itself as sent. Its constructor
 * creates three child activities in that order and binds their inputs to this activity's
 * dependency properties, so callers set values here and not on the children. A nested validator
 * reports missing required inputs, where either a set value or a binding meets each requirement.
 * MessageSent lives in a plain field and only becomes true when the last child runs.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Translators;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    /// <summary>
    /// Sends a Message to Email and Logs the Transaction
    /// </summary>
    [ActivityValidator(typeof(SendMessageToEmailAndLogActivity.SendMessageToEmailAndLogActivityValidator))]
    public class SendMessageToEmailAndLogActivity : SequenceActivity
    {
        /// <summary>
        /// Each registered name comes from a lambda over the matching CLR property, passed to
        /// Utilities.GetMemberName, rather than from a string literal.
        /// </summary>
        public static readonly DependencyProperty MessageLogForMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToEmailAndLogActivity>(x => x.MessageLogForMessage),
                                                                                                             typeof (BusinessObjectSummary),
                                                                                                             typeof (SendMessageToEmailAndLogActivity));
        public static readonly DependencyProperty MessageToSendProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToEmailAndLogActivity>(x => x.MessageToSend),
                                                                                                      typeof(IEdiMessage),
                                                                                                      typeof(SendMessageToEmailAndLogActivity));
        /// <summary>
        /// BuiltMessage is the text handed to the transmit child as its MessageToSend, while the
        /// MessageToSend property here is the IEdiMessage that only supplies MessageId.
        /// </summary>
        public static DependencyProperty BuiltMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToEmailAndLogActivity>(x => x.BuiltMessage),
                                                                                            typeof (string),
                                                                                            typeof (SendMessageToEmailAndLogActivity));
        public static readonly DependencyProperty SenderBadgeProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToEmailAndLogActivity>(x => x.SenderBadge),
                                                                                                    typeof(string),
                                                                                                    typeof(SendMessageToEmailAndLogActivity));
        public static readonly DependencyProperty IsMessageTrainingModeProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToEmailAndLogActivity>(x => x.IsMessageTrainingMode),
                                                                                                              typeof(bool),
                                                                                                              typeof(SendMessageToEmailAndLogActivity));

        /// <summary>
        /// Backing field for MessageSent, kept on the instance rather than in the dependency
        /// property store.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool bcc;

        /// <summary>
        /// Child activities created in InitializeComponent; the fields let bindings and the
        /// ExecuteCode handler refer to them.
        /// </summary>
        private CodeActivity SetMessageSent;
        private TransmitMessageToEmailActivity TransmitMessageToEmail;
        private UpdateOutgoingMessageLogWithSendAttemptActivity UpdateOutgoingMessageLogWithSendAttempts;

        /// <summary>
        /// Initializes a new instance of the <see cref="SendMessageToEmailAndLogActivity"/> class.
        /// </summary>
        public SendMessageToEmailAndLogActivity()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Stays false until the SetMessageSent child runs. Because a sequence runs its children in
        /// order, true means the transmit and the log update both finished without faulting.
        /// </summary>
        public bool MessageSent
        {
            get
            {
                return bcc;
                
            }
            set
            {
                bcc = value;
            } 
        }

        /// <summary>
        /// Marked required here, and the nested validator also checks it, accepting either a value
        /// or a binding.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageLogForMessage
        {
            get { return (BusinessObjectSummary)GetValue(MessageLogForMessageProperty); }
            set { SetValue(MessageLogForMessageProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage MessageToSend
        {
            get { return (IEdiMessage)GetValue(MessageToSendProperty); }
            set { SetValue(MessageToSendProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string BuiltMessage
        {
            get { return (string)GetValue(BuiltMessageProperty); }
            set { SetValue(BuiltMessageProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string SenderBadge
        {
            get { return (string)GetValue(SenderBadgeProperty); }
            set { SetValue(SenderBadgeProperty, value); }
        }

        /// <summary>
        /// Forwarded to the transmit child's SendMessageInTrainingMode; unlike the other inputs,
        /// the validator never checks it.
        /// </summary>
        public bool IsMessageTrainingMode
        {
            get { return (bool)GetValue(IsMessageTrainingModeProperty); }
            set { SetValue(IsMessageTrainingModeProperty, value); }
        }

        /// <summary>
        /// ExecuteCode handler of the SetMessageSent child, the last step of the sequence.
        /// </summary>
        private void SetMessageSentProperty(object sender, EventArgs e)
        {
            MessageSent = true;
        }

        /// <summary>
        /// CanModifyActivities must be true while children are added and bound, and is set back to
        /// false at the end. Every binding names this activity, whose Name is set below, so each
        /// path resolves against this activity's own properties. The order of Activities.Add fixes
        /// the run order: transmit, then log update, then the sent flag. If the transmit faults,
        /// the log is not updated and MessageSent stays false.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            CanModifyActivities = true;
            var messageLogBind = new ActivityBind();
            var messageIdBind = new ActivityBind();
            var builtMessageBind = new ActivityBind();
            var senderBadgeBind = new ActivityBind();
            var trainingModeBind = new ActivityBind();
            SetMessageSent = new CodeActivity();
            UpdateOutgoingMessageLogWithSendAttempts = new UpdateOutgoingMessageLogWithSendAttemptActivity();
            TransmitMessageToEmail = new TransmitMessageToEmailActivity();

            SetMessageSent.Name = "SetMessageSent";
            SetMessageSent.ExecuteCode += new EventHandler(SetMessageSentProperty);

            messageLogBind.Name = "SendMessageToEmailAndLogActivity";
            messageLogBind.Path = "MessageLogForMessage";
            UpdateOutgoingMessageLogWithSendAttempts.Name = "UpdateOutgoingMessageLogWithSendAttempts";
            UpdateOutgoingMessageLogWithSendAttempts.SetBinding(UpdateOutgoingMessageLogWithSendAttemptActivity.MessageLogToUpdateProperty, messageLogBind);

            messageIdBind.Name = "SendMessageToEmailAndLogActivity";
            messageIdBind.Path = "MessageToSend.MessageId";
            builtMessageBind.Name = "SendMessageToEmailAndLogActivity";
            builtMessageBind.Path = "BuiltMessage";
            TransmitMessageToEmail.Name = "TransmitMessageToEmail";
            senderBadgeBind.Name = "SendMessageToEmailAndLogActivity";
            senderBadgeBind.Path = "SenderBadge";
            trainingModeBind.Name = "SendMessageToEmailAndLogActivity";
            trainingModeBind.Path = "IsMessageTrainingMode";
            TransmitMessageToEmail.SetBinding(TransmitMessageToEmailActivity.MessageIdProperty, messageIdBind);
            TransmitMessageToEmail.SetBinding(TransmitMessageToEmailActivity.MessageToSendProperty, builtMessageBind);
            TransmitMessageToEmail.SetBinding(TransmitMessageToEmailActivity.SenderBadgeProperty, senderBadgeBind);
            TransmitMessageToEmail.SetBinding(TransmitMessageToEmailActivity.SendMessageInTrainingModeProperty, trainingModeBind);

            Activities.Add(TransmitMessageToEmail);
            Activities.Add(UpdateOutgoingMessageLogWithSendAttempts);
            Activities.Add(SetMessageSent);
            Name = "SendMessageToEmailAndLogActivity";
            CanModifyActivities = false;
        }

        /// <summary>
        /// Runs when the workflow is validated and collects errors for required inputs that have
        /// neither a value nor a binding.
        /// </summary>
        private class SendMessageToEmailAndLogActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Any other object type throws instead of adding a validation error.
                var activity = obj as SendMessageToEmailAndLogActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof(SendMessageToEmailAndLogActivity)));

                // Base validation runs first. With no parent, the activity is not placed in a
                // workflow yet, so only the base errors are returned and the required checks are
                // skipped.
                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent == null) return errors;

                // Four inputs are checked; IsMessageTrainingMode is left out.
                CheckMessageToSend(activity, errors);
                CheckMessageLogForMessage(activity, errors);
                CheckBuiltMessage(activity, errors);
                CheckSenderBadge(activity, errors);

                return errors;
            }

            private static void CheckMessageToSend(SendMessageToEmailAndLogActivity activity, ValidationErrorCollection errors)
            {
                // A null value alone is not an error; it fails only when no binding is set either.
                // The error uses number 5001, is not a warning and names the property.
                if (activity.MessageToSend == null && activity.GetBinding(MessageToSendProperty) == null)
                {
                    var p = ExtentionMethods.GetMemberName<SendMessageToEmailAndLogActivity, IEdiMessage>(activity, x => x.MessageToSend);
                    var error = new ValidationError(string.Format(Properties.Resources.PropertyCannotBeNull, p), 5001, false, p);
                    errors.Add(error);
                }
            }

            private static void CheckMessageLogForMessage(SendMessageToEmailAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (activity.MessageLogForMessage == null && activity.GetBinding(MessageLogForMessageProperty) == null)
                {
                    var p = ExtentionMethods.GetMemberName<SendMessageToEmailAndLogActivity, BusinessObjectSummary>(activity, x => x.MessageLogForMessage);
                    var error = new ValidationError(string.Format(Properties.Resources.PropertyCannotBeNull, p), 5001, false, p);
                    errors.Add(error);
                }
            }

            private static void CheckBuiltMessage(SendMessageToEmailAndLogActivity activity, ValidationErrorCollection errors)
            {
                // String inputs use IsNullOrEmpty, so an empty string with no binding also fails,
                // and they use the GeneralCannotBeNull message, not PropertyCannotBeNull as for
                // object inputs.
                if (string.IsNullOrEmpty(activity.BuiltMessage) && activity.GetBinding(BuiltMessageProperty) == null)
                {
                    var p = ExtentionMethods.GetMemberName<SendMessageToEmailAndLogActivity, string>(activity, x => x.BuiltMessage);
                    var error = new ValidationError(string.Format(Properties.Resources.GeneralCannotBeNull, p), 5001, false, p);
                    errors.Add(error);
                }
            }

            private static void CheckSenderBadge(SendMessageToEmailAndLogActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as BuiltMessage: empty or null SenderBadge with no binding adds error
                // 5001 naming SenderBadge.
                if (string.IsNullOrEmpty(activity.SenderBadge) && activity.GetBinding(SenderBadgeProperty) == null)
                {
                    var p = ExtentionMethods.GetMemberName<SendMessageToEmailAndLogActivity, string>(activity, x => x.SenderBadge);
                    var error = new ValidationError(string.Format(Properties.Resources.GeneralCannotBeNull, p), 5001, false, p);
                    errors.Add(error);
                }
            }
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    [ActivityValidator(typeof(SendMessageToMcpAndLogActivity.SendMessageToMcpAndLogActivityValidator))]
    public class SendMessageToMcpAndLogActivity : SequenceActivity
    {
        private CodeActivity SetMessageSent;
        private TransmitMessageToMcpActivity TransmitMessageToMcp;
        private UpdateOutgoingMessageLogWithSendAttemptActivity UpdateOutgoingMessageLogWithSendAttempts;

        public SendMessageToMcpAndLogActivity()
        {
            InitializeComponent();
        }

        private bool _messageSent;
        public bool MessageSent
        {
            get
            {
                return _messageSent;
            }
            set
            {
                _messageSent = value;
            }
        }

        /// <summary>
        /// The message log object.
        /// </summary>
        public static readonly DependencyProperty MessageLogForMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToMcpAndLogActivity>(x => x.MessageLogForMessage), typeof(BusinessObjectSummary), typeof(SendMessageToMcpAndLogActivity));

        /// <summary>
        /// The Message Log Entry for the message.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageLogForMessage
        {
            get
            {
                return (BusinessObjectSummary)GetValue(MessageLogForMessageProperty);
            }
            set
            {
                SetValue(MessageLogForMessageProperty, value);
            }
        }

        /// <summary>
        /// The message that will be sent out.  Do not put this message in the log, because it will reference and save all of the inner items (even the Workflow and such).
        /// </summary>
        public static readonly DependencyProperty MessageToSendProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToMcpAndLogActivity>(x => x.MessageToSend), typeof(IEdiMessage), typeof(SendMessageToMcpAndLogActivity));

        /// <summary>
        /// The message that will be sent out.  Do not put this message in the log, because it will reference and save all of the inner items (even the Workflow and such).
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage MessageToSend
        {
            get
            {
                return (IEdiMessage)GetValue(MessageToSendProperty);
            }
            set
            {
                SetValue(MessageToSendProperty, value);
            }
        }

        /// <summary>
        /// The message that will be sent out as text.
        /// </summary>
        public static DependencyProperty BuiltMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToMcpAndLogActivity>(x => x.BuiltMessage), typeof(string), typeof(SendMessageToMcpAndLogActivity));

        /// <summary>
        /// The message that will be sent out as text.  This is different from the MessageToSend property (which should also contain this information in its text form).
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string BuiltMessage
        {
            get
            {
                return (string)GetValue(BuiltMessageProperty);
            }
            set
            {
                SetValue(BuiltMessageProperty, value);
            }
        }

        /// <summary>
        /// The Sender's System Badge
        /// </summary>
        public static readonly DependencyProperty SenderBadgeProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToMcpAndLogActivity>(x => x.SenderBadge), typeof(string), typeof(SendMessageToMcpAndLogActivity));

        /// <summary>
        /// The Sender's System Badge
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string SenderBadge
        {
            get
            {
                return (string)GetValue(SenderBadgeProperty);
            }
            set
            {
                SetValue(SenderBadgeProperty, value);
            }
        }

        /// <summary>
        /// If true, the message MUST be in training mode.
        /// </summary>
        public static readonly DependencyProperty IsMessageTrainingModeProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToMcpAndLogActivity>(x => x.IsMessageTrainingMode), typeof(bool), typeof(SendMessageToMcpAndLogActivity));

        /// <summary>
        /// If true, the message MUST be in training mode.
        /// </summary>
        public bool IsMessageTrainingMode
        {
            get
            {
                return (bool)GetValue(IsMessageTrainingModeProperty);
            }
            set
            {
                SetValue(IsMessageTrainingModeProperty, value);
            }
        }

        private void SetMessageSentProperty(object sender, EventArgs e)
        {
            MessageSent = true;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind messageLogBind = new ActivityBind();
            ActivityBind messageIdBind = new ActivityBind();
            ActivityBind builtMessageBind = new ActivityBind();
            ActivityBind senderBadgeBind = new ActivityBind();
            ActivityBind trainingModeBind = new ActivityBind();
            this.SetMessageSent = new CodeActivity();
            this.UpdateOutgoingMessageLogWithSendAttempts = new UpdateOutgoingMessageLogWithSendAttemptActivity();
            this.TransmitMessageToMcp = new TransmitMessageToMcpActivity();
            // 
            // SetMessageSent
            // 
            this.SetMessageSent.Name = "SetMessageSent";
            this.SetMessageSent.ExecuteCode += new EventHandler(this.SetMessageSentProperty);
            // 
            // UpdateOutgoingMessageLogWithSendAttempts
            // 
            messageLogBind.Name = "SendMessageToMcpAndLogActivity";
            messageLogBind.Path = "MessageLogForMessage";
            this.UpdateOutgoingMessageLogWithSendAttempts.Name = "UpdateOutgoingMessageLogWithSendAttempts";
            this.UpdateOutgoingMessageLogWithSendAttempts.SetBinding(UpdateOutgoingMessageLogWithSendAttemptActivity.MessageLogToUpdateProperty, messageLogBind);
            // 
            // TransmitMessageToMcp
            // 
            messageIdBind.Name = "SendMessageToMcpAndLogActivity";
            messageIdBind.Path = "MessageToSend.MessageId";
            builtMessageBind.Name = "SendMessageToMcpAndLogActivity";
            builtMessageBind.Path = "BuiltMessage";
            this.TransmitMessageToMcp.Name = "TransmitMessageToMcp";
            senderBadgeBind.Name = "SendMessageToMcpAndLogActivity";
            senderBadgeBind.Path = "SenderBadge";
            trainingModeBind.Name = "SendMessageToMcpAndLogActivity";
            trainingModeBind.Path = "IsMessageTrainingMode";
            this.TransmitMessageToMcp.SetBinding(TransmitMessageToMcpActivity.MessageIdProperty, messageIdBind);
            this.TransmitMessageToMcp.SetBinding(TransmitMessageToMcpActivity.MessageToSendProperty, builtMessageBind);
            this.TransmitMessageToMcp.SetBinding(TransmitMessageToMcpActivity.SenderBadgeProperty, senderBadgeBind);
            this.TransmitMessageToMcp.SetBinding(TransmitMessageToMcpActivity.SendMessageInTrainingModeProperty, trainingModeBind);
            // 
            // SendMessageToMcpAndLogActivity
            // 
            this.Activities.Add(this.TransmitMessageToMcp);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithSendAttempts);
            this.Activities.Add(this.SetMessageSent);
            this.Name = "SendMessageToMcpAndLogActivity";
            this.CanModifyActivities = false;
        }


        private class SendMessageToMcpAndLogActivityValidator : ActivityValidator
        {
            #region Public Methods

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                SendMessageToMcpAndLogActivity activity = obj as SendMessageToMcpAndLogActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SendMessageToMcpAndLogActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckMessageToSend(activity, errors);
                    CheckMessageLogForMessage(activity, errors);
                    CheckBuiltMessage(activity, errors);
                    CheckSenderBadge(activity, errors);
                }

                return errors;
            }

            #endregion
            #region Private Methods

            private static void CheckMessageToSend(SendMessageToMcpAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (activity.MessageToSend == null && activity.GetBinding(MessageToSendProperty) == null)
                {
                    string member = activity.GetMemberName(x => x.MessageToSend);
                    ValidationError validationError = new ValidationError(string.Format(Resources.PropertyCannotBeNull, member), 5001, false, member);
                    errors.Add(validationError);
                }
            }

            private static void CheckMessageLogForMessage(SendMessageToMcpAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (activity.MessageLogForMessage == null && activity.GetBinding(MessageLogForMessageProperty) == null)
                {
                    string member = activity.GetMemberName(x => x.MessageLogForMessage);
                    ValidationError validationError = new ValidationError(string.Format(Resources.PropertyCannotBeNull, member), 5001, false, member);
                    errors.Add(validationError);
                }
            }

            private static void CheckBuiltMessage(SendMessageToMcpAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.BuiltMessage) && activity.GetBinding(BuiltMessageProperty) == null)
                {
                    string member = activity.GetMemberName(x => x.BuiltMessage);
                    ValidationError validationError = new ValidationError(string.Format(Resources.GeneralCannotBeNull, member), 5001, false, member);
                    errors.Add(validationError);
                }
            }
            private static void CheckSenderBadge(SendMessageToMcpAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.SenderBadge) && activity.GetBinding(SenderBadgeProperty) == null)
                {
                    string member = activity.GetMemberName(x => x.SenderBadge);
                    ValidationError validationError = new ValidationError(string.Format(Resources.GeneralCannotBeNull, member), 5001, false, member);
                    errors.Add(validationError);
                }
            }

            #endregion

        }
    }
}

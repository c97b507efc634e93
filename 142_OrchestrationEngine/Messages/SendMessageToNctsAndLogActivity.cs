#region

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    [ActivityValidator(typeof(SendMessageToNctsAndLogActivity.SendMessageToNctsAndLogActivityValidator))]
    public class SendMessageToNctsAndLogActivity : SequenceActivity
    {
        private CodeActivity SetMessageSent;
        private TransmitMessageToNctsActivity TransmitMessageToNcts;
        private UpdateOutgoingMessageLogWithSendAttemptActivity UpdateOutgoingMessageLogWithSendAttempt;

        public bool MessageSent { get; set; }

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageLogForMessage
        {
            get => (BusinessObjectSummary) GetValue(MessageLogForMessageProperty);
            set => SetValue(MessageLogForMessageProperty, value);
        }

        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage MessageToSend
        {
            get => (IEdiMessage) GetValue(MessageToSendProperty);
            set => SetValue(MessageToSendProperty, value);
        }


        [ValidationOption(ValidationOption.Required)]
        public string BuiltMessage
        {
            get => (string) GetValue(BuiltMessageProperty);
            set => SetValue(BuiltMessageProperty, value);
        }

        [ValidationOption(ValidationOption.Required)]
        public string SenderBadge
        {
            get => (string) GetValue(SenderBadgeProperty);
            set => SetValue(SenderBadgeProperty, value);
        }

        public bool IsMessageTrainingMode
        {
            get => (bool) GetValue(IsMessageTrainingModeProperty);
            set => SetValue(IsMessageTrainingModeProperty, value);
        }

        public SendMessageToNctsAndLogActivity()
        {
            InitializeComponent();
        }

        private void SetMessageSentProperty(object sender, EventArgs e)
        {
            MessageSent = true;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            CanModifyActivities = true;
            var activityBind = new ActivityBind();
            var activityBind2 = new ActivityBind();
            var activityBind3 = new ActivityBind();
            var activityBind4 = new ActivityBind();
            var activityBind5 = new ActivityBind();
            SetMessageSent = new CodeActivity();
            UpdateOutgoingMessageLogWithSendAttempt = new UpdateOutgoingMessageLogWithSendAttemptActivity();
            TransmitMessageToNcts = new TransmitMessageToNctsActivity();
            SetMessageSent.Name = "SetMessageSent";
            SetMessageSent.ExecuteCode += SetMessageSentProperty;
            activityBind.Name = "SendMessageToNctsAndLogActivity";
            activityBind.Path = "MessageLogForMessage";
            UpdateOutgoingMessageLogWithSendAttempt.Name = "UpdateOutgoingMessageLogWithSendAttempt";
            UpdateOutgoingMessageLogWithSendAttempt.SetBinding(UpdateOutgoingMessageLogWithSendAttemptActivity
                .MessageLogToUpdateProperty, activityBind);
            activityBind2.Name = "SendMessageToNctsAndLogActivity";
            activityBind2.Path = "MessageToSend.MessageId";
            activityBind3.Name = "SendMessageToNctsAndLogActivity";
            activityBind3.Path = "BuiltMessage";
            TransmitMessageToNcts.Name = "TransmitMessageToNcts";
            activityBind4.Name = "SendMessageToNctsAndLogActivity";
            activityBind4.Path = "SenderBadge";
            activityBind5.Name = "SendMessageToNctsAndLogActivity";
            activityBind5.Path = "IsMessageTrainingMode";
            TransmitMessageToNcts.SetBinding(TransmitMessageToNctsActivity.MessageIdProperty, activityBind2);
            TransmitMessageToNcts.SetBinding(TransmitMessageToNctsActivity.MessageToSendProperty, activityBind3);
            TransmitMessageToNcts.SetBinding(TransmitMessageToNctsActivity.SenderBadgeProperty, activityBind4);
            TransmitMessageToNcts.SetBinding(TransmitMessageToNctsActivity.SendMessageInTrainingModeProperty,
                activityBind5);
            Activities.Add(TransmitMessageToNcts);
            Activities.Add(UpdateOutgoingMessageLogWithSendAttempt);
            Activities.Add(SetMessageSent);
            Name = "SendMessageToNctsAndLogActivity";
            CanModifyActivities = false;
        }

        public static readonly DependencyProperty MessageLogForMessageProperty =
            DependencyProperty.Register(
                CYRETIX.Common.Utilities.GetMemberName<SendMessageToNctsAndLogActivity>(x =>
                    x.MessageLogForMessage), typeof(BusinessObjectSummary),
                typeof(SendMessageToNctsAndLogActivity));

        public static readonly DependencyProperty MessageToSendProperty =
            DependencyProperty.Register(
                CYRETIX.Common.Utilities.GetMemberName<SendMessageToNctsAndLogActivity>(x =>
                    x.MessageToSend), typeof(IEdiMessage),
                typeof(SendMessageToNctsAndLogActivity));

        public static readonly DependencyProperty BuiltMessageProperty = DependencyProperty.Register(
            CYRETIX.Common.Utilities.GetMemberName<SendMessageToNctsAndLogActivity>(x =>
                x.BuiltMessage), typeof(string), typeof(SendMessageToNctsAndLogActivity));

        public static readonly DependencyProperty SenderBadgeProperty = DependencyProperty.Register(
            CYRETIX.Common.Utilities.GetMemberName<SendMessageToNctsAndLogActivity>(x =>
                x.SenderBadge), typeof(string), typeof(SendMessageToNctsAndLogActivity));

        public static readonly DependencyProperty IsMessageTrainingModeProperty = DependencyProperty.Register(
            CYRETIX.Common.Utilities.GetMemberName<SendMessageToNctsAndLogActivity>(x =>
                x.IsMessageTrainingMode), typeof(bool), typeof(SendMessageToNctsAndLogActivity));

        private class SendMessageToNctsAndLogActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SendMessageToNctsAndLogActivity;
                if (activity == null) throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                        typeof(SendMessageToNctsAndLogActivity)));
                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckMessageToSend(activity, errors);
                    CheckMessageLogForMessage(activity, errors);
                    CheckBuiltMessage(activity, errors);
                    CheckSenderBadge(activity, errors);
                }

                return errors;
            }

            private static void CheckMessageToSend(SendMessageToNctsAndLogActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.MessageToSend == null && activity.GetBinding(MessageToSendProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.MessageToSend);
                    var validationError = new ValidationError(
                        string.Format(Resources.PropertyCannotBeNull, memberName), 5001, false,
                        memberName);
                    errors.Add(validationError);
                }
            }

            private static void CheckMessageLogForMessage(SendMessageToNctsAndLogActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.MessageLogForMessage == null &&
                    activity.GetBinding(MessageLogForMessageProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.MessageLogForMessage);
                    var validationError = new ValidationError(
                        string.Format(Resources.PropertyCannotBeNull, memberName), 5001, false,
                        memberName);
                    errors.Add(validationError);
                }
            }

            private static void CheckBuiltMessage(SendMessageToNctsAndLogActivity activity,
                ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.BuiltMessage) &&
                    activity.GetBinding(BuiltMessageProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.BuiltMessage);
                    var validationError = new ValidationError(
                        string.Format(Resources.GeneralCannotBeNull, memberName), 5001, false,
                        memberName);
                    errors.Add(validationError);
                }
            }

            private static void CheckSenderBadge(SendMessageToNctsAndLogActivity activity,
                ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.SenderBadge) &&
                    activity.GetBinding(SenderBadgeProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.SenderBadge);
                    var validationError = new ValidationError(
                        string.Format(Resources.GeneralCannotBeNull, memberName), 5001, false,
                        memberName);
                    errors.Add(validationError);
                }
            }
        }
    }
}

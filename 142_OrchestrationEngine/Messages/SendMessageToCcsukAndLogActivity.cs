using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Activities;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    /// <summary>
    /// <para>The workflow uses this activity to send a message to the CCSUK listener service, and update the database to show that it has been sent.</para>
    /// <para>It requires the activity's <see cref="MessageToSend"/> to be set, whose own MessageId identifies which message is to be sent, and
    /// <see cref="BuiltMessage"/>, which holds the text that is transmitted.</para>
    /// <para>The activity's <see cref="MessageLogForMessage"/> represents the message log entry that is updated with the send attempt.</para>
    /// </summary>
    [ActivityValidator(typeof(SendMessageToCcsukAndLogActivityValidator))]
    public class SendMessageToCcsukAndLogActivity : SequenceActivity
    {
        #region Dependency Properties

        /// <summary>
        /// This Dependency Property is used to set the <see cref="MessageLogForMessage"/> property and must be set by the parent workflow.
        /// </summary>
        public static readonly DependencyProperty MessageLogForMessageProperty
            = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToCcsukAndLogActivity>(x => x.MessageLogForMessage), typeof(BusinessObjectSummary), typeof(SendMessageToCcsukAndLogActivity));

        /// <summary>
        /// This Dependency Property is used to set the <see cref="MessageToSend"/> property and must be set by the parent workflow.
        /// </summary>
        public static readonly DependencyProperty MessageToSendProperty
            = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToCcsukAndLogActivity>(x => x.MessageToSend), typeof(IEdiMessage), typeof(SendMessageToCcsukAndLogActivity));

        /// <summary>
        /// This Dependency Property is used to set the <see cref="BuiltMessage"/> property and must be set by the parent workflow.
        /// </summary>
        public static DependencyProperty BuiltMessageProperty
            = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToCcsukAndLogActivity>(x => x.BuiltMessage), typeof(String), typeof(SendMessageToCcsukAndLogActivity));

        /// <summary>
        /// This Dependency Property is used to set the <see cref="IsMessageTrainingMode"/> property and must be set by the parent workflow.
        /// </summary>
        public static readonly DependencyProperty IsMessageTrainingModeProperty
            = DependencyProperty.Register(Utilities.GetMemberName<SendMessageToCcsukAndLogActivity>(x => x.IsMessageTrainingMode), typeof(bool), typeof(SendMessageToCcsukAndLogActivity));
        
        #endregion

        #region Properties

        private bool _messageSent;

        /// <summary>
        /// The parent workflow can set this to false before starting the workflow, and check it when the workflow finishes to 
        /// determine whether the message has been successfully sent.
        /// </summary>
        public bool MessageSent
        {
            get { return _messageSent; }
            set { _messageSent = value; }
        }
        /// <summary>
        /// The SendMessage activity requires a reference to the business object model summary to identify the item to update.
        /// The parent workflow must supply an instance of BusinessObjectSummary to this activity.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageLogForMessage
        {
            get
            {
                var messageLogForMessage = (BusinessObjectSummary)GetValue(MessageLogForMessageProperty);
                return messageLogForMessage;
            }
            set { SetValue(MessageLogForMessageProperty, value); }
        }

        /// <summary>
        /// The SendMessage activity requires a reference to the message itself, to verify it is not null.
        /// The parent workflow must supply an instance of IEdiMessage to this activity.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage MessageToSend
        {
            get { return (IEdiMessage)GetValue(MessageToSendProperty); }
            set { SetValue(MessageToSendProperty, value); }
        }

        /// <summary>
        /// The SendMessage activity requires a reference to the built message, to send it to CCSUK
        /// The parent workflow must supply a string as the message to this activity.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string BuiltMessage
        {
            get { return (String)GetValue(BuiltMessageProperty); }
            set { SetValue(BuiltMessageProperty, value); }
        }

        /// <summary>
        /// This activity requires a flag to determine whether the messages will be sent in training or live mode.
        /// The parent workflow can set this value directly to force which mode the message is sent in.
        /// </summary>
        public bool IsMessageTrainingMode
        {
            get { return (bool)GetValue(IsMessageTrainingModeProperty); }
            set { SetValue(IsMessageTrainingModeProperty, value); }
        }

        #endregion

        /// <summary>
        /// Parameterless constructor is used by the form designer, so that it can instantiate a non-configured instance of the workflow.
        /// </summary>
        public SendMessageToCcsukAndLogActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is the private event handler that gets called when the SetMessageSent activity is executed.
        /// </summary>
        /// <param name="sender">The activity that raises the 'execute' event (not used).</param>
        /// <param name="e">The event arguments - these will include a reference to the workflow instance itself.</param>
        private void SetMessageSentProperty(object sender, EventArgs e)
        {
            MessageSent = true;
        }

        #region Helper Class
        /// <summary>
        /// This class is used to perform compile-time validation of the activity, to identify any problems in the workflow build *before*
        /// the workflow is saved and compiled, leading to runtime failures.
        /// </summary>
        class SendMessageToCcsukAndLogActivityValidator : ActivityValidator
        {
            [PostSharpingAspects.EventLoggingAspect]
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SendMessageToCcsukAndLogActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType,
                                      obj.GetType(), typeof(SendMessageToCcsukAndLogActivity)));
                }
                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckMessageToSend(activity, errors);
                    CheckMessageLogForMessage(activity, errors);
                    CheckBuiltMessage(activity, errors);
                }
                return errors;
            }

            /// <summary>
            /// This method confirms that the MessageToSend is correctly configured - i.e. it does not have to be part of this compile-time "Validate" step.
            /// It will check that the workflow code has created an instance of <see cref="SendMessageToCcsukAndLogActivity"/> and has set the 
            /// <see cref="SendMessageToCcsukAndLogActivity.MessageToSend"/> property to an appropriate value.
            /// </summary>
            /// <param name="activity">The SendMessageToCcsukAndLogActivity activity being validated.</param>
            /// <param name="errors">The collection that will be returned to the caller.</param>
            private static void CheckMessageToSend(SendMessageToCcsukAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (activity.MessageToSend == null && activity.GetBinding(MessageToSendProperty) == null)
                {
                    var memberName = activity.GetMemberName<SendMessageToCcsukAndLogActivity, IEdiMessage>(x => x.MessageToSend);
                    var error = new ValidationError(String.Format(Resources.PropertyCannotBeNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// This method confirms that the MessageLogForMessage is correctly configured - i.e. it does not have to be part of this compile-time "Validate" step.
            /// It will check that the workflow code has created an instance of <see cref="SendMessageToCcsukAndLogActivity"/> and has set the 
            /// <see cref="SendMessageToCcsukAndLogActivity.MessageLogForMessage"/> property to an appropriate value.
            /// </summary>
            /// <param name="activity">The SendMessageToCcsukAndLogActivity activity being validated.</param>
            /// <param name="errors">The collection that will be returned to the caller.</param>
            private static void CheckMessageLogForMessage(SendMessageToCcsukAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (activity.MessageLogForMessage == null && activity.GetBinding(MessageLogForMessageProperty) == null)
                {
                    var memberName = activity.GetMemberName<SendMessageToCcsukAndLogActivity, BusinessObjectSummary>(x => x.MessageLogForMessage);
                    var error = new ValidationError(String.Format(Resources.PropertyCannotBeNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// This method confirms that the BuildMessage is correctly configured - i.e. it does not have to be part of this compile-time "Validate" step.
            /// It will check that the workflow code has created an instance of <see cref="SendMessageToCcsukAndLogActivity"/> and has set the 
            /// <see cref="SendMessageToCcsukAndLogActivity.BuiltMessage"/> property to an appropriate string value.
            /// </summary>
            /// <param name="activity">The SendMessageToCcsukAndLogActivity activity being validated.</param>
            /// <param name="errors">The collection that will be returned to the caller.</param>
            private static void CheckBuiltMessage(SendMessageToCcsukAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (String.IsNullOrEmpty(activity.BuiltMessage) && activity.GetBinding(BuiltMessageProperty) == null)
                {
                    var memberName = activity.GetMemberName<SendMessageToCcsukAndLogActivity, string>(x => x.BuiltMessage);
                    var error = new ValidationError(String.Format(Resources.GeneralCannotBeNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
        #endregion
#pragma warning disable 1591
        #region Designer generated code
		
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            this.SetMessageSent = new System.Workflow.Activities.CodeActivity();
            this.UpdateOutgoingMessageLogWithSendAttempt = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithSendAttemptActivity();
            this.TransmitMessageToCcsuk = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.TransmitMessageToCcsukActivity();
            // 
            // SetMessageSent
            // 
            this.SetMessageSent.Name = "SetMessageSent";
            this.SetMessageSent.ExecuteCode += new System.EventHandler(this.SetMessageSentProperty);
            // 
            // UpdateOutgoingMessageLogWithSendAttempt
            // 
            activitybind1.Name = "SendMessageToCcsukAndLogActivity";
            activitybind1.Path = "MessageLogForMessage";
            this.UpdateOutgoingMessageLogWithSendAttempt.Name = "UpdateOutgoingMessageLogWithSendAttempt";
            this.UpdateOutgoingMessageLogWithSendAttempt.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithSendAttemptActivity.MessageLogToUpdateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // TransmitMessageToCcsuk
            // 
            activitybind2.Name = "SendMessageToCcsukAndLogActivity";
            activitybind2.Path = "MessageToSend.MessageId";
            activitybind3.Name = "SendMessageToCcsukAndLogActivity";
            activitybind3.Path = "BuiltMessage";
            this.TransmitMessageToCcsuk.Name = "TransmitMessageToCcsuk";
            activitybind4.Name = "SendMessageToCcsukAndLogActivity";
            activitybind4.Path = "IsMessageTrainingMode";
            this.TransmitMessageToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.TransmitMessageToCcsukActivity.MessageIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.TransmitMessageToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.TransmitMessageToCcsukActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.TransmitMessageToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.TransmitMessageToCcsukActivity.SendMessageInTrainingModeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // SendMessageToCcsukAndLogActivity
            // 
            this.Activities.Add(this.TransmitMessageToCcsuk);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithSendAttempt);
            this.Activities.Add(this.SetMessageSent);
            this.Name = "SendMessageToCcsukAndLogActivity";
            this.CanModifyActivities = false;

        }

        private System.Workflow.Activities.CodeActivity SetMessageSent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithSendAttemptActivity UpdateOutgoingMessageLogWithSendAttempt;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.TransmitMessageToCcsukActivity TransmitMessageToCcsuk;
        #endregion
#pragma warning restore 1591
    }
}

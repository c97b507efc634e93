namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages {
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
    using System;
    using System.Diagnostics;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;

    [System.Workflow.ComponentModel.Compiler.ActivityValidatorAttribute(typeof(SendMessageToCnsAndLogActivity.SendMessageToCnsAndLogActivityValidator))]
    public class SendMessageToCnsAndLogActivity : System.Workflow.Activities.SequenceActivity {

        public SendMessageToCnsAndLogActivity() {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            this.SetMessageSent = new System.Workflow.Activities.CodeActivity();
            this.UpdateOutgoingMessageLogWithSendAttempts = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithSendAttemptActivity();
            this.TransmitMessageToCns = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.TransmitMessageToCnsActivity();
            // 
            // SetMessageSent
            // 
            this.SetMessageSent.Name = "SetMessageSent";
            this.SetMessageSent.ExecuteCode += new System.EventHandler(this.SetMessageSentProperty);
            // 
            // activitybind7
            // 
            activitybind7.Name = "SendMessageToCnsAndLogActivity";
            activitybind7.Path = "MessageLogForMessage";
            // 
            // UpdateOutgoingMessageLogWithSendAttempts
            // 
            this.UpdateOutgoingMessageLogWithSendAttempts.Name = "UpdateOutgoingMessageLogWithSendAttempts";
            this.UpdateOutgoingMessageLogWithSendAttempts.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithSendAttemptActivity.MessageLogToUpdateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // activitybind8
            // 
            activitybind8.Name = "SendMessageToCnsAndLogActivity";
            activitybind8.Path = "MessageToSend.MessageId";
            // 
            // activitybind9
            // 
            activitybind9.Name = "SendMessageToCnsAndLogActivity";
            activitybind9.Path = "BuiltMessage";
            // 
            // TransmitMessageToCns
            // 
            this.TransmitMessageToCns.Name = "TransmitMessageToCns";
            // 
            // activitybind10
            // 
            activitybind10.Name = "SendMessageToCnsAndLogActivity";
            activitybind10.Path = "SenderBadge";
            // 
            // activitybind11
            // 
            activitybind11.Name = "SendMessageToCnsAndLogActivity";
            activitybind11.Path = "IsMessageTrainingMode";
            this.TransmitMessageToCns.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.TransmitMessageToCnsActivity.MessageIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            this.TransmitMessageToCns.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.TransmitMessageToCnsActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.TransmitMessageToCns.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.TransmitMessageToCnsActivity.SenderBadgeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.TransmitMessageToCns.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.TransmitMessageToCnsActivity.SendMessageInTrainingModeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // SendMessageToCnsAndLogActivity
            // 
            this.Activities.Add(this.TransmitMessageToCns);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithSendAttempts);
            this.Activities.Add(this.SetMessageSent);
            this.Name = "SendMessageToCnsAndLogActivity";
            this.CanModifyActivities = false;

        }
        #region Public Properties

        public static readonly System.Workflow.ComponentModel.DependencyProperty MessageLogForMessageProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<SendMessageToCnsAndLogActivity>(x => x.MessageLogForMessage), typeof(CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary), typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCnsAndLogActivity));

        [System.Workflow.ComponentModel.Compiler.ValidationOptionAttribute(System.Workflow.ComponentModel.Compiler.ValidationOption.Required)]
        public CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary MessageLogForMessage {
            get {
                return ((CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary)(this.GetValue(MessageLogForMessageProperty)));
            }
            set {
                this.SetValue(MessageLogForMessageProperty, value);
            }
        }


        public static readonly System.Workflow.ComponentModel.DependencyProperty MessageToSendProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<SendMessageToCnsAndLogActivity>(x => x.MessageToSend), typeof(CYRETIX.Sequoia.EdiMessages.IEdiMessage), typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCnsAndLogActivity));

        [System.Workflow.ComponentModel.Compiler.ValidationOptionAttribute(System.Workflow.ComponentModel.Compiler.ValidationOption.Required)]
        public CYRETIX.Sequoia.EdiMessages.IEdiMessage MessageToSend {
            get {
                return ((CYRETIX.Sequoia.EdiMessages.IEdiMessage)(this.GetValue(MessageToSendProperty)));
            }
            set {
                this.SetValue(MessageToSendProperty, value);
            }
        }


        public static System.Workflow.ComponentModel.DependencyProperty BuiltMessageProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<SendMessageToCnsAndLogActivity>(x => x.BuiltMessage), typeof(string), typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCnsAndLogActivity));

        [System.Workflow.ComponentModel.Compiler.ValidationOptionAttribute(System.Workflow.ComponentModel.Compiler.ValidationOption.Required)]
        public string BuiltMessage {
            get {
                return ((string)(this.GetValue(BuiltMessageProperty)));
            }
            set {
                this.SetValue(BuiltMessageProperty, value);
            }
        }


        public static readonly System.Workflow.ComponentModel.DependencyProperty SenderBadgeProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<SendMessageToCnsAndLogActivity>(x => x.SenderBadge), typeof(string), typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCnsAndLogActivity));

        [System.Workflow.ComponentModel.Compiler.ValidationOptionAttribute(System.Workflow.ComponentModel.Compiler.ValidationOption.Required)]
        public string SenderBadge {
            get {
                return ((string)(this.GetValue(SenderBadgeProperty)));
            }
            set {
                this.SetValue(SenderBadgeProperty, value);
            }
        }


        public static readonly System.Workflow.ComponentModel.DependencyProperty IsMessageTrainingModeProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<SendMessageToCnsAndLogActivity>(x => x.IsMessageTrainingMode), typeof(bool), typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCnsAndLogActivity));

        public bool IsMessageTrainingMode {
            get {
                return ((bool)(this.GetValue(IsMessageTrainingModeProperty)));
            }
            set {
                this.SetValue(IsMessageTrainingModeProperty, value);
            }
        }
        #endregion

        #region Auto Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool __MessageSent;

        private CodeActivity SetMessageSent;

        private TransmitMessageToCnsActivity TransmitMessageToCns;

        private UpdateOutgoingMessageLogWithSendAttemptActivity UpdateOutgoingMessageLogWithSendAttempts;

        public bool MessageSent {
            get {
                return __MessageSent;
            }

            set {
                __MessageSent = value;
            }
        }
        #endregion



        private void SetMessageSentProperty(object sender, EventArgs e)
        {
            MessageSent = true;
        }

        // Local class to validate a SendMessageToCnsAndLogActivity
        private class SendMessageToCnsAndLogActivityValidator : ActivityValidator
        {

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                SendMessageToCnsAndLogActivity activity = obj as SendMessageToCnsAndLogActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SendMessageToCnsAndLogActivity)));

                ValidationErrorCollection propertyErrors = base.ValidateProperties(manager, obj);


                // Do not validate child properties if parent object is null - for programatically constructed activity only
                if (activity.Parent != null)
                {
                    CheckMessageToSend(activity, propertyErrors);
                    CheckMessageLogForMessage(activity, propertyErrors);
                    CheckBuiltMessage(activity, propertyErrors);
                    CheckSenderBadge(activity, propertyErrors);
                }

                return propertyErrors;
            }
            
            private static void CheckMessageToSend(SendMessageToCnsAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (null == activity.MessageToSend && activity.GetBinding(SendMessageToCnsAndLogActivity.MessageToSendProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.MessageToSend);
                    ValidationError error = new ValidationError(string.Format(Resources.PropertyCannotBeNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckMessageLogForMessage(SendMessageToCnsAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (null == activity.MessageLogForMessage && activity.GetBinding(SendMessageToCnsAndLogActivity.MessageLogForMessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.MessageLogForMessage);
                    ValidationError error = new ValidationError(string.Format(Resources.PropertyCannotBeNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
            private static void CheckBuiltMessage(SendMessageToCnsAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.BuiltMessage) && activity.GetBinding(SendMessageToCnsAndLogActivity.BuiltMessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.BuiltMessage);
                    ValidationError error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
            private static void CheckSenderBadge(SendMessageToCnsAndLogActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.SenderBadge) && activity.GetBinding(SendMessageToCnsAndLogActivity.SenderBadgeProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.SenderBadge);
                    ValidationError error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }	
        }
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Linq;
    using System.Xml.Linq;
    using CYRETIX.Common;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Activities;

    [ActivityValidator(typeof(TransmitMessageToEmailActivityValidator))]
    public class TransmitMessageToEmailActivity : CallExternalMethodActivity
    {
        public static readonly DependencyProperty MessageIdProperty = DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToEmailActivity>(x => x.MessageId), typeof(string), typeof(TransmitMessageToEmailActivity));
        public static readonly DependencyProperty MessageToSendProperty = DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToEmailActivity>(x => x.MessageToSend), typeof(string), typeof(TransmitMessageToEmailActivity));
        public static readonly DependencyProperty SenderBadgeProperty = DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToEmailActivity>(x => x.SenderBadge), typeof(string), typeof(TransmitMessageToEmailActivity));
        public static readonly DependencyProperty SendMessageInTrainingModeProperty = DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToEmailActivity>(x => x.SendMessageInTrainingMode), typeof(bool), typeof(TransmitMessageToEmailActivity));
        private const string MessageIdParameterName = "messageId";

        private const string SendMessageMethodName = "SendMessage";

        private const string MessageQueueNameParameterName = "messageQueueName";

        private const string CargoMessageParameterName = "messageToSend";

        public TransmitMessageToEmailActivity()
        {
            this.InitializeComponent();
            base.InterfaceType = typeof(IEmailGatewayService);
            base.MethodName = SendMessageMethodName;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Type InterfaceType
        {
            get { return base.InterfaceType; }
            set { throw new InvalidOperationException(Resources.WfCannotSetInterfaceTypeOnCallExternalMethodActivity); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string MethodName
        {
            get { return base.MethodName; }
            set { throw new InvalidOperationException(Resources.WfCannotSetMethodNameOnCallExternalMethodActivity); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string MessageId
        {
            get
            {
                return (string)this.GetValue(MessageIdProperty);
            }

            set
            {
                this.SetValue(MessageIdProperty, value);
            }
        }

        [ValidationOption(ValidationOption.Required)]
        public string MessageToSend
        {
            get
            {
                return (string)this.GetValue(MessageToSendProperty);
            }

            set
            {
                this.SetValue(MessageToSendProperty, value);
            }
        }

        [ValidationOption(ValidationOption.Required)]
        public string SenderBadge
        {
            get
            {
                return (string)this.GetValue(SenderBadgeProperty);
            }

            set
            {
                this.SetValue(SenderBadgeProperty, value);
            }
        }

        public bool SendMessageInTrainingMode
        {
            get
            {
                return (bool)this.GetValue(SendMessageInTrainingModeProperty);
            }

            set
            {
                this.SetValue(SendMessageInTrainingModeProperty, value);
            }
        }

        protected override void OnMethodInvoking(EventArgs e)
        {
            if (this.ParameterBindings != null)
            {
                this.ParameterBindings[CargoMessageParameterName].Value =
                    new CargoMessage { Message = this.MessageToSend, Badge = this.SenderBadge, MessageId = this.MessageId, RequiresTrainingMode = this.SendMessageInTrainingMode };
                this.ParameterBindings[MessageIdParameterName].Value = this.MessageId;
                var execPath = PathWrapper.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                var configFilePath = PathWrapper.Combine(execPath, "CYRETIX.Sequoia.OrchestrationEngine.exe.config");
                var configFile = XDocument.Load(configFilePath);
                var outboundmessageQueueValue =
                    configFile.Descendants("applicationSettings")
                              .SelectMany(applicationSetting => applicationSetting.Descendants("CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings"), 
                                          (applicationSetting, settingCollection) => new { applicationSetting, settingCollection })
                              .SelectMany(d => d.settingCollection.Descendants("setting"), (d, setting) => new { d, setting })
                              .Where(d => d.setting.Attribute("name").Value == "EmailGatewayOutboundMessageQueueName")
                              .Select(d => d.setting).First().Value;
                this.ParameterBindings[MessageQueueNameParameterName].Value = outboundmessageQueueValue;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "TransmitMessageToEmailActivity";
        }

        private class TransmitMessageToEmailActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as TransmitMessageToEmailActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(Resources.WfInvalidActivityType, obj.GetType(), typeof(TransmitMessageToEmailActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckMessageToSend(activity, errors);
                    CheckMessageId(activity, errors);
                    CheckSenderBadge(activity, errors);
                }

                return errors;
            }

            private static void CheckMessageId(TransmitMessageToEmailActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.MessageId) && activity.GetBinding(MessageIdProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.MessageId);
                    var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckMessageToSend(TransmitMessageToEmailActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.MessageToSend) && activity.GetBinding(MessageToSendProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.MessageToSend);
                    var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckSenderBadge(TransmitMessageToEmailActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.SenderBadge) && activity.GetBinding(SenderBadgeProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.SenderBadge);
                    var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}

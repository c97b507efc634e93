/*
 * A Windows Workflow activity that calls SendMessage on INctsGatewayService through the
 * CallExternalMethodActivity base. The constructor fixes the target interface and method, and the
 * overridden InterfaceType and MethodName setters refuse any later change. Just before the call,
 * OnMethodInvoking packs the message text, sender badge, message id and training flag into a
 * CargoMessage. It binds that object and the id as call parameters, and adds a queue name read
 * from the configuration file beside the executing assembly. The nested validator reports
 * MessageId, MessageToSend and SenderBadge as errors when they have neither a value nor a binding.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using CYRETIX.Common;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

    [ToolboxItem(typeof(ActivityToolboxItem))]
    [ActivityValidator(typeof(TransmitMessageToNctsActivityValidator))]
    public class TransmitMessageToNctsActivity : CallExternalMethodActivity
    {
        /// <summary>
        /// Runs when a workflow containing this activity is validated, adding to the base errors
        /// rather than replacing them.
        /// </summary>
        private class TransmitMessageToNctsActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validate that the activity has required properties set
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as TransmitMessageToNctsActivity;

                // A wrong object type throws instead of being reported, so it stops validation
                // outright rather than appearing in the error list.
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            Resources.WfInvalidActivityType,
                            obj.GetType(),
                            typeof(TransmitMessageToNctsActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                // The three property checks run only when the activity sits inside a parent; an
                // activity validated on its own gets only the base errors.
                if (activity.Parent != null)
                {
                    CheckMessageToSend(activity, errors);
                    CheckMessageId(activity, errors);
                    CheckSenderBadge(activity, errors);
                }
                
                return errors;
            }

            private static void CheckMessageId(TransmitMessageToNctsActivity activity, ValidationErrorCollection errors)
            {
                // A property passes if it holds a non-empty literal or has an ActivityBind, so a
                // bound property passes even though its value is only known at run time. For
                // example, MessageId set to "" with no binding yields one error naming MessageId.
                if (string.IsNullOrEmpty(activity.MessageId) && activity.GetBinding(MessageIdProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.MessageId);
                    // The false argument marks this as an error rather than a warning, and the
                    // member name ties the error to the property in the designer.
                    var validationError = new ValidationError(
                        string.Format(Resources.GeneralCannotBeNull, memberName),
                        (int)ValidationErrorCode.WorkflowActivityPropertyCannotBeNull,
                        false,
                        memberName);
                    errors.Add(validationError);
                }
            }

            private static void CheckMessageToSend(TransmitMessageToNctsActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.MessageToSend) && activity.GetBinding(MessageToSendProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.MessageToSend);
                    var validationError = new ValidationError(
                        string.Format(Resources.GeneralCannotBeNull, memberName),
                        (int)ValidationErrorCode.WorkflowActivityPropertyCannotBeNull,
                        false,
                        memberName);
                    errors.Add(validationError);
                }
            }

            private static void CheckSenderBadge(TransmitMessageToNctsActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.SenderBadge) && activity.GetBinding(SenderBadgeProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.SenderBadge);
                    var validationError = new ValidationError(
                        string.Format(Resources.GeneralCannotBeNull, memberName),
                        (int)ValidationErrorCode.WorkflowActivityPropertyCannotBeNull,
                        false,
                        memberName);
                    errors.Add(validationError);
                }
            }
        }

        /// <summary>
        /// These names index ParameterBindings in OnMethodInvoking, so they must match the
        /// parameter names of SendMessage on INctsGatewayService.
        /// </summary>
        private const string MessageIdParameterName = "messageId";
        private const string SendMessageMethodName = "SendMessage";
        private const string MessageQueueNameParameterName = "messageQueueName";
        private const string CargoMessageParameterName = "messageToSend";

        /// <summary>
        /// Registering under the CLR property name lets the workflow bind to MessageId by that
        /// name.
        /// </summary>
        public static readonly DependencyProperty MessageIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToNctsActivity>(x => x.MessageId), typeof(string), typeof(TransmitMessageToNctsActivity));

        public static readonly DependencyProperty MessageToSendProperty =
            DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToNctsActivity>(x => x.MessageToSend), typeof(string), typeof(TransmitMessageToNctsActivity));

        public static readonly DependencyProperty SenderBadgeProperty =
            DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToNctsActivity>(x => x.SenderBadge), typeof(string), typeof(TransmitMessageToNctsActivity));

        /// <summary>
        /// Not checked by the validator, unlike the three string properties.
        /// </summary>
        public static readonly DependencyProperty SendMessageInTrainingModeProperty =
            DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToNctsActivity>(x => x.SendMessageInTrainingMode), typeof(bool), typeof(TransmitMessageToNctsActivity));

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Type InterfaceType
        {
            get
            {
                // Hidden from the designer; the value comes from the constructor, which assigns it
                // through the base setter.
                return (Type)base.InterfaceType;
            }
            set
            {
                // Throwing keeps the call target fixed to INctsGatewayService.
                throw new InvalidOperationException(Resources.WfCannotSetInterfaceTypeOnCallExternalMethodActivity);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string MethodName
        {
            get
            {
                return (string)base.MethodName;
            }
            set
            {
                // Throwing keeps the invoked method fixed to SendMessage.
                throw new InvalidOperationException(Resources.WfCannotSetMethodNameOnCallExternalMethodActivity);
            }
        }
        
        /// <summary>
        /// Marked required for the designer; the nested validator enforces it by adding an error
        /// when the property has neither a value nor a binding.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string MessageId
        {
            get
            {
                return (string)GetValue(MessageIdProperty);
            }
            set
            {
                SetValue(MessageIdProperty, value);
            }
        }

        [ValidationOption(ValidationOption.Required)]
        public string MessageToSend
        {
            get
            {
                return (string)GetValue(MessageToSendProperty);
            }
            set
            {
                SetValue(MessageToSendProperty, value);
            }
        }
        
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

        public bool SendMessageInTrainingMode
        {
            get
            {
                return (bool)GetValue(SendMessageInTrainingModeProperty);
            }
            set
            {
                SetValue(SendMessageInTrainingModeProperty, value);
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The generated part only has a certain amount of dependencies.")]
        public TransmitMessageToNctsActivity()
        {
            InitializeComponent();

            // Assigned through base because this class's own setters throw.
            base.InterfaceType = typeof(INctsGatewayService);
            base.MethodName = SendMessageMethodName;
        }

        protected override void OnMethodInvoking(EventArgs e)
        {
            // With no parameter bindings, nothing is filled in.
            if (ParameterBindings != null)
            {
                // Property values are read here, at invocation time, so any bindings have already
                // been resolved into the message.
                var cargoMessage = new CargoMessage
                {
                    Message = MessageToSend,
                    Badge = SenderBadge,
                    MessageId = MessageId,
                    RequiresTrainingMode = SendMessageInTrainingMode
                };

                ParameterBindings[CargoMessageParameterName].Value = cargoMessage;
                // The id travels both inside the CargoMessage and as its own parameter.
                ParameterBindings[MessageIdParameterName].Value = MessageId;

                // The config file is found by a fixed name in the assembly's directory and parsed
                // from disk on each invocation.
                var appSettingsLocation = PathWrapper.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                var appSettingsFilePath = PathWrapper.Combine(appSettingsLocation, "CYRETIX.Sequoia.OrchestrationEngine.exe.config");
                var appSettingsFile = System.Xml.Linq.XDocument.Load(appSettingsFilePath);
                // Walks applicationSettings, then the Settings section, then its setting elements,
                // and takes the first one named NctsGatewayOutboundMessageQueueName. First throws
                // InvalidOperationException when no such setting exists.
                var queueNameSetting = appSettingsFile.Descendants("applicationSettings")
                    .SelectMany(applicationSetting => applicationSetting.Descendants("CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings"),
                        (applicationSetting, settingCollection) => new {applicationSetting, settingCollection})
                    .SelectMany(d => d.settingCollection.Descendants("setting"), (d, setting) => new {d, setting})
                    .Where(d => d.setting.Attribute("name").Value == "NctsGatewayOutboundMessageQueueName")
                    .Select(d => d.setting).First();
                // XElement.Value joins all descendant text, so a setting whose value child holds
                // "q" yields "q".
                var messageQueueName = queueNameSetting.Value;
                ParameterBindings[MessageQueueNameParameterName].Value = messageQueueName;
            }
        }

        /// <summary>
        /// Only sets the activity name; the constructor calls this before fixing the interface and
        /// method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "TransmitMessageToNctsActivity";
        }
    }
}

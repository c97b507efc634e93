/*
 * A Windows Workflow activity that always calls SendMessage on IDrabenixGatewayService; the
 * constructor fixes both through the base class, and the overridden setters throw so nothing can
 * change them. Just before the call, OnMethodInvoking fills the call's parameter bindings. It
 * wraps the message text, sender badge, message id and training flag in a CargoMessage, passes the
 * message id on its own, and reads the outbound queue name from the engine's config file. A nested
 * validator flags each required string property that is empty and unbound.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    /// <summary>
    /// An activity for submitting a message to be transmitted to drabenix gateway.
    /// </summary>
    [ActivityValidator(typeof(TransmitMessageToDrabenixActivity.TransmitMessageToDrabenixActivityValidator))]
#pragma warning disable 1591
    [ToolboxItem(typeof(System.Workflow.ComponentModel.Design.ActivityToolboxItem))]
#pragma warning restore 1591
    public class TransmitMessageToDrabenixActivity : System.Workflow.Activities.CallExternalMethodActivity
    {
        /// <summary>
        /// The register property for message id. 
        /// </summary>
        public static readonly DependencyProperty MessageIdProperty = System.Workflow.ComponentModel.DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<TransmitMessageToDrabenixActivity>(x => x.MessageId), typeof(string), typeof(TransmitMessageToDrabenixActivity));

        /// <summary>
        /// The register property for message to send.
        /// </summary>
        public static readonly DependencyProperty MessageToSendProperty = System.Workflow.ComponentModel.DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<TransmitMessageToDrabenixActivity>(x => x.MessageToSend), typeof(string), typeof(TransmitMessageToDrabenixActivity));

        /// <summary>
        /// The register property for sender badge.
        /// </summary>
        public static readonly DependencyProperty SenderBadgeProperty = System.Workflow.ComponentModel.DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<TransmitMessageToDrabenixActivity>(x => x.SenderBadge), typeof(string), typeof(TransmitMessageToDrabenixActivity));

        /// <summary>
        /// The register property for send message in training mode.
        /// </summary>
        public static readonly DependencyProperty SendMessageInTrainingModeProperty = System.Workflow.ComponentModel.DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<TransmitMessageToDrabenixActivity>(x => x.SendMessageInTrainingMode), typeof(bool), typeof(TransmitMessageToDrabenixActivity));

        /// <summary>
        /// These are used as keys into ParameterBindings in OnMethodInvoking, so each must equal a
        /// parameter name of the SendMessage method being called.
        /// </summary>
        private const string MessageIdParameterName = "messageId";
        private const string SendMessageMethodName = "SendMessage";             
        private const string MessageQueueNameParameterName = "messageQueueName";
        private const string CargoMessageParameterName = "messageToSend";

        /// <summary>
        /// Initializes a new instance of the <see cref="TransmitMessageToDrabenixActivity" /> class.
        /// </summary>
        public TransmitMessageToDrabenixActivity()
        {
            // Sets only the activity Name; the interface and method are then assigned through base
            // because this class's own setters throw.
            InitializeComponent();
            base.InterfaceType = typeof(IDrabenixGatewayService);
            base.MethodName = SendMessageMethodName;
        }

        /// <summary>
        /// Gets or sets the type of the interface for the service to which we submit the message. This property always returns DrabenixGatewayService.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Type InterfaceType
        {
            get => base.InterfaceType;
            // Throwing here, with the property hidden from the designer and from serialization,
            // keeps the activity pinned to the gateway interface set in the constructor.
            set => throw new InvalidOperationException(Resources.WfCannotSetInterfaceTypeOnCallExternalMethodActivity);
        }

        /// <summary>
        /// Gets or sets the name of the method.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string MethodName {
            get => base.MethodName;
            set => throw new InvalidOperationException(Resources.WfCannotSetMethodNameOnCallExternalMethodActivity);
        }

        /// <summary>
        /// Gets or sets the message id.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string MessageId
        {
            // The value lives in the dependency property, so a workflow binding on
            // MessageIdProperty can supply it at run time; the validator treats such a binding as
            // satisfying the requirement.
            get => (string)GetValue(MessageIdProperty);
            set => SetValue(MessageIdProperty, value);
        }

        /// <summary>
        /// Gets or sets the message to send.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string MessageToSend
        {
            get => (string)GetValue(MessageToSendProperty);
            set => SetValue(MessageToSendProperty, value);
        }

        /// <summary>
        /// Gets or sets the sender badge.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string SenderBadge
        {
            get => (string)GetValue(SenderBadgeProperty);
            set => SetValue(SenderBadgeProperty, value);
        }

        /// <summary>
        /// Gets or sets the send message in training mode.
        /// </summary>
        public bool SendMessageInTrainingMode
        {
            // Unlike the three string properties, this flag carries no Required option and the
            // validator never checks it.
            get => (bool)GetValue(SendMessageInTrainingModeProperty);
            set => SetValue(SendMessageInTrainingModeProperty, value);
        }
        /// <summary>
        /// Called right before the method is invoked.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected override void OnMethodInvoking(EventArgs e)
        {
            // With no parameter bindings nothing is assigned, and the queue name is not read
            // either.
            if (ParameterBindings != null)
            {
                // The cargo is built from the property values as they stand just before the call,
                // so bound properties contribute their current values.
                ParameterBindings[CargoMessageParameterName].Value = new CargoMessage
                {
                    Message = MessageToSend, 
                    Badge= SenderBadge,
                    MessageId = MessageId,
                    RequiresTrainingMode = SendMessageInTrainingMode,
                };
                // The id travels twice: inside the cargo and as a separate messageId argument.
                ParameterBindings[MessageIdParameterName].Value = MessageId;

                // The name of the outbound message queue is read from the engine's configuration file.
                string currentDir = PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The config file is looked for in the same directory as the assembly holding this
                // activity.
                string configFile = PathWrapper.Combine(currentDir, @"CYRETIX.Sequoia.OrchestrationEngine.exe.config");
                // The file is loaded on every invocation; if it cannot be loaded, the exception
                // propagates out of OnMethodInvoking and SendMessage is not called.
                var document = XDocument.Load(configFile);
                // The query walks from applicationSettings to the engine's Settings section, then
                // to the setting elements, and picks the first one named
                // DrabenixGatewayOutboundMessageQueueName. Its Value is the concatenated text
                // inside it, so a setting whose nested value element holds "outq" yields "outq".
                // If no setting matches, First throws. A setting element with no name attribute
                // makes Attribute return null, so reading its Value throws.
                var messageQueueName = document.Descendants("applicationSettings")
                    .SelectMany(applicationSetting => applicationSetting.Descendants("CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings"),
                    (applicationSetting, settingCollection) => new { applicationSetting, settingCollection})
                    .SelectMany(d => d.settingCollection.Descendants("setting"), (d, setting) => new { d, setting })
                    .Where(d => d.setting.Attribute("name").Value == "DrabenixGatewayOutboundMessageQueueName")
                    .Select(d => d.setting).First().Value;
                ParameterBindings[MessageQueueNameParameterName].Value = messageQueueName;
            }
        }

        /// <summary>
        /// Called from the constructor before InterfaceType and MethodName are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "TransmitMessageToDrabenixActivity";
        }

        /// <summary>
        /// Attached to the activity through the ActivityValidator attribute on the class.
        /// </summary>
        private class TransmitMessageToDrabenixActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                TransmitMessageToDrabenixActivity activity = obj as TransmitMessageToDrabenixActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(Resources.WfInvalidActivityType, obj.GetType(), typeof(TransmitMessageToDrabenixActivity)));
                }
                // Base validation runs first, so the returned collection holds the base class's
                // errors followed by any added here.
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                // The property checks run only once the activity sits inside a parent, for example
                // when placed in a workflow; an activity with no parent gets only the base
                // results.
                if (activity.Parent != null)
                {
                    // The three checks are independent, so all missing properties are reported
                    // together rather than stopping at the first.
                    CheckMessageToSend(activity, errors);
                    CheckMessageId(activity, errors);
                    CheckSenderBadge(activity, errors);
                }
                return errors;
            }

            private static void CheckMessageId(TransmitMessageToDrabenixActivity activity, ValidationErrorCollection errors)
            {
                // An error is added only when both tests hold: the literal value is null or empty
                // and no binding is set. For example, an empty MessageId bound to a workflow field
                // passes, while an unbound null MessageId adds an error.
                if ((string.IsNullOrEmpty(activity.MessageId)) && (activity.GetBinding(TransmitMessageToDrabenixActivity.MessageIdProperty) == null))
                {
                    var memberName = activity.GetMemberName(x => x.MessageId);
                    // The error number 5001 is shared by all three checks; the property name
                    // passed as the last argument is what tells them apart, and false marks it as
                    // an error rather than a warning.
                    var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            private static void CheckMessageToSend(TransmitMessageToDrabenixActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as for MessageId: a binding on MessageToSendProperty satisfies the
                // check even when the literal value is empty.
                if ((string.IsNullOrEmpty(activity.MessageToSend)) && (activity.GetBinding(TransmitMessageToDrabenixActivity.MessageToSendProperty) == null))
                {
                    var memberName = activity.GetMemberName(x => x.MessageToSend);
                    var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            private static void CheckSenderBadge(TransmitMessageToDrabenixActivity activity, ValidationErrorCollection errors)
            {
                // Same rule again, applied to SenderBadge and its dependency property.
                if ((string.IsNullOrEmpty(activity.SenderBadge)) && (activity.GetBinding(TransmitMessageToDrabenixActivity.SenderBadgeProperty) == null))
                {
                    var memberName = activity.GetMemberName(x => x.SenderBadge);
                    var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }

    }
}

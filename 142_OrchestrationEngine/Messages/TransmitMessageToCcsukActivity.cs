/*
 * Calls the SendMessage method of ICcsukGatewayService through CallExternalMethodActivity, with
 * the interface and method fixed in the constructor and their setters blocked. The message id, the
 * message text and a training-mode flag are kept as dependency properties, so they can hold
 * literal values or workflow bindings. Just before the call, OnMethodInvoking copies the id and
 * text into the method's parameter bindings and reads the outbound queue name from the engine's
 * config file beside the executing assembly. A nested validator adds an error when the id or the
 * text has neither a value nor a binding, but only once the activity has a parent.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
using PostSharp.Extensibility;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    [ToolboxItem(typeof(ActivityToolboxItem))]
    [ActivityValidator(typeof(TransmitMessageToCcsukActivityValidator))]
    public class TransmitMessageToCcsukActivity : CallExternalMethodActivity
    {
        /// <summary>
        /// Registered under the name returned for the MessageId member expression, so the property
        /// name and the registration key are not typed twice.
        /// </summary>
        public static readonly DependencyProperty MessageIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToCcsukActivity>(x => x.MessageId),
                                        typeof (string), typeof (TransmitMessageToCcsukActivity));

        public static readonly DependencyProperty MessageToSendProperty =
            DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToCcsukActivity>(x => x.MessageToSend),
                                        typeof (string), typeof (TransmitMessageToCcsukActivity));

        public static readonly DependencyProperty SendMessageInTrainingModeProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<TransmitMessageToCcsukActivity>(x => x.SendMessageInTrainingMode), 
                typeof(bool), 
                typeof(TransmitMessageToCcsukActivity));

        /// <summary>
        /// These strings index ParameterBindings, which is keyed by the parameter names of
        /// ICcsukGatewayService.SendMessage, so they must match that signature exactly.
        /// </summary>
        private const string MessageIdParameterName = "messageId";
        private const string MessageToSendParameterName = "messageToSend";
        private const string MessageQueueNameParameterName = "messageQueueName";
        private const string SendMessageMethodName = "SendMessage";

        public TransmitMessageToCcsukActivity()
        {
            InitializeComponent();
            // Sets the base properties directly, because the overrides below throw on any
            // assignment.
            base.InterfaceType = typeof (ICcsukGatewayService);
            base.MethodName = SendMessageMethodName;
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so the value is never
        /// written out and never assigned back, which would hit the throwing setter.
        /// </summary>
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

        /// <summary>
        /// Marked required for designer validation; the validator below also accepts a binding in
        /// place of a value.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string MessageId
        {
            get { return (string)GetValue(MessageIdProperty); }
            set { SetValue(MessageIdProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string MessageToSend
        {
            get { return (string)GetValue(MessageToSendProperty); }
            set { SetValue(MessageToSendProperty, value); }
        }

        public bool SendMessageInTrainingMode
        {
            get { return (bool) GetValue(SendMessageInTrainingModeProperty); }
            set { SetValue(SendMessageInTrainingModeProperty, value); }
        }

        /// <summary>
        /// Runs just before the external method is invoked; when ParameterBindings is null no
        /// parameter is filled in and the queue name is not read.
        /// </summary>
        protected override void OnMethodInvoking(EventArgs e)
        {
            if (ParameterBindings != null)
            {
                ParameterBindings[MessageToSendParameterName].Value = MessageToSend;
                ParameterBindings[MessageIdParameterName].Value = MessageId;

                // The path comes from the executing assembly's folder rather than the running
                // process's own config, and the file is loaded again on every invocation.
                string applicationPath = PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string applicationConfigPath = PathWrapper.Combine(applicationPath, "CYRETIX.Sequoia.OrchestrationEngine.exe.config");
                var doc = XDocument.Load(applicationConfigPath);
                // Picks setting elements with that name attribute under the applicationSettings
                // section for the engine settings class; First throws InvalidOperationException
                // when none match, and Value returns the element's text, so a setting holding
                // value q gives "q".
                string ccsukSenderQueue = (from applicationSetting in doc.Descendants("applicationSettings")
                                           from settingCollection in applicationSetting.Descendants("CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings")
                                           from setting in settingCollection.Descendants("setting")
                                           where setting.Attribute("name").Value == "CcsukIntermediaryGatewayOutboundQueueName"
                                           select setting).First().Value;

                ParameterBindings[MessageQueueNameParameterName].Value = ccsukSenderQueue;
            }
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "TransmitMessageToCcsukActivity";
        }

        /// <summary>
        /// Design-time checks for the activity's two required message properties.
        /// </summary>
        [LogExceptions]
        private class TransmitMessageToCcsukActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Shared by both checks, so the error number alone does not say which property is
            /// missing.
            /// </summary>
            private const int PropertyNotSetErrorNumber = 5001;

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as TransmitMessageToCcsukActivity;
                if (activity == null)
                {
                    // A wrong object type is raised as an exception instead of being reported as a
                    // validation error.
                    throw new InvalidOperationException(
                        string.Format(Resources.WfInvalidActivityType,
                                      obj.GetType(),
                                      typeof (TransmitMessageToCcsukActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Without a parent the property checks are skipped and only the base errors are
                // returned.
                if (activity.Parent != null)
                {
                    CheckMessageToSend(activity, errors);
                    CheckMessageId(activity, errors);
                }

                return errors;
            }

            private static void CheckMessageId(TransmitMessageToCcsukActivity activity, ValidationErrorCollection errors)
            {
                // Passes when either a non-empty literal or any binding is present; an empty
                // string with no binding fails.
                if (string.IsNullOrEmpty(activity.MessageId) &&
                    activity.GetBinding(MessageIdProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.MessageId);
                    // The false flag makes this an error rather than a warning, and the property
                    // name travels with it.
                    var validationError = new ValidationError(string.Format(Resources.GeneralCannotBeNull, memberName),
                                                           PropertyNotSetErrorNumber, false, memberName);
                    errors.Add(validationError);
                }
            }

            private static void CheckMessageToSend(TransmitMessageToCcsukActivity activity,
                                                   ValidationErrorCollection errors)
            {
                // Same rule as CheckMessageId, applied to the message text.
                if (string.IsNullOrEmpty(activity.MessageToSend) &&
                    activity.GetBinding(MessageToSendProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.MessageToSend);
                    var validationError = new ValidationError(string.Format(Resources.GeneralCannotBeNull, memberName),
                                                           PropertyNotSetErrorNumber, false, memberName);
                    errors.Add(validationError);
                }
            }
        }
    }
}

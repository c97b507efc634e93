using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
	[ActivityValidator(typeof(TransmitMessageToMcpActivity.TransmitMessageToMcpActivityValidator))]
	public class TransmitMessageToMcpActivity : CallExternalMethodActivity
	{
		#region Members
		private const string MessageIdParameterName = "messageId";
		private const string SendMessageMethodName = "SendMessage";
		private const string MessageQueueNameParameterName = "messageQueueName";
		private const string CargoMessageParameterName = "messageToSend";

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Type InterfaceType { get => base.InterfaceType; set => throw new InvalidOperationException(Resources.WfCannotSetInterfaceTypeOnCallExternalMethodActivity);}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string MethodName { get => base.MethodName; set => throw new InvalidOperationException(Resources.WfCannotSetMethodNameOnCallExternalMethodActivity);}

		[ValidationOption(ValidationOption.Required)]
		public string MessageId { get => (string)GetValue(MessageIdProperty); set => SetValue(MessageIdProperty, value); }
		public static readonly DependencyProperty MessageIdProperty = DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToMcpActivity>(x => x.MessageId), typeof(string), typeof(TransmitMessageToMcpActivity));

		[ValidationOption(ValidationOption.Required)]
		public string MessageToSend { get => (string)GetValue(MessageToSendProperty); set => SetValue(MessageToSendProperty, value); }
        public static readonly DependencyProperty MessageToSendProperty = DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToMcpActivity>(x => x.MessageToSend), typeof(string), typeof(TransmitMessageToMcpActivity));

		[ValidationOption(ValidationOption.Required)]
		public string SenderBadge { get => (string)GetValue(SenderBadgeProperty); set => SetValue(SenderBadgeProperty, value); }
		public static readonly DependencyProperty SenderBadgeProperty = DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToMcpActivity>(x => x.SenderBadge), typeof(string), typeof(TransmitMessageToMcpActivity));

		public bool SendMessageInTrainingMode { get => (bool)GetValue(SendMessageInTrainingModeProperty); set => SetValue(SendMessageInTrainingModeProperty, value); }
		public static readonly DependencyProperty SendMessageInTrainingModeProperty = DependencyProperty.Register(Utilities.GetMemberName<TransmitMessageToMcpActivity>(x => x.SendMessageInTrainingMode), typeof(bool), typeof(TransmitMessageToMcpActivity));
		#endregion

		#region Constructors
		public TransmitMessageToMcpActivity()
		{
			InitializeComponent();

			base.InterfaceType = typeof(IMcpGatewayService);
			base.MethodName = SendMessageMethodName;
		}
		#endregion

		#region Methods and event handlers
		protected override void OnMethodInvoking(EventArgs e)
		{
			if (ParameterBindings == null)
				return;

			ParameterBindings[CargoMessageParameterName].Value = new CargoMessage {Message = MessageToSend, Badge = SenderBadge, MessageId = MessageId, RequiresTrainingMode = SendMessageInTrainingMode};
			ParameterBindings[MessageIdParameterName].Value = MessageId;

			var codeBase = Assembly.GetExecutingAssembly().Location;
			var assemblyPath = PathWrapper.GetDirectoryName(codeBase);
			var configPath = PathWrapper.Combine(assemblyPath, "CYRETIX.Sequoia.OrchestrationEngine.exe.config");
			var xmlConfigDoc = XDocument.Load(configPath);

			var mcpQueueName = xmlConfigDoc.Descendants("applicationSettings")
				.SelectMany(applicationSetting => applicationSetting.Descendants("CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings"), (applicationSetting, settingCollection) => new { applicationSetting, settingCollection })
				.SelectMany(d => d.settingCollection.Descendants("setting"), (d, setting) => new { d, setting })
				.Where(d => d.setting.Attribute("name").Value == "McpGatewayOutboundMessageQueueName")
				.Select(d => d.setting).First().Value;

			ParameterBindings[MessageQueueNameParameterName].Value = mcpQueueName;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("", "")]
		private void InitializeComponent()
		{
			Name = "TransmitMessageToMcpActivity";
		}
		#endregion

		#region Nested classes
		private class TransmitMessageToMcpActivityValidator : ActivityValidator
		{
			#region Methods
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as TransmitMessageToMcpActivity;

				if (activity == null)
					throw new InvalidOperationException(string.Format(Resources.WfInvalidActivityType, obj.GetType(), typeof (TransmitMessageToMcpActivity)));

				var validationErrorCollection = base.ValidateProperties(manager, obj);

				if (activity.Parent != null)
				{
					CheckMessageToSend(activity, validationErrorCollection);
					CheckMessageId(activity, validationErrorCollection);
					CheckSenderBadge(activity, validationErrorCollection);
				}

				return validationErrorCollection;
			}

			private static void CheckMessageId(TransmitMessageToMcpActivity activity, ValidationErrorCollection errors)
			{
				if (string.IsNullOrEmpty(activity.MessageId) && activity.GetBinding(MessageIdProperty) == null)
				{
					var propName = activity.GetMemberName(x => x.MessageId);
					var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, propName), 5001) { PropertyName = propName };
					errors.Add(error);
				}
			}

			private static void CheckMessageToSend(TransmitMessageToMcpActivity activity, ValidationErrorCollection errors)
			{
				if (string.IsNullOrEmpty(activity.MessageToSend) && activity.GetBinding(MessageToSendProperty) == null)
				{
					var propName = activity.GetMemberName(x => x.MessageToSend);
					var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, propName), 5001) { PropertyName = propName };
					errors.Add(error);
				}
			}

			private static void CheckSenderBadge(TransmitMessageToMcpActivity activity, ValidationErrorCollection errors)
			{
				if (string.IsNullOrEmpty(activity.SenderBadge) && activity.GetBinding(SenderBadgeProperty) == null)
				{
					var propName = activity.GetMemberName(x => x.SenderBadge);
					var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, propName), 5001) { PropertyName = propName };
					errors.Add(error);
				}
			}
			#endregion
		}
		#endregion
	}
}

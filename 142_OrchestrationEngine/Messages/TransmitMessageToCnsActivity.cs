using System;
using System.CodeDom.Compiler;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
	[ActivityValidator(typeof(TransmitMessageToCnsActivity.TransmitMessageToCnsActivityValidator))]
	public class TransmitMessageToCnsActivity : CallExternalMethodActivity
	{
		private const string MessageIdParameterName = "messageId";
		private const string SendMessageMethodName = "SendMessage";
		private const string MessageQueueNameParameterName = "messageQueueName";
		private const string CargoMessageParameterName = "messageToSend";

		public static readonly DependencyProperty MessageIdProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<TransmitMessageToCnsActivity>(x => x.MessageId), typeof(string), typeof(TransmitMessageToCnsActivity));

		public static readonly DependencyProperty MessageToSendProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<TransmitMessageToCnsActivity>(x => x.MessageToSend), typeof(string), typeof(TransmitMessageToCnsActivity));

		public static readonly DependencyProperty SenderBadgeProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<TransmitMessageToCnsActivity>(x => x.SenderBadge), typeof(string), typeof(TransmitMessageToCnsActivity));

		public static readonly DependencyProperty SendMessageInTrainingModeProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<TransmitMessageToCnsActivity>(x => x.SendMessageInTrainingMode), typeof(bool), typeof(TransmitMessageToCnsActivity));

		private class TransmitMessageToCnsActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var item = obj as TransmitMessageToCnsActivity;

				if (item == null)
					throw new InvalidOperationException(string.Format(Properties.Resources.WfInvalidActivityType, obj.GetType(), typeof(TransmitMessageToCnsActivity)));

				var errors = base.ValidateProperties(manager, obj);

				if (item.Parent == null)
					return errors;

				CheckMessageToSend(item, errors);
				CheckMessageId(item, errors);
				CheckSenderBadge(item, errors);
				
				return errors;
			}
			private static void CheckMessageId(TransmitMessageToCnsActivity activity, ValidationErrorCollection errors)
			{
				if (string.IsNullOrEmpty(activity.MessageId) && activity.GetBinding(MessageIdProperty) == null)
				{
					var memberName = activity.GetMemberName(x => x.MessageId);
					var error = new ValidationError(string.Format(Properties.Resources.GeneralCannotBeNull, memberName), 5001, false, memberName);
					errors.Add(error);
				}
			}
			private static void CheckMessageToSend(TransmitMessageToCnsActivity activity, ValidationErrorCollection errors)
			{
				if (string.IsNullOrEmpty(activity.MessageToSend) && activity.GetBinding(MessageToSendProperty) == null)
				{
					var memberName = activity.GetMemberName(x => x.MessageToSend);
					var error = new ValidationError(string.Format(Properties.Resources.GeneralCannotBeNull, memberName), 5001, false, memberName);
					errors.Add(error);
				}
			}

			private static void CheckSenderBadge(TransmitMessageToCnsActivity activity, ValidationErrorCollection errors)
			{
				if (string.IsNullOrEmpty(activity.SenderBadge) && activity.GetBinding(SenderBadgeProperty) == null)
				{
					var memberName = activity.GetMemberName(x => x.SenderBadge);
					var error = new ValidationError(string.Format(Properties.Resources.GeneralCannotBeNull, memberName), 5001, false, memberName);
					errors.Add(error);
				}
			}
		}

		public TransmitMessageToCnsActivity()
		{
			InitializeComponent();

			base.InterfaceType = typeof(OrchestrationEngine.Common.Services.ICnsGatewayService);
			base.MethodName = SendMessageMethodName;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Type InterfaceType
		{
			get { return base.InterfaceType; }
			set { throw new InvalidOperationException(Properties.Resources.WfCannotSetInterfaceTypeOnCallExternalMethodActivity); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string MethodName
		{
			get { return base.MethodName; }
			set { throw new InvalidOperationException(Properties.Resources.WfCannotSetMethodNameOnCallExternalMethodActivity); }
		}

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

		[ValidationOption(ValidationOption.Required)]
		public string SenderBadge
		{
			get { return (string)GetValue(SenderBadgeProperty); }
			set { SetValue(SenderBadgeProperty, value); }
		}

		public bool SendMessageInTrainingMode
		{
			get { return (bool)GetValue(SendMessageInTrainingModeProperty); }
			set { SetValue(SendMessageInTrainingModeProperty, value); }
		}

		protected override void OnMethodInvoking(EventArgs e)
		{
			if (ParameterBindings != null)
			{
				ParameterBindings[CargoMessageParameterName].Value = new CYRETIX.Sequoia.Common.CargoMessage
				                                                     {
				                                                     	Message = MessageToSend,
				                                                     	Badge = SenderBadge,
				                                                     	MessageId = MessageId,
				                                                     	RequiresTrainingMode = SendMessageInTrainingMode
				                                                     };
				ParameterBindings[MessageIdParameterName].Value = MessageId;

				var parent = PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				var configFilePath = PathWrapper.Combine(parent, "CYRETIX.Sequoia.OrchestrationEngine.exe.config");
				var xDoc = XDocument.Load(configFilePath);
				var messageQueueName = xDoc.Descendants("applicationSettings")
					.SelectMany(applicationSetting => applicationSetting.Descendants("CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings"),
						(applicationSetting, settingCollection) => new { applicationSetting, settingCollection })
					.SelectMany(d => d.settingCollection.Descendants("setting"), (d, setting) => new { d, setting })
					.Where(d => d.setting.Attribute("name").Value == "CnsGatewayOutboundMessageQueueName")
					.Select(d => d.setting).First().Value;
					
				ParameterBindings[MessageQueueNameParameterName].Value = messageQueueName;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("", "")]
		private void InitializeComponent()
		{
			Name = "TransmitMessageToCnsActivity";
		}
	}
}

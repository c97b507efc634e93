using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
	[ActivityValidator(typeof(UpdateEdiMessageWithSenderAndRecipientActivity.UpdateEdiMessageWithSenderAndRecipientActivityValidator))]
	public class UpdateEdiMessageWithSenderAndRecipientActivity : Activity
	{
		#region Logger

		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		#endregion

		#region Properties

		public static readonly DependencyProperty NewMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateEdiMessageWithSenderAndRecipientActivity>(activity => activity.NewMessage), typeof(IEdiMessage), typeof(UpdateEdiMessageWithSenderAndRecipientActivity));
		public IEdiMessage NewMessage
		{
			get { return (IEdiMessage)GetValue(NewMessageProperty); }
			set { SetValue(NewMessageProperty, value); }
		}

		public static readonly DependencyProperty SenderCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateEdiMessageWithSenderAndRecipientActivity>(x => x.SenderCode), typeof(string), typeof(UpdateEdiMessageWithSenderAndRecipientActivity));
		public string SenderCode
		{
			get { return (string)GetValue(SenderCodeProperty); }
			set { SetValue(SenderCodeProperty, value); }
		}

		public static readonly DependencyProperty RecipientCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateEdiMessageWithSenderAndRecipientActivity>(x => x.RecipientCode), typeof(string), typeof(UpdateEdiMessageWithSenderAndRecipientActivity));
		public string RecipientCode
		{
			get { return (string)GetValue(RecipientCodeProperty); }
			set { SetValue(RecipientCodeProperty, value); }
		}

		public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateEdiMessageWithSenderAndRecipientActivity>(x => x.GatewayName), typeof(string), typeof(UpdateEdiMessageWithSenderAndRecipientActivity));
		public string GatewayName
		{
			get { return (string)GetValue(GatewayNameProperty); }
			set { SetValue(GatewayNameProperty, value); }
		}

		public static readonly DependencyProperty SenderCodeTypeProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateEdiMessageWithSenderAndRecipientActivity>(x => x.SenderCodeType), typeof(CodeType), typeof(UpdateEdiMessageWithSenderAndRecipientActivity));
		public CodeType SenderCodeType
		{
			get { return (CodeType)GetValue(SenderCodeTypeProperty); }
			set { SetValue(SenderCodeTypeProperty, value); }
		}

		public static readonly DependencyProperty RecipientCodeTypeProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateEdiMessageWithSenderAndRecipientActivity>(activity => activity.RecipientCodeType), typeof(CodeType), typeof(UpdateEdiMessageWithSenderAndRecipientActivity));
		public CodeType RecipientCodeType
		{
			get { return (CodeType)GetValue(RecipientCodeTypeProperty); }
			set { SetValue(RecipientCodeTypeProperty, value); }
		}

		#endregion

		public UpdateEdiMessageWithSenderAndRecipientActivity()
		{
			InitializeComponent();
		}

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Guard.Check.PropertyNotNull(NewMessage, this.GetMemberName(x => x.NewMessage));
			Guard.Check.PropertyNotNullString(GatewayName, this.GetMemberName(x => x.GatewayName));
			Guard.Check.PropertyNotNullString(SenderCode, this.GetMemberName(x => x.SenderCode));
			Guard.Check.PropertyNotNullString(RecipientCode, this.GetMemberName(x => x.RecipientCode));

			var senderAddress = LookupAddress(executionContext, SenderCode, SenderCodeType);
			Logger.Debug(x => x.Message("Resolved SenderAddress as [{0}]", senderAddress));

			if (GatewayName.Equals("EMAIL", StringComparison.InvariantCultureIgnoreCase))
			{
				var lines = senderAddress.Split('|');
				if (lines.Length !=2) throw new InvalidOperationException("Unable to determine role and location");

				Logger.Debug(x => x.Message("Setting EdcsRole to [{0}] and EdcsLocation to [{1}]", lines[0],lines[1]));
				NewMessage.EdcsRole = lines[0];
				NewMessage.EdcsLocation = lines[1];

				NewMessage.SenderAddress = senderAddress;
			}
			else
			{
				NewMessage.SenderAddress = senderAddress;	
			}

				NewMessage.RecipientAddress = LookupAddress(executionContext, RecipientCode, RecipientCodeType);

			return ActivityExecutionStatus.Closed;
		}

		private string LookupAddress(ActivityExecutionContext executionContext, string badgeCode, CodeType codeType)
		{
			var codeLookupService = executionContext.GetService<ICodeLookupService>();
			var senderAddress = codeLookupService.LookupPima(GatewayName, badgeCode, codeType, NewMessage.MessageType);
			return senderAddress;
		}

		private class UpdateEdiMessageWithSenderAndRecipientActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as UpdateEdiMessageWithSenderAndRecipientActivity;

				if (activity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateEdiMessageWithSenderAndRecipientActivity)));

				var errors = base.ValidateProperties(manager, obj);

				// Only validate arguments if this activity has been placed in a workflow
				if (activity.Parent != null)
				{
					CheckNewMessage(activity, errors);
					CheckGatewayName(activity, errors);
					CheckSenderCode(activity, errors);
					CheckRecipientCode(activity, errors);
					CheckSenderCodeType(activity, errors);
					CheckRecipientCodeType(activity, errors);
				}

				return errors;
			}

			private static void CheckNewMessage(UpdateEdiMessageWithSenderAndRecipientActivity activity, ValidationErrorCollection errors)
			{
				if (activity.GetBinding(NewMessageProperty) == null)
				{
					var propertyName = activity.GetMemberName(x => x.NewMessage);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}
			}

			private static void CheckGatewayName(UpdateEdiMessageWithSenderAndRecipientActivity activity, ValidationErrorCollection errors)
			{
				if ((String.IsNullOrEmpty(activity.GatewayName)) && (activity.GetBinding(GatewayNameProperty) == null))
				{
					var propertyName = activity.GetMemberName(x => x.GatewayName);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}
			}

			private static void CheckSenderCode(UpdateEdiMessageWithSenderAndRecipientActivity activity, ValidationErrorCollection errors)
			{

				if ((activity.SenderCode == null) && (activity.GetBinding(SenderCodeProperty) == null))
				{
					var propertyName = activity.GetMemberName(x => x.SenderCode);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}

			}
			private static void CheckRecipientCode(UpdateEdiMessageWithSenderAndRecipientActivity activity, ValidationErrorCollection errors)
			{

				if ((activity.RecipientCode == null) && (activity.GetBinding(RecipientCodeProperty) == null))
				{
					var propertyName = activity.GetMemberName(x => x.RecipientCode);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}

			}

			private static void CheckSenderCodeType(UpdateEdiMessageWithSenderAndRecipientActivity activity, ValidationErrorCollection errors)
			{

				if ((activity.SenderCodeType == CodeType.NotSet) && (activity.GetBinding(SenderCodeTypeProperty) == null))
				{
					var propertyName = activity.GetMemberName(x => x.SenderCodeType);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}

			}

			private static void CheckRecipientCodeType(UpdateEdiMessageWithSenderAndRecipientActivity activity, ValidationErrorCollection errors)
			{

				if ((activity.RecipientCodeType == CodeType.NotSet) && (activity.GetBinding(RecipientCodeTypeProperty)  == null))
				{
					var propertyName = activity.GetMemberName(x => x.RecipientCodeType);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}

			}
		}

		#region Designer Generated Code - Do Not Modify

		[DebuggerNonUserCode]
		[GeneratedCode("", "")]
		private void InitializeComponent()
		{
			Name = "UpdateEdiMessageWithSenderAndRecipientActivity";
		}

		#endregion
	}
}

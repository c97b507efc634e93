namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
   using System;
   using System.Workflow.ComponentModel;
   using System.Workflow.ComponentModel.Compiler;
   using System.Workflow.ComponentModel.Serialization;
   using System.Workflow.ComponentModel.Design;
   using System.Workflow.Runtime;
   using System.Workflow.Activities;
   using System.Workflow.Activities.Rules;
   using CYRETIX.Common;
   using CYRETIX.Sequoia.Common.Resources;
   using CYRETIX.Sequoia.EdiMessages;
   using CYRETIX.Sequoia.EdiMessages.CodeLookup;
   using CYRETIX.Sequoia.BusinessObjectModel;

   [ActivityValidator(typeof(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.PopulateEdiMessageSpecifyingSenderAndRecipientActivityValidator))]
   public class PopulateEdiMessageSpecifyingSenderAndRecipientActivity : SequenceActivity
   {
      private PopulateMessageFromBusinessObjectSummaryActivity PopulateEdiMessage;
      private UpdateEdiMessageWithSenderAndRecipientActivity UpdateEdiMessageWithSenderAndRecipient;

      public static readonly DependencyProperty NewMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageSpecifyingSenderAndRecipientActivity>(activity => activity.NewMessage), typeof(IEdiMessage), typeof(PopulateEdiMessageSpecifyingSenderAndRecipientActivity));
      public static readonly DependencyProperty MessageInformationSourceProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageSpecifyingSenderAndRecipientActivity>(x => x.MessageInformationSource), typeof(BusinessObjectSummary), typeof(PopulateEdiMessageSpecifyingSenderAndRecipientActivity));
      public static readonly DependencyProperty SenderCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageSpecifyingSenderAndRecipientActivity>(x => x.SenderCode), typeof(string), typeof(PopulateEdiMessageSpecifyingSenderAndRecipientActivity));
      public static readonly DependencyProperty RecipientCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageSpecifyingSenderAndRecipientActivity>(x => x.RecipientCode), typeof(string), typeof(PopulateEdiMessageSpecifyingSenderAndRecipientActivity));
      public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageSpecifyingSenderAndRecipientActivity>(x => x.GatewayName), typeof(string), typeof(PopulateEdiMessageSpecifyingSenderAndRecipientActivity));
      public static readonly DependencyProperty SenderCodeTypeProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageSpecifyingSenderAndRecipientActivity>(x => x.SenderCodeType), typeof(CodeType), typeof(PopulateEdiMessageSpecifyingSenderAndRecipientActivity));
      public static readonly DependencyProperty RecipientCodeTypeProperty = DependencyProperty.Register(Utilities.GetMemberName<PopulateEdiMessageSpecifyingSenderAndRecipientActivity>(activity => activity.RecipientCodeType), typeof(CodeType), typeof(PopulateEdiMessageSpecifyingSenderAndRecipientActivity));

      public IEdiMessage NewMessage
      {
         get { return (IEdiMessage)GetValue(NewMessageProperty); }
         set { SetValue(NewMessageProperty, value); }
      }
      public BusinessObjectSummary MessageInformationSource
      {
         get { return (BusinessObjectSummary)GetValue(MessageInformationSourceProperty); }
         set { SetValue(MessageInformationSourceProperty, value); }
      }
      public string SenderCode
      {
         get { return (string)GetValue(SenderCodeProperty); }
         set { SetValue(SenderCodeProperty, value); }
      }
      public string RecipientCode
      {
         get { return (string)GetValue(RecipientCodeProperty); }
         set { SetValue(RecipientCodeProperty, value); }
      }
      public string GatewayName
      {
         get { return (string)GetValue(GatewayNameProperty); }
         set { SetValue(GatewayNameProperty, value); }
      }
      public CodeType SenderCodeType
      {
         get { return (CodeType)GetValue(SenderCodeTypeProperty); }
         set { SetValue(SenderCodeTypeProperty, value); }
      }
      public CodeType RecipientCodeType
      {
         get { return (CodeType)GetValue(RecipientCodeTypeProperty); }
         set { SetValue(RecipientCodeTypeProperty, value); }
      }

      public PopulateEdiMessageSpecifyingSenderAndRecipientActivity()
      {
         InitializeComponent();
      }

      [System.Diagnostics.DebuggerNonUserCode]
      [System.CodeDom.Compiler.GeneratedCode("", "")]
      private void InitializeComponent()
      {
         this.CanModifyActivities = true;
         System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
         System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
         System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
         System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
         System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
         System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
         System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
         System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
         this.UpdateEdiMessageWithSenderAndRecipient = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateEdiMessageWithSenderAndRecipientActivity();
         this.PopulateEdiMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateMessageFromBusinessObjectSummaryActivity();
         activitybind4.Name = "PopulateEdiMessageSpecifyingSenderAndRecipientActivity";
         activitybind4.Path = "GatewayName";
         this.UpdateEdiMessageWithSenderAndRecipient.Name = "UpdateEdiMessageWithSenderAndRecipient";
         activitybind5.Name = "PopulateEdiMessageSpecifyingSenderAndRecipientActivity";
         activitybind5.Path = "NewMessage";
         activitybind6.Name = "PopulateEdiMessageSpecifyingSenderAndRecipientActivity";
         activitybind6.Path = "RecipientCode";
         activitybind7.Name = "PopulateEdiMessageSpecifyingSenderAndRecipientActivity";
         activitybind7.Path = "RecipientCodeType";
         activitybind8.Name = "PopulateEdiMessageSpecifyingSenderAndRecipientActivity";
         activitybind8.Path = "SenderCode";
         activitybind9.Name = "PopulateEdiMessageSpecifyingSenderAndRecipientActivity";
         activitybind9.Path = "SenderCodeType";
         this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateEdiMessageWithSenderAndRecipientActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
         this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateEdiMessageWithSenderAndRecipientActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
         this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateEdiMessageWithSenderAndRecipientActivity.RecipientCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
         this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateEdiMessageWithSenderAndRecipientActivity.RecipientCodeTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
         this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateEdiMessageWithSenderAndRecipientActivity.SenderCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
         this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateEdiMessageWithSenderAndRecipientActivity.SenderCodeTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
         activitybind10.Name = "PopulateEdiMessageSpecifyingSenderAndRecipientActivity";
         activitybind10.Path = "MessageInformationSource";
         this.PopulateEdiMessage.Name = "PopulateEdiMessage";
         activitybind11.Name = "PopulateEdiMessageSpecifyingSenderAndRecipientActivity";
         activitybind11.Path = "NewMessage";
         this.PopulateEdiMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
         this.PopulateEdiMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateMessageFromBusinessObjectSummaryActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
         this.Activities.Add(this.PopulateEdiMessage);
         this.Activities.Add(this.UpdateEdiMessageWithSenderAndRecipient);
         this.Name = "PopulateEdiMessageSpecifyingSenderAndRecipientActivity";
         this.CanModifyActivities = false;

      }

      private class PopulateEdiMessageSpecifyingSenderAndRecipientActivityValidator : ActivityValidator
      {
         public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
         {
            PopulateEdiMessageSpecifyingSenderAndRecipientActivity activity = obj as PopulateEdiMessageSpecifyingSenderAndRecipientActivity;
            if (activity == null)
               throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PopulateEdiMessageSpecifyingSenderAndRecipientActivity)));

            ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
            if (activity.Parent != null)
            {
               CheckNewMessage(activity, errors);
               CheckMessageInformationSource(activity, errors);
               CheckGatewayName(activity, errors);
               CheckSenderCode(activity, errors);
               CheckRecipientCode(activity, errors);
               CheckSenderCodeType(activity, errors);
               CheckRecipientCodeType(activity, errors);
            }
            return errors;
         }
         private static void CheckNewMessage(PopulateEdiMessageSpecifyingSenderAndRecipientActivity activity, ValidationErrorCollection errors)
         {
            if (activity.GetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty) == null)
            {
               string propertyName = activity.GetMemberName(x => x.NewMessage);
               ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001);
               error.PropertyName = propertyName;
               errors.Add(error);
            }
         }
         private static void CheckMessageInformationSource(PopulateEdiMessageSpecifyingSenderAndRecipientActivity activity, ValidationErrorCollection errors)
         {
            if (activity.GetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty) == null)
            {
               string propertyName = activity.GetMemberName(x => x.MessageInformationSource);
               ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001);
               error.PropertyName = propertyName;
               errors.Add(error);
            }
         }
         private static void CheckGatewayName(PopulateEdiMessageSpecifyingSenderAndRecipientActivity activity, ValidationErrorCollection errors)
         {
            if (string.IsNullOrEmpty(activity.GatewayName) && activity.GetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.GatewayNameProperty) == null)
            {
               string propertyName = activity.GetMemberName(x => x.GatewayName);
               ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName), 5001);
               error.PropertyName = propertyName;
               errors.Add(error);
            }
         }
         private static void CheckSenderCode(PopulateEdiMessageSpecifyingSenderAndRecipientActivity activity, ValidationErrorCollection errors)
         {
            if (activity.SenderCode == null && activity.GetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty) == null)
            {
               string propertyName = activity.GetMemberName(x => x.SenderCode);
               ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001);
               error.PropertyName = propertyName;
               errors.Add(error);
            }
         }
         private static void CheckRecipientCode(PopulateEdiMessageSpecifyingSenderAndRecipientActivity activity, ValidationErrorCollection errors)
         {
            if (activity.RecipientCode == null && activity.GetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.RecipientCodeProperty) == null)
            {
               string propertyName = activity.GetMemberName(x => x.RecipientCode);
               ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001);
               error.PropertyName = propertyName;
               errors.Add(error);
            }
         }
         private static void CheckSenderCodeType(PopulateEdiMessageSpecifyingSenderAndRecipientActivity activity, ValidationErrorCollection errors)
         {
            if (activity.SenderCodeType == CodeType.None && activity.GetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeTypeProperty) == null)
            {
               string propertyName = activity.GetMemberName(x => x.SenderCodeType);
               ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, propertyName), 5001);
               error.PropertyName = propertyName;
               errors.Add(error);
            }
         }

         private static void CheckRecipientCodeType(PopulateEdiMessageSpecifyingSenderAndRecipientActivity activity, ValidationErrorCollection errors)
         {
            if (activity.RecipientCodeType == CodeType.None && activity.GetBinding(PopulateEdiMessageSpecifyingSenderAndRecipientActivity.RecipientCodeTypeProperty) == null)
            {
               string propertyName = activity.GetMemberName(x => x.RecipientCodeType);
               ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, propertyName), 5001);
               error.PropertyName = propertyName;
               errors.Add(error);
            }
         }
      }

   }
}

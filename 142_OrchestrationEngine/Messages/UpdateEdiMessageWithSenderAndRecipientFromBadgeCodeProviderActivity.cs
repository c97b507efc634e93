using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
  [ActivityValidator(typeof (UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivityValidator))]
  public class UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity : Activity
  {
    public static readonly DependencyProperty NewMessageProperty = DependencyProperty.Register(Utilities.GetMemberName((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, object>>) (activity => (object) activity.NewMessage)), typeof (IEdiMessage), typeof (UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity));
    public static readonly DependencyProperty MessageInformationSourceProperty = DependencyProperty.Register(Utilities.GetMemberName((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, object>>) (activity => (object) activity.MessageInformationSource)), typeof (BusinessObjectSummary), typeof (UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity));
    public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, object>>) (activity => (object) activity.GatewayName)), typeof (string), typeof (UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity));
    public static readonly DependencyProperty SenderCodeTypeProperty = DependencyProperty.Register(Utilities.GetMemberName((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, object>>) (activity => (object) activity.SenderCodeType)), typeof (CodeType), typeof (UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity));
    public static readonly DependencyProperty RecipientCodeTypeProperty = DependencyProperty.Register(Utilities.GetMemberName((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, object>>) (activity => (object) activity.RecipientCodeType)), typeof (CodeType), typeof (UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity));

    [ValidationOption(ValidationOption.Required)]
    public virtual IEdiMessage NewMessage
    {
      get
      {
        return (IEdiMessage) this.GetValue(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.NewMessageProperty);
      }
      set
      {
        this.SetValue(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.NewMessageProperty, (object) value);
      }
    }

    [ValidationOption(ValidationOption.Required)]
    public virtual BusinessObjectSummary MessageInformationSource
    {
      get
      {
        return (BusinessObjectSummary) this.GetValue(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.MessageInformationSourceProperty);
      }
      set
      {
        this.SetValue(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.MessageInformationSourceProperty, (object) value);
      }
    }

    [ValidationOption(ValidationOption.Required)]
    public string GatewayName
    {
      get
      {
        return (string) this.GetValue(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.GatewayNameProperty);
      }
      set
      {
        this.SetValue(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.GatewayNameProperty, (object) value);
      }
    }

    [ValidationOption(ValidationOption.Required)]
    public CodeType SenderCodeType
    {
      get
      {
        return (CodeType) this.GetValue(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.SenderCodeTypeProperty);
      }
      set
      {
        this.SetValue(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.SenderCodeTypeProperty, (object) value);
      }
    }

    [ValidationOption(ValidationOption.Required)]
    public CodeType RecipientCodeType
    {
      get
      {
        return (CodeType) this.GetValue(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.RecipientCodeTypeProperty);
      }
      set
      {
        this.SetValue(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.RecipientCodeTypeProperty, (object) value);
      }
    }

    public UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity()
    {
      this.InitializeComponent();
    }

    protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
    {
      Check.PropertyNotNull((object) this.MessageInformationSource, this.GetMemberName<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, BusinessObjectSummary>((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, BusinessObjectSummary>>) (x => x.MessageInformationSource)));
      Check.PropertyNotNull((object) this.NewMessage, this.GetMemberName<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, IEdiMessage>((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, IEdiMessage>>) (x => x.NewMessage)));
      Check.PropertyNotNullString(this.GatewayName, this.GetMemberName<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, string>((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, string>>) (x => x.GatewayName)));
      PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
      IBadgeCodeProvider badgeCodeProvider = this.MessageInformationSource.GetBusinessObject(persistenceManager) as IBadgeCodeProvider;
      if (badgeCodeProvider != null)
        this.GetSenderAndRecipientFromBusinessObject(executionContext, badgeCodeProvider);
      else
        throw new InvalidOperationException("Business object does not implement IBadgeCodeProvider");
      return ActivityExecutionStatus.Closed;
    }

    private void GetSenderAndRecipientFromBusinessObject(ActivityExecutionContext executionContext, IBadgeCodeProvider badgeSource)
    {
      this.NewMessage.RecipientAddress = this.LookupAddress(executionContext, badgeSource.RecipientBadgeCode, this.RecipientCodeType);
      if (this.GatewayName.Equals("EMAIL", StringComparison.InvariantCultureIgnoreCase))
      {
        string address = this.LookupAddress(executionContext, badgeSource.SenderBadgeCode, this.SenderCodeType);
        if (string.IsNullOrEmpty(address))
          throw new InvalidOperationException(string.Format("No Address was found for this code: {0}", (object) badgeSource.SenderBadgeCode));
        string[] strArray = address.Split('|');
        if (strArray.Length != 2)
          throw new InvalidOperationException("Unable to determine role and location");
        this.NewMessage.EdcsRole = strArray[0];
        this.NewMessage.EdcsLocation = strArray[1];
        this.NewMessage.SenderAddress = address;
      }
      else
        this.NewMessage.SenderAddress = this.LookupAddress(executionContext, badgeSource.SenderBadgeCode, this.SenderCodeType);
    }

    private string LookupAddress(ActivityExecutionContext executionContext, string badgeCode, CodeType codeType)
    {
      ICodeLookupService service = executionContext.GetService<ICodeLookupService>();
      string address = service.LookupPima(this.GatewayName, badgeCode, codeType, this.NewMessage.MessageType);
      return address;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("", "")]
    private void InitializeComponent()
    {
      this.Name = "UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity";
    }

    private class UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivityValidator : ActivityValidator
    {
      public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
      {
        UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity item = obj as UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity;
        if (item == null)
          throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, new object[2]
          {
            (object) obj.GetType(),
            (object) typeof (UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity)
          }));
        ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
        if (item.Parent != null)
        {
          UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity activity = item;
          ValidationErrorCollection errors1 = errors;
          UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivityValidator.CheckNewMessage(activity, errors1);
          UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivityValidator.CheckMessageInformationSource(activity, errors1);
          UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivityValidator.CheckGatewayName(activity, errors1);
          UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivityValidator.CheckSenderCodeType(activity, errors1);
          UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivityValidator.CheckRecipientCodeType(activity, errors1);
        }
        return errors;
      }

      private static void CheckNewMessage(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity activity, ValidationErrorCollection errors)
      {
        if (activity.GetBinding(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.NewMessageProperty) != null)
          return;
        string memberName = activity.GetMemberName<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, IEdiMessage>((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, IEdiMessage>>) (x => x.NewMessage));
        ValidationError validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, (object) memberName), 5001, false, memberName);
        errors.Add(validationError);
      }

      private static void CheckMessageInformationSource(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity activity, ValidationErrorCollection errors)
      {
        if (activity.GetBinding(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.MessageInformationSourceProperty) != null)
          return;
        string memberName = activity.GetMemberName<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, BusinessObjectSummary>((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, BusinessObjectSummary>>) (x => x.MessageInformationSource));
        ValidationError validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, (object) memberName), 5001, false, memberName);
        errors.Add(validationError);
      }

      private static void CheckGatewayName(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity activity, ValidationErrorCollection errors)
      {
        if (!string.IsNullOrEmpty(activity.GatewayName) || activity.GetBinding(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.GatewayNameProperty) != null)
          return;
        string memberName = activity.GetMemberName<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, string>((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, string>>) (x => x.GatewayName));
        ValidationError validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, (object) memberName), 5001, false, memberName);
        errors.Add(validationError);
      }

      private static void CheckSenderCodeType(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity activity, ValidationErrorCollection errors)
      {
        if (activity.SenderCodeType != CodeType.None || activity.GetBinding(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.SenderCodeTypeProperty) != null)
          return;
        string memberName = activity.GetMemberName<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, CodeType>((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, CodeType>>) (x => x.SenderCodeType));
        ValidationError validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, (object) memberName), 5001, false, memberName);
        errors.Add(validationError);
      }

      private static void CheckRecipientCodeType(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity activity, ValidationErrorCollection errors)
      {
        if (activity.RecipientCodeType != CodeType.None || activity.GetBinding(UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity.RecipientCodeTypeProperty) != null)
          return;
        string memberName = activity.GetMemberName<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, CodeType>((Expression<Func<UpdateEdiMessageWithSenderAndRecipientFromBadgeCodeProviderActivity, CodeType>>) (x => x.RecipientCodeType));
        ValidationError validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, (object) memberName), 5001, false, memberName);
        errors.Add(validationError);
      }
    }
  }
}

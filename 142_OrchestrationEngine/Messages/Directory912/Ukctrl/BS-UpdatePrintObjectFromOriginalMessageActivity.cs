using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Xml.Linq;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl {
  [ActivityValidator(typeof(UpdatePrintObjectFromOriginalMessageActivityValidator))]
  public class UpdatePrintObjectFromOriginalMessageActivity : Activity {
    [field: NonSerialized]
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
      MethodBase.GetCurrentMethod().DeclaringType);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private object updatedPrintObject;

    public static readonly DependencyProperty PrintObjectProperty = DependencyProperty.Register(
      Utilities.GetMemberName<UpdatePrintObjectFromOriginalMessageActivity>(
        x => x.PrintObject),
      typeof(object),
      typeof(UpdatePrintObjectFromOriginalMessageActivity));

    public object PrintObject {
      get { return GetValue(PrintObjectProperty); }
      set { SetValue(PrintObjectProperty, value); }
    }

    public static readonly DependencyProperty OriginalOutboundMessageProperty = DependencyProperty.Register(
      Utilities.GetMemberName<UpdatePrintObjectFromOriginalMessageActivity>(
        x => x.OriginalOutboundMessage),
      typeof(IEdiMessage),
      typeof(UpdatePrintObjectFromOriginalMessageActivity));

    public IEdiMessage OriginalOutboundMessage {
      get { return (IEdiMessage)GetValue(OriginalOutboundMessageProperty); }
      set { SetValue(OriginalOutboundMessageProperty, value); }
    }

    public static readonly DependencyProperty GatewayProperty = DependencyProperty.Register(
      Utilities.GetMemberName<UpdatePrintObjectFromOriginalMessageActivity>(x => x.Gateway),
      typeof(string),
      typeof(UpdatePrintObjectFromOriginalMessageActivity));

    /// <summary>
    ///   Gateway
    /// </summary>
    public string Gateway {
      get { return (string)GetValue(GatewayProperty); }
      set { SetValue(GatewayProperty, value); }
    }

    public static readonly DependencyProperty OriginalSenderCodeTypeProperty = DependencyProperty.Register(
      Utilities.GetMemberName<UpdatePrintObjectFromOriginalMessageActivity>(activity => activity.OriginalSenderCodeType),
      typeof(CodeType),
      typeof(UpdatePrintObjectFromOriginalMessageActivity));

    public CodeType OriginalSenderCodeType {
      get { return (CodeType)GetValue(OriginalSenderCodeTypeProperty); }
      set { SetValue(OriginalSenderCodeTypeProperty, value); }
    }

    public object UpdatedPrintObject {
      get { return this.updatedPrintObject; }
      private set { this.updatedPrintObject = value; }
    }

    public UpdatePrintObjectFromOriginalMessageActivity() {
      InitializeComponent();
    }

    protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
      Check.PropertyNotNull(PrintObject, this.GetMemberName(x => x.PrintObject));
      Check.PropertyNotNull(OriginalOutboundMessage, this.GetMemberName(x => x.OriginalOutboundMessage));
      Check.PropertyNotNullString(Gateway, this.GetMemberName(x => x.Gateway));
      XDocument printContent;
      if (PrintObject is string) {
        printContent = XDocument.Parse((string)PrintObject);
      } else {
        printContent = PrintObject as XDocument;
      }

      if (printContent == null) {
        UpdatedPrintObject = PrintObject;
        return ActivityExecutionStatus.Closed;
      }

      XElement reportTypeElement = printContent.Descendants("reportType").Select(element => element).FirstOrDefault();
      if (reportTypeElement == null) {
        Logger.Debug("reportType element missing from XDocument.");
        UpdatedPrintObject = PrintObject;
        return ActivityExecutionStatus.Closed;
      } 
      
      PopulateRecipient(reportTypeElement, executionContext);
      PopulateFromOriginalMessage(reportTypeElement);
      UpdatedPrintObject = printContent.ToString();
      return ActivityExecutionStatus.Closed;
    }

    private void PopulateRecipient(XElement headerElement, ActivityExecutionContext executionContext) {
      var xAttributeToPopulate = GetAttributeToPopulate(headerElement, "recipientCode", "value");
      var codeLookupService = executionContext.GetService<ICodeLookupService>();
      var recipientCode = codeLookupService.LookupBadgeCode(Gateway, OriginalOutboundMessage.SenderAddress, OriginalSenderCodeType, OriginalOutboundMessage.MessageType);
      xAttributeToPopulate.Value = recipientCode;
    }

    private void PopulateFromOriginalMessage(XElement headerElement) {
      if(!(this.OriginalOutboundMessage is IUkctrlReferencesMessage)) {
        return;
      }

      if(!string.IsNullOrEmpty(((IUkctrlReferencesMessage)OriginalOutboundMessage).DeclarationUcr)) {
        SetAttributeValue(headerElement, "declarationUcr", "value", ((IUkctrlReferencesMessage)OriginalOutboundMessage).DeclarationUcr);
      }

      if (!string.IsNullOrEmpty(((IUkctrlReferencesMessage)OriginalOutboundMessage).DeclarationUcrPartNumber)) {
        SetAttributeValue(headerElement, "declarationUcrPartNumber", "value", ((IUkctrlReferencesMessage)OriginalOutboundMessage).DeclarationUcrPartNumber);
      }

      SetAttributeValue(headerElement, "originalMessageType", "value", OriginalOutboundMessage.MessageType);
    }

    private static void SetAttributeValue(XElement parentElement, string elementName, string attributeName, string valueToSet)
    {
      var xAttributeToPopulate = GetAttributeToPopulate(parentElement, elementName, attributeName);
      xAttributeToPopulate.Value = valueToSet;
    }

    private static XAttribute GetAttributeToPopulate(XElement headerElement, string parentElementName, string attributeName)
    {
      XElement containerElement = headerElement.Descendants(parentElementName).Select(element => element).FirstOrDefault();
      if(containerElement == null) {
        var xAttribute = new XAttribute(attributeName, string.Empty);
        var fieldElement = new XElement(parentElementName, xAttribute);
        headerElement.Add(fieldElement);

        return xAttribute;
      }

      XAttribute attribute = containerElement.Attributes(attributeName).Select(attr => attr).FirstOrDefault();
      if (attribute == null)
      {
        var xAttribute = new XAttribute(attributeName, string.Empty);
        containerElement.Add(xAttribute);

        return xAttribute;
      }

      return attribute;
    }

    [GeneratedCode("", "")]
    [DebuggerNonUserCode]
    private void InitializeComponent() {
      Name = "UpdatePrintObjectFromOriginalMessageActivity";
    }

    private class UpdatePrintObjectFromOriginalMessageActivityValidator : ActivityValidator {
      public override ValidationErrorCollection ValidateProperties(
        ValidationManager manager, object obj) {
        var activity = obj as UpdatePrintObjectFromOriginalMessageActivity;
        if (activity == null) {
          throw new InvalidOperationException(
            string.Format(
              WorkflowStringResources.InvalidActivityType,
              obj.GetType(),
              typeof(UpdatePrintObjectFromOriginalMessageActivity)));
        }
        ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
        if (activity.Parent != null) {
          CheckPrintObject(activity, errors);
          CheckOriginalOutboundMessage(activity, errors);
          CheckGateway(activity, errors);
          CheckOriginalSenderCodeType(activity, errors);
        }

        return errors;
      }

      private static void CheckPrintObject(
        UpdatePrintObjectFromOriginalMessageActivity activity,
        ValidationErrorCollection errors) {
        if (activity.PrintObject == null &&
            activity.GetBinding(PrintObjectProperty) == null) {
          string propertyName = activity.GetMemberName(x => x.PrintObject);
          var validationError =
            new ValidationError(
              string.Format(
                WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                propertyName),
              5001,
              false,
              propertyName);
          errors.Add(validationError);
        }
      }

      private static void CheckOriginalOutboundMessage(
        UpdatePrintObjectFromOriginalMessageActivity activity,
        ValidationErrorCollection errors) {
        if (activity.OriginalOutboundMessage == null &&
            activity.GetBinding(OriginalOutboundMessageProperty) == null) {
          string propertyName = activity.GetMemberName(x => x.OriginalOutboundMessage);
          var validationError =
            new ValidationError(
              string.Format(
                WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                propertyName),
              5001,
              false,
              propertyName);
          errors.Add(validationError);
        }
      }

      private static void CheckGateway(
        UpdatePrintObjectFromOriginalMessageActivity activity,
        ValidationErrorCollection errors) {
        if (activity.Gateway == null &&
            activity.GetBinding(GatewayProperty) == null) {
          string propertyName = activity.GetMemberName(x => x.Gateway);
          var validationError =
            new ValidationError(
              string.Format(
                WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                propertyName),
              5001,
              false,
              propertyName);
          errors.Add(validationError);
        }
      }

      private static void CheckOriginalSenderCodeType(
        UpdatePrintObjectFromOriginalMessageActivity activity,
        ValidationErrorCollection errors) {
        if (activity.OriginalSenderCodeType == CodeType.Unknown &&
            activity.GetBinding(OriginalSenderCodeTypeProperty) == null) {
          string propertyName = activity.GetMemberName(x => x.OriginalSenderCodeType);
          var validationError =
            new ValidationError(
              string.Format(
                WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                propertyName),
              5001,
              false,
              propertyName);
          errors.Add(validationError);
        }
      }
    }
  }
}

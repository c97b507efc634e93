#region

using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Domain;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsr;
using PostSharp.Aspects;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
  //******************************************************************************
  //** Classes
  //******************************************************************************
  /// <summary>
  ///   Provides a way to populate FsaMessage with a consignment when too many
  ///   ERTs INVENTORIES match one FSR's House AWB.
  /// </summary>
  [ActivityValidator(typeof (PopulateTooManyErtsInventoriesFoundValidator))]
  public class PopulateTooManyErtsInventoriesFoundActivity : Activity
  {
    /// <summary>
    ///   FsaMessage to populate.
    /// </summary>
    public static readonly DependencyProperty FsaMessageToPopulateProperty =
      DependencyProperty.Register(
        Utilities.GetMemberName<PopulateTooManyErtsInventoriesFoundActivity>(
          thisActivity => thisActivity.FsaMessageToPopulate),
        typeof (FsaMessage), typeof (PopulateTooManyErtsInventoriesFoundActivity));

    /// <summary>
    ///   Source FSR Message.
    /// </summary>
    public static readonly DependencyProperty SourceFsrMessageProperty =
      DependencyProperty.Register(
        Utilities.GetMemberName<PopulateTooManyErtsInventoriesFoundActivity>(
          thisActivity => thisActivity.SourceFsrMessage),
        typeof (FsrMessage), typeof (PopulateTooManyErtsInventoriesFoundActivity));

    public PopulateTooManyErtsInventoriesFoundActivity()
    {
      InitializeComponent();
    }

    /// <summary>
    ///   FsaMessage to populate.
    /// </summary>
    [ValidationOption(ValidationOption.Required)]
    public FsaMessage FsaMessageToPopulate
    {
      get { return ((FsaMessage) (GetValue(FsaMessageToPopulateProperty))); }
      set { SetValue(FsaMessageToPopulateProperty, value); }
    }

    /// <summary>
    ///   Source FSR message.
    /// </summary>
    [ValidationOption(ValidationOption.Required)]
    public FsrMessage SourceFsrMessage
    {
      get { return ((FsrMessage) (GetValue(SourceFsrMessageProperty))); }
      set { SetValue(SourceFsrMessageProperty, value); }
    }


    /// <summary>
    ///   Overrides execute method.
    /// </summary>
    /// <param name="executionContext">
    ///   The current execution context for this
    ///   workflow.
    /// </param>
    /// <returns>Always System.Workflow.ComponentModel.ActivityExecutionStatus.Closed.</returns>
    protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
    {
      // Check and prepare
      Check.PropertyNotNull(SourceFsrMessage, this.GetMemberName(x => x.SourceFsrMessage));
      Check.PropertyNotNull(FsaMessageToPopulate, this.GetMemberName(x => x.FsaMessageToPopulate));

      // Set general message properties
      FsaMessageToPopulate.Unb.ReverseRoutingAddress = SourceFsrMessage.MessageId;
      FsaMessageToPopulate.SenderAddress = SourceFsrMessage.RecipientAddress;
      FsaMessageToPopulate.RecipientAddress = SourceFsrMessage.SenderAddress;

      // Add consignment
      FsaConsignment consignment = FsaMessageToPopulate.AddConsignment();
      consignment.AirlinePrefix = SourceFsrMessage.AirWaybillNumber.Substring(0, 3);
      consignment.AirWaybillNumber = SourceFsrMessage.AirWaybillNumber.Substring(4, 8);

      // Add other service info stating that the consignment could not be matched
      CargoImpFreeTextSegment freeTextSegment = consignment.AddOtherServiceInfo();
      freeTextSegment.FreeTextLine1 = "INSUFFICIENT INFO TO MATCH CONSIGNMENT";

      return ActivityExecutionStatus.Closed;
    }

    /// <summary>
    ///   Initializes the activity's components.
    /// </summary>
    [DebuggerNonUserCode]
    private void InitializeComponent()
    {
      Name = "PopulateTooManyErtsInventoriesFoundActivity";
    }

    //******************************************************************************
    //** PopulateTooManyErtsInventoriesFoundValidator Class
    //******************************************************************************
    private class PopulateTooManyErtsInventoriesFoundValidator : ActivityValidator
    {
      /// <summary>
      ///   Ensures that all required properties have been filled in.
      /// </summary>
      public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
      {
        PopulateTooManyErtsInventoriesFoundActivity activity = obj as PopulateTooManyErtsInventoriesFoundActivity;

        // ReSharper disable PossibleNullReferenceException
        if (activity == null)
          throw new InvalidOperationException(
            String.Format(WorkflowStringResources.InvalidActivityType, obj.
              GetType(), typeof (PopulateTooManyErtsInventoriesFoundActivity)));
        // ReSharper restore PossibleNullReferenceException

        // Perform the default action of the base activity validator...
        ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

        // If this activity is going to execute, check it.
        if (activity.Parent != null)
        {
          CheckFsaMessageToPopulate(activity, errors);
          CheckSourceFsrMessage(activity, errors);
        }

        return errors;
      }

      /// <summary>
      ///   Checks each property for Nulls.
      /// </summary>
      private static void CheckFsaMessageToPopulate(PopulateTooManyErtsInventoriesFoundActivity activity,
        ValidationErrorCollection errors)
      {
        if (
          (activity.FsaMessageToPopulate == null) &&
          (activity.GetBinding(PopulateTooManyErtsInventoriesFoundActivity.FsaMessageToPopulateProperty) == null))
        {
          String propertyName = activity.
            GetMemberName(x => x.FsaMessageToPopulate);
          var error = new ValidationError(
            String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
          errors.Add(error);
        }
      }

      /// <summary>
      ///   Checks each property for Nulls.
      /// </summary>
      private static void CheckSourceFsrMessage(PopulateTooManyErtsInventoriesFoundActivity activity,
        ValidationErrorCollection errors)
      {
        if (
          (activity.SourceFsrMessage == null) &&
          (activity.GetBinding(PopulateTooManyErtsInventoriesFoundActivity.SourceFsrMessageProperty) == null))
        {
          String propertyName = activity.
            GetMemberName(x => x.SourceFsrMessage);
          var error = new ValidationError(
            String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
          errors.Add(error);
        }
      }
    }
  }
}

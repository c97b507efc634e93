/*
 * A Windows Workflow activity that reads the status-of-entry code from a Ukcinv EMR message, maps
 * it to a DepStateEnum value and writes that state, with a modification time, to the dep header
 * record identified by the bound summary's Id. Which mapping table applies depends on the
 * message's goods-arrived date-and-time field. A nested validator makes both input properties
 * bindings whenever the activity sits inside a parent.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
   /// <summary>
   /// Links design-time validation to the nested validator, which reports an unbound
   /// DepHeaderBusinessObjectSummary or Message.
   /// </summary>
   [ActivityValidator(typeof (UpdateDepStatusFromEmrMessageActivityValidator))]
   public class UpdateDepStatusFromEmrMessageActivity : Activity
   {
      /// <summary>
      /// Shared by every instance of the activity. It traces the database update and logs failures
      /// there.
      /// </summary>
      [NonSerialized] private static readonly ILoggingService Logger =
         new LoggingService(typeof (UpdateDepStatusFromEmrMessageActivity));

      /// <summary>
      /// Only the summary's Id is read, to find the dep header row that gets updated.
      /// </summary>
      public static readonly DependencyProperty DepHeaderBusinessObjectSummaryProperty =
         DependencyProperty.Register(Utilities.GetMemberName<UpdateDepStatusFromEmrMessageActivity>(x => x.DepHeaderBusinessObjectSummary),
                                     typeof (BusinessObjectSummary), typeof (UpdateDepStatusFromEmrMessageActivity));

      public static readonly DependencyProperty MessageProperty =
         DependencyProperty.Register(Utilities.GetMemberName<UpdateDepStatusFromEmrMessageActivity>(x => x.Message), typeof (UkcinvEmrMessage),
                                     typeof (UpdateDepStatusFromEmrMessageActivity));

      public UpdateDepStatusFromEmrMessageActivity()
      {
         InitializeComponent();
      }

      public BusinessObjectSummary DepHeaderBusinessObjectSummary
      {
         get { return ((BusinessObjectSummary) (GetValue(DepHeaderBusinessObjectSummaryProperty))); }
         set { SetValue(DepHeaderBusinessObjectSummaryProperty, value); }
      }

      public UkcinvEmrMessage Message
      {
         get { return ((UkcinvEmrMessage) (GetValue(MessageProperty))); }
         set { SetValue(MessageProperty, value); }
      }

      /// <summary>
      /// Runs synchronously and returns Closed. Any failure propagates to the workflow runtime as
      /// an exception.
      /// </summary>
      protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
      {
         // caller has to define & provide all these properties
         Check.PropertyNotNull(DepHeaderBusinessObjectSummary, "DepHeaderBusinessObjectSummary");
         Check.PropertyNotNull(Message, "Message");

         // The state is computed before the try block, so an exception thrown while reading the
         // message is not logged by the catch below.
         DepStateEnum depHeaderDepStateEnum = CalculateDepStatusFromMessage();
         try
         {
            Logger.Debug("About to create data context");
            var dataContext = DirectDataAccessFactory.Create();
            Logger.Debug("About to update dep header business object summary");
            // Sets the state and a local-time ModifiedOn on the header with this Id. The change is
            // persisted only by the SaveChanges call that follows.
            dataContext.DepHeader(DepHeaderBusinessObjectSummary.Id)
               .DepStateID(depHeaderDepStateEnum)
               .ModifiedOn(DateTime.Now)
               .Update();
            dataContext.SaveChanges();
         }
         catch (Exception ex)
         {
            Logger.Error("Unexpected error occurred {0}", ex);
            // Rethrows after logging, which keeps the original stack trace and lets the workflow
            // fault instead of closing.
            throw;
         }

         return ActivityExecutionStatus.Closed;
      }

      private DepStateEnum CalculateDepStatusFromMessage()
      {
         // Only a value of exactly 14 characters selects the ILE table. Null, empty or any other
         // length, such as 12 characters, falls back to the legacy codes.
         if (string.IsNullOrEmpty(Message.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime) ||
             Message.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime.Length != 14)
         {
            return GetStatusForLegacyMessageType(Message.GeiMasterSoe.StatusOfEntry);
         }
         return GetStatusForIleMessageType(Message.GeiMasterSoe.StatusOfEntry);
      }

      /// <summary>
      /// "0" and "E" map to an error, "C" to permitted and "3" to queried. Any other code, null
      /// included, maps to AwaitingCustomsStatus.
      /// </summary>
      private DepStateEnum GetStatusForIleMessageType(string statusOfEntry)
      {
         switch (statusOfEntry)
         {
            case "0":
            case "E":
               return DepStateEnum.DeclarationErrorDetectedByAnotherSystem;
            case "C":
               return DepStateEnum.PermittedToProgress;
            case "3":
               return DepStateEnum.Queried;
            default:
               return DepStateEnum.AwaitingCustomsStatus;
         }
      }

      /// <summary>
      /// "0" maps to an error, "1" to permitted and "7" to queried. Codes such as "C" or "3", which
      /// mean something in the ILE table, fall to AwaitingCustomsStatus here.
      /// </summary>
      private DepStateEnum GetStatusForLegacyMessageType(string statusOfEntry)
      {
         switch (statusOfEntry)
         {
            case "0":
               return DepStateEnum.DeclarationErrorDetectedByAnotherSystem;
            case "1":
               return DepStateEnum.PermittedToProgress;
            case "7":
               return DepStateEnum.Queried;
            default:
               return DepStateEnum.AwaitingCustomsStatus;
         }
      }

      private void InitializeComponent()
      {
         Name = "UpdateDepStatusFromEmrMessageActivity";
      }

      #region Nested class

      private class
         UpdateDepStatusFromEmrMessageActivityValidator : ActivityValidator
      {
         #region Overrides of ActivityValidator

         /// <summary>
         /// Throws if the object is not this activity type. Binding checks run only when the
         /// activity has a parent, so a standalone instance reports just the base errors.
         /// </summary>
         public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
         {
            var activity = obj as UpdateDepStatusFromEmrMessageActivity;
            if (activity == null)
               throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                                                 typeof (UpdateDepStatusFromEmrMessageActivity)));

            ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
            if (activity.Parent != null)
            {
               CheckDepHeaderProperty(activity, errors);
               CheckMessageProperty(activity, errors);
            }

            return errors;
         }

         #endregion

         private static void CheckDepHeaderProperty(UpdateDepStatusFromEmrMessageActivity activity, ValidationErrorCollection errors)
         {
            // Requires a binding, so a value assigned directly, without a binding, still produces
            // this error.
            if (activity.GetBinding(DepHeaderBusinessObjectSummaryProperty) == null)
            {
               string propertyName = activity
                  .GetMemberName(x => x.DepHeaderBusinessObjectSummary);
               var error = new ValidationError(
                  string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
                  5001, false, propertyName);
               errors.Add(error);
            }
         }

         private static void CheckMessageProperty(UpdateDepStatusFromEmrMessageActivity activity, ValidationErrorCollection errors)
         {
            // The message text speaks of a non-default value, but the check, like the one above,
            // only tests for a binding.
            if (activity.GetBinding(MessageProperty) == null)
            {
               var propertyName = activity
                  .GetMemberName(x => x.Message);
               var error = new ValidationError(
                  string.Format(WorkflowStringResources.PropertyMustBeSetToANonDefaultValue, propertyName),
                  5001, false, propertyName);
               errors.Add(error);
            }
         }
      }

      #endregion
   }
}

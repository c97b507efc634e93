namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv
{
   using System;
   using System.CodeDom.Compiler;
   using System.Diagnostics;
   using System.Linq.Expressions;
   using System.Reflection;
   using System.Workflow.ComponentModel;
   using System.Workflow.ComponentModel.Compiler;
   using System.Workflow.ComponentModel.Serialization;

   using CYRETIX.Common;
   using CYRETIX.Common.Extensions;
   using static CYRETIX.Common.Guard;
   using CYRETIX.Common.Logging;
   using CYRETIX.Sequoia.BusinessObjectModel;
   using CYRETIX.Sequoia.BusinessObjectModel.Factory;
   using CYRETIX.Sequoia.Common.Resources;
   using CYRETIX.Sequoia.DirectDataAccess;

/// <summary>
/// Get an ICS code from an offline entry accepance response, sets the IcsCode property with the result
/// </summary>
[ActivityValidator(typeof(GetIcsCodeFromOfflineEntryAcceptanceResponseActivity.GetIcsCodeFromOfflineEntryAcceptanceResponseActivityValidator))] 
  	public class GetIcsCodeFromOfflineEntryAcceptanceResponseActivity : Activity
   {
      [NonSerialized]
      private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

      /// <summary>
      /// A summary of the declaration
      /// </summary>
      public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(
         Utilities.GetMemberName<GetIcsCodeFromOfflineEntryAcceptanceResponseActivity>(x => x.DeclarationSummary),
         typeof(BusinessObjectSummary),
         typeof(GetIcsCodeFromOfflineEntryAcceptanceResponseActivity));

      /// <summary>
      /// A summary of the declaration
      /// </summary>
      public BusinessObjectSummary DeclarationSummary
      {
         get
         {
            return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty);
         }
         set
         {
            SetValue(DeclarationSummaryProperty, value);
         }
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private IcsCodeEnum icsCode;

      /// <summary>
      /// The ICS code
      /// </summary>
      public IcsCodeEnum IcsCode
      {
         get { return icsCode; }
         private set { icsCode = value; }
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="GetIcsCodeFromOfflineEntryAcceptanceResponseActivity"/> class.
      /// </summary>
      public GetIcsCodeFromOfflineEntryAcceptanceResponseActivity()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Executes the specified execution context.
      /// </summary>
      /// <param name="executionContext">The execution context.</param>
      protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
      {
         Check.PropertyNotNull(DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));
         
         Logger.DebugFormat("Activity is: {0}", Name);

         try
         {
            var persistenceManagerFactory = new PersistenceManagerFactory();
            var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();
           
            Logger.DebugFormat("Fetching Declaration object for id: {0}", DeclarationSummary.Id);
            var declaration = DeclarationSummary.GetBusinessObject(persistenceManager) as Declaration;

            Check.ValidBusinessObject(declaration);

            // Skipping the previously validated AcceptanceSummary request and going through the OfflineEntryAcceptanceResponse route to retrieve
            // the ICS code
            if ((!declaration.OfflineEntry.IsBusinessObjectNull())
               && declaration.OfflineEntry.OfflineEntryResponses.Count > 0
               && declaration.OfflineEntry.OfflineEntryResponses[0].OfflineEntryAcceptanceResponses.Count > 0
               && declaration.OfflineEntry.OfflineEntryResponses[0].OfflineEntryAcceptanceResponses[0].IcsCode.IcsCodeID != System.Guid.Empty)
            {
               IcsCode =
                  DirectDataAccessFactory.GetEnum<IcsCodeEnum>(
                     declaration.OfflineEntry.OfflineEntryResponses[0].OfflineEntryAcceptanceResponses[0].IcsCode.IcsCodeID);
            }
            else // No luck with things so far, so we'll just use the value from the AcceptanceSummary
            if ((declaration.SadHeader.AcceptanceSummary.IsBusinessObjectNull() == false)
               && (declaration.SadHeader.AcceptanceSummary.IcsCodeID.HasValue)
               && (declaration.SadHeader.AcceptanceSummary.IcsCodeID.Value != System.Guid.Empty))
            {
               IcsCode =
                  DirectDataAccessFactory.GetEnum<IcsCodeEnum>(
                     declaration.SadHeader.AcceptanceSummary.IcsCodeID.Value);
            }
            else
            {
               // undefined ICS code
               IcsCode = (IcsCodeEnum)0;
            }
         }
         catch (Exception ex)
         {
            Logger.Error("Exception occured while executing activity", ex);
            throw;
         }

         return ActivityExecutionStatus.Closed;
      }

      /// <summary>
      /// Initializes as component. <b>Do not edit this method or place code here as it will likely be overridden in the next build.</b>
      /// </summary>
      [DebuggerNonUserCode]
      [GeneratedCode("", "")]
      private void InitializeComponent()
      {
         Name = "GetIcsCodeFromOfflineEntryAcceptanceResponseActivity";
      }

      private class GetIcsCodeFromOfflineEntryAcceptanceResponseActivityValidator : ActivityValidator
      {
         /// <summary>
         /// Validates the properties.
         /// </summary>
         /// <param name="manager">The manager.</param>
         /// <param name="obj">The object.</param>
         public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
         {
            var activity = obj as GetIcsCodeFromOfflineEntryAcceptanceResponseActivity;

            if (activity == null)
            {
               throw new InvalidOperationException(
                  string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetIcsCodeFromOfflineEntryAcceptanceResponseActivity)));
            }

            ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

            if (activity.Parent != null)
            {
               CheckDeclarationSummary(activity, errors);
            }

            return errors;
         }

         /// <summary>
	        /// Checks the declaration summary.
	        /// </summary>
	        /// <param name="activity">The activity.</param>
	        /// <param name="errors">The errors.</param>
	        private static void CheckDeclarationSummary(GetIcsCodeFromOfflineEntryAcceptanceResponseActivity activity, ValidationErrorCollection errors)
         {
            if ((activity.DeclarationSummary == null)
                 && (activity.GetBinding(DeclarationSummaryProperty) == null))
            {
               string propertyName = activity.GetMemberName(x => x.DeclarationSummary);
               var error = new ValidationError(
                  string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                  5001,
                  false,
                  propertyName);
               errors.Add(error);
            }
         }
      }
   }
}

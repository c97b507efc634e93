using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
   /// <summary>
   /// Serializable DEP properties activity
   /// </summary>
   [ActivityValidator(typeof(SerializableDepPropertiesActivity.SerializableDepPropertiesActivityValidator))]
   public class SerializableDepPropertiesActivity : Activity
   {
      #region Private Fields

      private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

      #endregion Private Fields

      #region Dependency Property

      /// <summary>
      /// Dependency property for DEP summary
      /// </summary>
      [SuppressMessage("Microsoft.Style", "CA1003:UseGenericEventHandlerInstances",
    Justification = "I will not use this pattern")]
      public static readonly DependencyProperty DepSummaryProperty = DependencyProperty.Register(
        Utilities.GetMemberName<SerializableDepPropertiesActivity>(
        x => x.DepSummary), typeof(BusinessObjectSummary), typeof(SerializableDepPropertiesActivity));

      #endregion Dependency Property

      #region Activity Properties

      /// <summary>
      /// Gets or sets the DEP summary.
      /// </summary>
      /// <value>
      /// The DEP summary.
      /// </value>
      public BusinessObjectSummary DepSummary
      {
         get { return (BusinessObjectSummary)GetValue(DepSummaryProperty); }
         set { SetValue(DepSummaryProperty, value); }
      }

      /// <summary>
      /// Gets or sets the declaration UCR.
      /// </summary>
      /// <value>
      /// The declaration UCR.
      /// </value>
      public string DeclarationUcr { get; set; }

      /// <summary>
      /// Gets or sets the declaration UCR part number.
      /// </summary>
      /// <value>
      /// The declaration UCR part number.
      /// </value>
      public string DeclarationUcrPartNumber { get; set; }

      /// <summary>
      /// Gets or sets the movement reference number.
      /// </summary>
      /// <value>
      /// The movement reference number.
      /// </value>
      public string MovementReferenceNumber { get; set; }

      #endregion Activity Properties

      #region Constructors

      /// <summary>
      /// Initializes a new instance of the <see cref="SerializableDepPropertiesActivity"/> class.
      /// </summary>
      public SerializableDepPropertiesActivity()
      {
         InitializeComponent();
      }

      #endregion Constructors

      #region Private Methods

      /// <summary>
      /// Executes the specified execution context.
      /// </summary>
      /// <param name="executionContext">The execution context.</param>
      /// <returns>Activity execution status</returns>
      protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
      {
         Check.PropertyNotNull(DepSummary, this.GetMemberName(x => x.DepSummary));

         try
         {
            Logger.Debug("About to create persistence manager connection");

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            Logger.Debug("About to get DEP Header business object");

            var depHeader = DepSummary.GetBusinessObject(persistenceManager) as DepHeader;

            Check.ValidBusinessObject<DepHeader>(depHeader);

            ExposeDepHeaderProperties(depHeader);
         }
         catch (Exception ex)
         {
            Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));

            throw;
         }

         return ActivityExecutionStatus.Closed;
      }

      /// <summary>
      /// Exposes the dep header properties.
      /// </summary>
      /// <param name="depHeader">The dep header.</param>
      private void ExposeDepHeaderProperties(DepHeader depHeader)
      {
         DeclarationUcr = depHeader.DeclarationUcr;
         DeclarationUcrPartNumber = depHeader.DeclarationUcrPartNumber;
         MovementReferenceNumber = depHeader.MovementReference;
      }

      /// <summary>
      /// Checks the dep summary.
      /// </summary>
      /// <param name="activity">The activity.</param>
      /// <param name="errors">The errors.</param>
      private static void CheckDepSummary(SerializableDepPropertiesActivity activity, ValidationErrorCollection errors)
      {
         if (activity.DepSummary == null && activity.GetBinding(DepSummaryProperty) == null)
         {
            string propertyName = activity.GetMemberName(x => x.DepSummary);
            var error = new ValidationError(
               string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false,
               propertyName);
            errors.Add(error);
         }
      }

      #endregion Private Methods

      #region Serializable Dep Properties Activity Validator class

      /// <summary>
      /// Custom validation for the Serializable DEP properties activity
      /// </summary>
      private class SerializableDepPropertiesActivityValidator : ActivityValidator
      {
         #region Methods

         /// <summary>
         /// Validates the properties.
         /// </summary>
         /// <param name="manager">The manager.</param>
         /// <param name="obj">The obj.</param>
         /// <returns></returns>
         public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
         {
            var activity = obj as SerializableDepPropertiesActivity;

            if (activity == null)
               throw new InvalidOperationException(string.Format(
                  WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SerializableDepPropertiesActivity)));

            ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

            if (activity.Parent != null)
            {
               CheckDepSummary(activity, errors);
            }

            return errors;
         }

         #endregion Methods
      }

      #endregion Serializable Dep Properties Activity Validator class


      /// <summary>
      /// IMPORTANT: Do not modify the contents of this method.
      /// It is automatically generated whenever the workflow is compiled.
      /// </summary>
      [DebuggerNonUserCode, GeneratedCode("", "")]
      private void InitializeComponent()
      {
         Name = "SerializableDepPropertiesActivity";
      }

   }
}

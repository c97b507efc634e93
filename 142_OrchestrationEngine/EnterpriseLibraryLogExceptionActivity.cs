/*
 * Provides a workflow activity that logs the bound exception as an error through a shared logging
 * service and then closes at once. A nested validator, attached by attribute, rejects the activity
 * for any other object type by throwing. Once the activity has a parent, the validator also
 * reports error 5001 if ExceptionToLog has no binding.
 */
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Resources;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
  /// <summary>
  /// Makes workflow validation run the nested validator on each instance of this activity.
  /// </summary>
  [ActivityValidator(typeof(EnterpriseLibraryLogExceptionActivity.EnterpriseLibraryLogExceptionValidator))]
  public class EnterpriseLibraryLogExceptionActivity : Activity
  {
    /// <summary>
    /// One logger is shared by every instance, and it is created for the declaring type found
    /// through reflection.
    /// </summary>
    [NonSerialized]
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// The registered name comes from a lambda that selects ExceptionToLog, not from a string
    /// literal.
    /// </summary>
    public static readonly DependencyProperty ExceptionToLogProperty = DependencyProperty.Register(
        Utilities.GetMemberName<EnterpriseLibraryLogExceptionActivity>(x => x.ExceptionToLog),
        typeof(Exception),
        typeof(EnterpriseLibraryLogExceptionActivity));

    /// <summary>
    /// Flagged as required for validation, and the nested validator also insists that the property
    /// be bound.
    /// </summary>
    [ValidationOption(ValidationOption.Required)]
    public Exception ExceptionToLog
    {
      get { return (Exception)GetValue(ExceptionToLogProperty); }
      set { SetValue(ExceptionToLogProperty, value); }
    }

    public EnterpriseLibraryLogExceptionActivity()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The activity finishes synchronously by returning Closed, so it needs no callbacks. A null
    /// ExceptionToLog is passed to the logger unchanged.
    /// </summary>
    protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
    {
      Logger.Error(x => x.Message("An exception occured while executing a workflow.").Exception(ExceptionToLog));
      return ActivityExecutionStatus.Closed;
    }

    #region InitializeComponent

    // This is the method that gets called when a new instance of the Activity gets created.
    [System.Diagnostics.DebuggerNonUserCode()]
    private void InitializeComponent()
    {
      this.Name = "EnterpriseLibraryLogExceptionActivity";
    }
    #endregion

    private class EnterpriseLibraryLogExceptionValidator : ActivityValidator
    {
      /// <summary>
      /// An object of the wrong type causes a throw instead of a validation error being returned.
      /// </summary>
      public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
      {
        var child = obj as EnterpriseLibraryLogExceptionActivity;

        if (child == null)
          throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(EnterpriseLibraryLogExceptionActivity)));
        var errors = base.ValidateProperties(manager, obj);

        // The binding check is skipped for an activity with no parent, so a standalone instance
        // passes without a binding.
        if (child.Parent != null)
          CheckExceptionToLog(child, errors);
        return errors;
      }

      private static void CheckExceptionToLog(EnterpriseLibraryLogExceptionActivity activity, ValidationErrorCollection errors)
      {
        // Only a binding satisfies this check, so a value assigned directly still produces the
        // error. The error is numbered 5001, is not a warning, and names the property.
        if (activity.GetBinding(ExceptionToLogProperty) == null)
        {
          var memberName = activity.GetMemberName(x => x.ExceptionToLog);
          var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, memberName), 5001, false, memberName);
          errors.Add(error);
        }
      }
    }
  }
}

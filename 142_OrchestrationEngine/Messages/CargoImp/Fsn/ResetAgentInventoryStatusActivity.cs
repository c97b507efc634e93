/*
 * Clears the inventory status of one agent inventory record, chosen by BusinessObjectId, through
 * the direct data access layer, and closes at once. The nested validator checks the activity when
 * it sits inside a parent and reports error 5001 if BusinessObjectId is neither set nor bound.
 * Execute checks the id again at run time before any write.
 */
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
  /// <summary>
  /// Activity that remove the InventoryStatusID
  /// </summary>
  [ActivityValidator(typeof(ResetAgentInventoryStatusActivity.ResetAgentInventoryStatusActivityValidator))]
  public partial class ResetAgentInventoryStatusActivity : Activity
  {
    #region Private Members

    #endregion Private Members

    #region Constructors

    /// <summary>
    /// Constructor for the ResetAgentInventoryStatusActivity class
    /// </summary>
    public ResetAgentInventoryStatusActivity()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Executes the agent inventory activity activity.
    /// </summary>
    /// <param name="executionContext"></param>
    /// <returns></returns>
    [Trace]
    protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
    {
      // The id is checked before a data access context is created, so a rejected id never reaches
      // the update below.
      CYRETIX.Common.Guard.Check.PropertyNotEmptyGuid(BusinessObjectId, this.GetMemberName(thisActivity => thisActivity.BusinessObjectId));

      var directDataAccessContext = DirectDataAccessFactory.Create();

      // The update is queued on the context created above, and SaveChanges on that same context
      // follows, so both calls must share one context.
      directDataAccessContext
        .AgentInventory(BusinessObjectId).InventoryStatusID(null)
        .Update();
      directDataAccessContext.SaveChanges();
      // Returning Closed synchronously lets the enclosing workflow move on without waiting for any
      // event.
      return ActivityExecutionStatus.Closed;
    }

    #endregion Constructors

    #region Dependency Properties

    /// <summary>
    /// Registered as a dependency property so a designer can bind it to another activity's value;
    /// the validator looks for exactly this binding.
    /// </summary>
    public static DependencyProperty BusinessObjectIdProperty =
      DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ResetAgentInventoryStatusActivity>(x => x.BusinessObjectId), typeof(Guid), typeof(ResetAgentInventoryStatusActivity));

    /// <summary>
    /// Gets or set the BusinessObjectId used to identify the triggering entity
    /// </summary>
    public Guid BusinessObjectId
    {
      [Trace]
      get { return (Guid)GetValue(BusinessObjectIdProperty); }
      [Trace]
      set { SetValue(BusinessObjectIdProperty, value); }
    }

    #endregion Dependency Properties

    #region Validation Class

    /// <summary>
    /// Represents a custom validator for this activity properties on the activity
    /// </summary>
    private class ResetAgentInventoryStatusActivityValidator : ActivityValidator
    {
      /// <summary>
      /// Returns the validation error collection in the activity
      /// </summary>
      [Trace]
      public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
      {
        var activity = obj as ResetAgentInventoryStatusActivity;
        if (activity == null)
          throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (ResetAgentInventoryStatusActivity)));

        var retVal = base.ValidateProperties(manager, obj);
        // The property check is skipped when the activity has no parent, as when it is validated
        // on its own rather than placed in a workflow.
        if (activity.Parent != null)
        {
          CheckBusinessObjectId(activity, retVal);
        }
        return retVal;
      }

      /// <summary>
      /// Check the BusinessObjectId
      /// </summary>
      [Trace]
      private static void CheckBusinessObjectId(ResetAgentInventoryStatusActivity activity, ValidationErrorCollection errors)
      {
        // An error is raised only when both tests fail: an empty Guid with no binding fails, an
        // empty Guid that is bound passes because the value arrives at run time, and any non-empty
        // Guid passes.
        if (activity.BusinessObjectId == Guid.Empty && activity.GetBinding(BusinessObjectIdProperty) == null)
        {
          var propertyName = activity.GetMemberName(x => x.BusinessObjectId);
          // The false argument marks this as an error rather than a warning, and the property name
          // is attached so the designer can point at it.
          var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                  propertyName), 5001, false, propertyName);
          errors.Add(error);
        }
      }
    }
    #endregion Validation Class
  }
}

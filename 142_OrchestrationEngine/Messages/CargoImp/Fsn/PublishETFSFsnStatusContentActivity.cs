using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using System;
using System.CodeDom;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
  /// <summary>
  /// Class that describes the PublishETFSFsnStatusContentActivity
  /// </summary>
  [ActivityValidator(typeof(PublishETFSFsnStatusContentActivity.PublishQUANEBEXFsnStatusContentActivityValidator))]
  public partial class PublishETFSFsnStatusContentActivity : SequenceActivity
  {
    #region Private Members

    #endregion Private Members

    /// <summary>
    /// Dependency Property for ErtsInventorySummary.
    /// </summary>
    public static readonly DependencyProperty ErtsInventorySummaryProperty =
      DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<PublishETFSFsnStatusContentActivity>(x => x.ErtsInventorySummary), typeof(BusinessObjectSummary), typeof(PublishETFSFsnStatusContentActivity));

    /// <summary>
    /// Used to get or set the ErtsInventorySummary of this instance.
    /// </summary>
    public BusinessObjectSummary ErtsInventorySummary
    {
      [Trace]
      get { return (BusinessObjectSummary)GetValue(ErtsInventorySummaryProperty); }
      [Trace]
      set { SetValue(ErtsInventorySummaryProperty, value); }
    }

    /// <summary>
    /// Represent a custom validator for this activity properties on the fsn status content activity
    /// </summary>
    private class PublishQUANEBEXFsnStatusContentActivityValidator : ActivityValidator
    {
      /// <summary>
      /// Return the validation error collection in the fsn status content activity
      /// </summary>
      /// <param name="manager"></param>
      /// <param name="obj"></param>
      [Trace]
      public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
      {
        var activity = obj as PublishETFSFsnStatusContentActivity;
        if (activity == null)
          throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                                            typeof(PublishETFSFsnStatusContentActivity)));

        var retVal = base.ValidateProperties(manager, obj);
        if (activity.Parent != null)
        {
          CheckBusinessObjectSummary(activity, retVal);
        }
        return retVal;
      }

      /// <summary>
      /// Check the Business Object Summary for the ert's inventory activity
      /// </summary>
      /// <param name="activity"></param>
      /// <param name="errors"></param>
      [Trace]
      private static void CheckBusinessObjectSummary(PublishETFSFsnStatusContentActivity activity, ValidationErrorCollection errors)
      {
        if (activity.GetBinding(ErtsInventorySummaryProperty) == null)
        {
          var propertyName = activity.GetMemberName(x => x.ErtsInventorySummary);
          var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound,
                                  propertyName), 5001, false, propertyName);
          errors.Add(error);
        }
      }
    }
  }
}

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
  /// Class that describes the PublishAgentFsnStatusContentActivity
  /// </summary>
  [ActivityValidator(typeof(PublishAgentFsnStatusContentActivity.PublishAgentFsnStatusContentActivityValidator))]
  public partial class PublishAgentFsnStatusContentActivity : SequenceActivity
  {
    private PublishGlobalNotificationActivity PublishNotificationActivity;

    /// <summary>
    /// Dependency Property for AgentInventorySummary.
    /// </summary>
    public static readonly DependencyProperty AgentInventorySummaryProperty =
      DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<PublishAgentFsnStatusContentActivity>(x => x.AgentInventorySummary), typeof (BusinessObjectSummary), typeof (PublishAgentFsnStatusContentActivity));

    /// <summary>
    /// Used to get or set the AgentInventorySummary of this instance.
    /// </summary>
    public BusinessObjectSummary AgentInventorySummary
    {
      [Trace]
      get { return (BusinessObjectSummary) GetValue(AgentInventorySummaryProperty); }
      [Trace]
      set { SetValue(AgentInventorySummaryProperty, value); }
    }

    /// <summary>
    /// Represent a custom validator for this activity properties on the fsn status content activity
    /// </summary>
    private class PublishAgentFsnStatusContentActivityValidator : ActivityValidator
    {
      /// <summary>
      /// Return the validation error collection in the fsn status content activity
      /// </summary>
      /// <param name="manager"></param>
      /// <param name="obj"></param>
      [Trace]
      public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
      {
        var activity = obj as PublishAgentFsnStatusContentActivity;
        if (activity == null)
          throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                                            typeof(PublishAgentFsnStatusContentActivity)));

        var retVal = base.ValidateProperties(manager, obj);
        if (activity.Parent != null)
        {
          CheckBusinessObjectSummary(activity, retVal);
        }
        return retVal;
      }

      /// <summary>
      /// Check the Business Object Summary for the agent inventory activity
      /// </summary>
      /// <param name="activity"></param>
      /// <param name="errors"></param>
      [Trace]
      private static void CheckBusinessObjectSummary(PublishAgentFsnStatusContentActivity activity, ValidationErrorCollection errors)
      {
        if (activity.GetBinding(AgentInventorySummaryProperty) == null)
        {
          var propertyName = activity.GetMemberName(x => x.AgentInventorySummary);
          var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound,
                                  propertyName), 5001, false, propertyName);
          errors.Add(error);
        }
      }
    }
  }
}

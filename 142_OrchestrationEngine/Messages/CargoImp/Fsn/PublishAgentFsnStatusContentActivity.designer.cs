using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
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
  public partial class PublishAgentFsnStatusContentActivity : SequenceActivity
  {
    #region Private Members

    private IfElseBranchActivity IsPayloadAvailable;

    private IfElseActivity CheckPayloadBeforePublish;
    private CreateAgentFsnStatusContentActivity CreateAgentFsnStatusContent;

    #endregion Private Members

    #region Constructors

    public PublishAgentFsnStatusContentActivity()
    {
      InitializeComponent();
    }

    #endregion Constructors

    [Trace]
    [DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("", "")]
    private void InitializeComponent()
    {
      CanModifyActivities = true;
      this.PublishNotificationActivity = new PublishGlobalNotificationActivity();
      this.IsPayloadAvailable = new System.Workflow.Activities.IfElseBranchActivity();
      this.CheckPayloadBeforePublish = new System.Workflow.Activities.IfElseActivity();
      ActivityBind activitybind1 = new ActivityBind();
      RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
      ActivityBind activitybind2 = new ActivityBind();
      this.CreateAgentFsnStatusContent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.CreateAgentFsnStatusContentActivity();

      // 
      // activitybind1
      // 
      activitybind1.Name = "CreateAgentFsnStatusContent";
      activitybind1.Path = "PayLoad";
      // 
      // PublishNotificationActivity
      // 
      PublishNotificationActivity.EventName = "publishAgentStatusChange";
      PublishNotificationActivity.Name = "PublishNotificationActivity";
      PublishNotificationActivity.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
      // 
      // IsPayloadAvailable
      // 
      IsPayloadAvailable.Activities.Add(PublishNotificationActivity);
      ruleconditionreference1.ConditionName = "PayloadNotEmpty";
      IsPayloadAvailable.Condition = ruleconditionreference1;
      IsPayloadAvailable.Name = "IsPayloadAvailable";
      // 
      // CheckPayloadBeforePublish
      // 
      CheckPayloadBeforePublish.Activities.Add(IsPayloadAvailable);
      CheckPayloadBeforePublish.Name = "CheckPayloadBeforePublish";
      // 
      // activitybind2
      // 
      activitybind2.Name = "PublishAgentFsnStatusContentActivity";
      activitybind2.Path = "AgentInventorySummary";
      // 
      // CreateAgentFsnStatusContent
      // 
      CreateAgentFsnStatusContent.Name = "CreateAgentFsnStatusContent";
      CreateAgentFsnStatusContent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.CreateAgentFsnStatusContentActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
      // 
      // PublishAgentFsnStatusContentActivity
      // 
      Activities.Add(CreateAgentFsnStatusContent);
      Activities.Add(CheckPayloadBeforePublish);
      Name = "PublishAgentFsnStatusContentActivity";
      CanModifyActivities = false;
    }
  }
}

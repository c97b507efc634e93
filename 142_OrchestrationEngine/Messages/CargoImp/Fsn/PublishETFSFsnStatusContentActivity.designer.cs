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
  /// Class that describes the PublishETFSFsnStatusContentActivity
  /// </summary>
  public partial class PublishETFSFsnStatusContentActivity : SequenceActivity
  {
    #region Private Members

    private IfElseBranchActivity PayloadIsAvailable;
    private IfElseActivity CheckPayloadIsAvailable;
    private CreateQUANEBEXFsnStatusContentActivity CreateQUANEBEXFsnStatusContent;
    private PublishGlobalNotificationActivity PublishNotificationActivity;

    #endregion Private Members

    #region Constructors

    public PublishETFSFsnStatusContentActivity()
    {
      InitializeComponent();
    }

    #endregion Constructors

    [Trace]
    [DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCode("", "")]
    private void InitializeComponent()
    {
      CanModifyActivities = true;
      this.PublishNotificationActivity = new PublishGlobalNotificationActivity();
      this.PayloadIsAvailable = new System.Workflow.Activities.IfElseBranchActivity();
      this.CheckPayloadIsAvailable = new System.Workflow.Activities.IfElseActivity();
      ActivityBind activitybind1 = new ActivityBind();
      RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
      this.CreateQUANEBEXFsnStatusContent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.CreateQUANEBEXFsnStatusContentActivity();
      ActivityBind activitybind2 = new ActivityBind();

      // 
      // activitybind1
      // 
      activitybind1.Name = "CreateQUANEBEXFsnStatusContent";
      activitybind1.Path = "PayLoad";
      // 
      // PublishNotificationActivity
      // 
      PublishNotificationActivity.EventName = "publishQUANEBEXStatusChange";
      PublishNotificationActivity.Name = "PublishNotificationActivity";
      PublishNotificationActivity.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
      // 
      // PayloadIsAvailable
      // 
      PayloadIsAvailable.Activities.Add(PublishNotificationActivity);
      ruleconditionreference1.ConditionName = "IsPayloadAvailable";
      PayloadIsAvailable.Condition = ruleconditionreference1;
      PayloadIsAvailable.Name = "PayloadIsAvailable";
      // 
      // CheckPayloadIsAvailable
      // 
      CheckPayloadIsAvailable.Activities.Add(PayloadIsAvailable);
      CheckPayloadIsAvailable.Name = "CheckPayloadIsAvailable";
      // 
      // activitybind2
      // 
      activitybind2.Name = "PublishETFSFsnStatusContentActivity";
      activitybind2.Path = "ErtsInventorySummary";
      // 
      // CreateQUANEBEXFsnStatusContent
      // 
      CreateQUANEBEXFsnStatusContent.Name = "CreateQUANEBEXFsnStatusContent";
      CreateQUANEBEXFsnStatusContent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.CreateQUANEBEXFsnStatusContentActivity.QUANEBEXInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
      // 
      // PublishETFSFsnStatusContentActivity
      // 
      Activities.Add(CreateQUANEBEXFsnStatusContent);
      Activities.Add(CheckPayloadIsAvailable);
      Name = "PublishETFSFsnStatusContentActivity";
      CanModifyActivities = false;
    }
  }
}

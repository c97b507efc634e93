namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    partial class PublishDeclarationResponseEventActivity
    {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            this.PublishDeclarationResponseEvent = new PublishGlobalNotificationActivity();
            this.EventPayloadAvailable = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckPayloadToPublish = new System.Workflow.Activities.IfElseActivity();
            this.GenerateDeclarationResponseEventPayload = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GenerateDeclarationResponseEventActivity();
            // 
            // GenerateDeclarationResponseEventPayload
            // 
            activitybind1.Name = "GenerateDeclarationResponseEventPayload";
            activitybind1.Path = "EventPayload";
            activitybind2.Name = "GenerateDeclarationResponseEventPayload";
            activitybind2.Path = "EventName";
            // 
            // PublishDeclarationResponseEvent
            // 
            this.PublishDeclarationResponseEvent.Name = "PublishDeclarationResponseEvent";
            this.PublishDeclarationResponseEvent.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.PublishDeclarationResponseEvent.SetBinding(PublishGlobalNotificationActivity.EventNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // EventPayloadAvailable
            // 
            this.EventPayloadAvailable.Activities.Add(this.PublishDeclarationResponseEvent);
            ruleconditionreference1.ConditionName = "CheckEventPayloadWasSet";
            this.EventPayloadAvailable.Condition = ruleconditionreference1;
            this.EventPayloadAvailable.Name = "EventPayloadAvailable";
            // 
            // CheckPayloadToPublish
            // 
            this.CheckPayloadToPublish.Activities.Add(this.EventPayloadAvailable);
            this.CheckPayloadToPublish.Name = "CheckPayloadToPublish";
            // 
            // GenerateDeclarationResponseEventPayload
            // 
            this.GenerateDeclarationResponseEventPayload.Name = "GenerateDeclarationResponseEventPayload";
            activitybind3.Name = "PublishDeclarationResponseEventActivity";
            activitybind3.Path = "SourceMessage";
            this.GenerateDeclarationResponseEventPayload.SetBinding(GenerateDeclarationResponseEventActivity.CusresMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            activitybind4.Name = "PublishDeclarationResponseEventActivity";
            activitybind4.Path = "DeclarationSummary";
            this.GenerateDeclarationResponseEventPayload.SetBinding(GenerateDeclarationResponseEventActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // PublishDeclarationResponseEventActivity
            // 
            this.Activities.Add(this.GenerateDeclarationResponseEventPayload);
            this.Activities.Add(this.CheckPayloadToPublish);
            this.Name = "PublishDeclarationResponseEventActivity";
            this.CanModifyActivities = false;

        }

        #endregion

        private GenerateDeclarationResponseEventActivity GenerateDeclarationResponseEventPayload;
        private PublishGlobalNotificationActivity PublishDeclarationResponseEvent;
        private System.Workflow.Activities.IfElseBranchActivity EventPayloadAvailable;
        private System.Workflow.Activities.IfElseActivity CheckPayloadToPublish;
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    partial class UpdateAgentInventoryStatusWhenHoldEntryCancelledActivity
    {
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            this.SetAgentInventoryCustomsStatusToCancelled = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInvenventoryHoldEntryCancelledActivity();
            this.AgentInventoryFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckInventoryLinkFound = new System.Workflow.Activities.IfElseActivity();
            this.GetAgentInventoryLinkedToDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.GetAgentInventoryLinkedToDeclarationActivity();

            activitybind1.Name = "GetAgentInventoryLinkedToDeclaration";
            activitybind1.Path = "AgentInventoryId";
            // 
            // SetAgentInventoryCustomsStatusToCancelled
            // 
            this.SetAgentInventoryCustomsStatusToCancelled.Name = "SetAgentInventoryCustomsStatusToCancelled";
            this.SetAgentInventoryCustomsStatusToCancelled.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInvenventoryHoldEntryCancelledActivity.AgentInventoryIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // AgentInventoryFound
            // 
            this.AgentInventoryFound.Activities.Add(this.SetAgentInventoryCustomsStatusToCancelled);
            ruleconditionreference1.ConditionName = "IsAgentInventoryIdSet";
            this.AgentInventoryFound.Condition = ruleconditionreference1;
            this.AgentInventoryFound.Name = "AgentInventoryFound";
            // 
            // CheckInventoryLinkFound
            // 
            this.CheckInventoryLinkFound.Activities.Add(this.AgentInventoryFound);
            this.CheckInventoryLinkFound.Name = "CheckInventoryLinkFound";
            // 
            // GetAgentInventoryLinkedToDeclaration
            // 
            this.GetAgentInventoryLinkedToDeclaration.AgentInventoryId = new System.Guid("00000000-0000-0000-0000-000000000000");
            activitybind2.Name = "UpdateAgentInventoryStatusWhenHoldEntryCancelledActivity";
            activitybind2.Path = "DeclarationId";
            this.GetAgentInventoryLinkedToDeclaration.Name = "GetAgentInventoryLinkedToDeclaration";
            this.GetAgentInventoryLinkedToDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.GetAgentInventoryLinkedToDeclarationActivity.DeclarationIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // UpdateAgentInventoryStatusWhenHoldEntryCancelledActivity
            // 
            this.Activities.Add(this.GetAgentInventoryLinkedToDeclaration);
            this.Activities.Add(this.CheckInventoryLinkFound);
            this.Name = "UpdateAgentInventoryStatusWhenHoldEntryCancelledActivity";
            this.CanModifyActivities = false;

        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInvenventoryHoldEntryCancelledActivity SetAgentInventoryCustomsStatusToCancelled;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.GetAgentInventoryLinkedToDeclarationActivity GetAgentInventoryLinkedToDeclaration;
        private System.Workflow.Activities.IfElseBranchActivity AgentInventoryFound;
        private System.Workflow.Activities.IfElseActivity CheckInventoryLinkFound;
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
	partial class CheckConsignmentsAndDisassociateShipmentActivity
	{
		#region Designer generated code
		
		
		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference rulecondition3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            this.PublishJobLinksUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity();
            this.DisassociateShipmentFromConsolidation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.DisassociateShipmentActivity();
            this.IfAllConsignmentsDisassociated = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckConsignmentsDisassociated = new System.Workflow.Activities.IfElseActivity();
            this.CheckAllConsignmentsDisassociated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.CheckConsignmentsAreDisassociatedActivity();
            // 
            // PublishJobLinksUpdate
            // 
            activitybind5.Name = "CheckConsignmentsAndDisassociateShipmentActivity";
            activitybind5.Path = "JobSummary";
            this.PublishJobLinksUpdate.Name = "PublishJobLinksUpdate";
            this.PublishJobLinksUpdate.EventName = "jobLinksUpdate";
            this.PublishJobLinksUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // DisassociateShipmentFromConsolidation
            // 
            this.DisassociateShipmentFromConsolidation.Name = "DisassociateShipmentFromConsolidation";
            activitybind7.Name = "CheckAllConsignmentsDisassociated";
            activitybind7.Path = "ShipmentSummary";
            this.DisassociateShipmentFromConsolidation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.DisassociateShipmentActivity.ShipmentSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // IfAllConsignmentsDisassociated
            // 
            this.IfAllConsignmentsDisassociated.Activities.Add(this.DisassociateShipmentFromConsolidation);
            this.IfAllConsignmentsDisassociated.Activities.Add(this.PublishJobLinksUpdate);
            rulecondition3.ConditionName = "AreAllConsignmentsDisassociated";
            this.IfAllConsignmentsDisassociated.Condition = rulecondition3;
            this.IfAllConsignmentsDisassociated.Name = "IfAllConsignmentsDisassociated";
            // 
            // CheckConsignmentsDisassociated
            // 
            this.CheckConsignmentsDisassociated.Activities.Add(this.IfAllConsignmentsDisassociated);
            this.CheckConsignmentsDisassociated.Name = "CheckConsignmentsDisassociated";
            // 
            // CheckAllConsignmentsDisassociated
            // 
            activitybind8.Name = "CheckConsignmentsAndDisassociateShipmentActivity";
            activitybind8.Path = "JobSummary";
            this.CheckAllConsignmentsDisassociated.Name = "CheckAllConsignmentsDisassociated";
            this.CheckAllConsignmentsDisassociated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.CheckConsignmentsAreDisassociatedActivity.JobSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // CheckConsignmentsAndDisassociateShipmentActivity
            // 
            this.Activities.Add(this.CheckAllConsignmentsDisassociated);
            this.Activities.Add(this.CheckConsignmentsDisassociated);
            this.Name = "CheckConsignmentsAndDisassociateShipmentActivity";
            this.CanModifyActivities = false;

		}

		#endregion

        private PublishEntityIdentiferActivity PublishJobLinksUpdate;
        private CheckConsignmentsAreDisassociatedActivity CheckAllConsignmentsDisassociated;
        private System.Workflow.Activities.IfElseBranchActivity IfAllConsignmentsDisassociated;
        private System.Workflow.Activities.IfElseActivity CheckConsignmentsDisassociated;
        private DisassociateShipmentActivity DisassociateShipmentFromConsolidation;
	}
}

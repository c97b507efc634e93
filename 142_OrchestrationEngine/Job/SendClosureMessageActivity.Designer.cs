namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    partial class SendClosureMessageActivity
    {
        #region Designer generated code

        /// <summary>
        /// This method is required for workflow designer support.
        /// Do not change the method contents inside the source code editor. The designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            this.InvokeSendCloseMucrWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.CloseMucrMessageRequired = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsMessageRequired = new System.Workflow.Activities.IfElseActivity();
            this.CheckIfMucrCloseMessageRequired = new DetermineClosureMessageRequiredActivity();
            // 
            // InvokeSendCloseMucrWorkflow
            // 
            this.InvokeSendCloseMucrWorkflow.Name = "InvokeSendCloseMucrWorkflow";

			activitybind1.Name = "SendClosureMessageActivity";
            activitybind1.Path = "UserId";

            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding1.ParameterName = "UserId";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));

            activitybind2.Name = "SendClosureMessageActivity";
            activitybind2.Path = "JobSummary";

            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding2.ParameterName = "Entity";
            workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));

            this.InvokeSendCloseMucrWorkflow.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokeSendCloseMucrWorkflow.ParameterBindings.Add(workflowparameterbinding2);

            // use dummy workflow as a default workflow to invoke, to pass validator, will be replaced during constructor
            this.InvokeSendCloseMucrWorkflow.TargetWorkflow = typeof(DummyWorkflow);
            
            // 
            // CloseMucrMessageRequired
            // 
            this.CloseMucrMessageRequired.Activities.Add(this.InvokeSendCloseMucrWorkflow);

            ruleconditionreference1.ConditionName = "ClosureMessageRequired";
            this.CloseMucrMessageRequired.Condition = ruleconditionreference1;
            this.CloseMucrMessageRequired.Name = "CloseMucrMessageRequired";
            // 
            // IsMessageRequired
            // 
            this.IsMessageRequired.Activities.Add(this.CloseMucrMessageRequired);
            this.IsMessageRequired.Name = "IsMessageRequired";
            // 
            // CheckIfMucrCloseMessageRequired

            activitybind3.Name = "SendClosureMessageActivity";
            activitybind3.Path = "JobSummary";
            this.CheckIfMucrCloseMessageRequired.Name = "CheckIfMucrCloseMessageRequired";
            this.CheckIfMucrCloseMessageRequired.SetBinding(DetermineClosureMessageRequiredActivity.JobSummaryProperty, activitybind3);
            
			// 
            // SendClosureMessageActivity
            // 
            this.Activities.Add(this.CheckIfMucrCloseMessageRequired);
            this.Activities.Add(this.IsMessageRequired);
            this.Name = "SendClosureMessageActivity";
            this.CanModifyActivities = false;
        }

        #endregion

        private DetermineClosureMessageRequiredActivity CheckIfMucrCloseMessageRequired;
        private System.Workflow.Activities.IfElseBranchActivity CloseMucrMessageRequired;
        private System.Workflow.Activities.IfElseActivity IsMessageRequired;
        private System.Workflow.Activities.InvokeWorkflowActivity InvokeSendCloseMucrWorkflow;
    }
}

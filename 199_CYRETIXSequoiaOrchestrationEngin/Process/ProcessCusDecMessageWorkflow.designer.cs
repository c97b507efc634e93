namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    partial class ProcessCusDecMessageWorkflow
    {
        #region Designer generated code
		/// <summary>
        /// This method is required for Visual Studio support.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
        {
            this.CanModifyActivities = true;
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			this.processCusDecMessageActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ProcessCusDecMessageActivity();
			// 
			// processCusDecMessageActivity
			// 
			this.processCusDecMessageActivity.Name = "processCusDecMessageActivity";
			activitybind1.Name = "ProcessCusDecMessageWorkflow";
			activitybind1.Path = "MessageToProcess";
			this.processCusDecMessageActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ProcessCusDecMessageActivity.SourceMessageProperty, activitybind1);
			// 
			// ProcessCusDecMessageWorkflow
			// 
			this.Activities.Add(this.processCusDecMessageActivity);
			this.MessageGroupIdentifier = null;
			this.MessageLogId = new System.Guid(("00000000-0000-0000-0000-000000000000"));
			this.MessageToProcess = null;
			this.Name = "ProcessCusDecMessageWorkflow";
			this.SourceGateway = null;
			this.CanModifyActivities = false;
        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.ProcessCusDecMessageActivity processCusDecMessageActivity;
    }
}

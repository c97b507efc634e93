namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
	partial class CheckConsignmentsAreDisassociatedActivity
	{
		#region Designer generated code
		
		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
            this.Name = "CheckConsignmentsAreDisassociatedActivity";

		}

		#endregion
	}
}

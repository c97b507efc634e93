namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    partial class GetPrintConfigurationFromDepHeaderActivity
    {
		#region Designer generated code
	
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
		{
			this.Name = "GetPrintConfigurationFromDepHeaderActivity";
		}
	
		#endregion
	}
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
    partial class UpdateTextMessageStatusActivity
    {
        #region Component Designer generated code

        /// <summary> 
        /// This method is required for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "UpdateTextMessageStatusActivity";
        }

        #endregion
    }
}

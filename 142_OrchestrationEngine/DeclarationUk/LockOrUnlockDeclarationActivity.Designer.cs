using System.Diagnostics;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    public partial class LockOrUnlockDeclarationActivity
    {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "LockOrUnlockDeclarationActivity";
        }

        #endregion
    }
}

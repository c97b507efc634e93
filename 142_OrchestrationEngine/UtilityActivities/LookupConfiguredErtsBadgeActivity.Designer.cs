#pragma warning disable 1591

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
    partial class LookupConfiguredErtsBadgeActivity
    {
        #region Activity Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "LookupConfiguredErtsBadgeActivity";
        }

        #endregion
    }
}

#pragma warning restore 1591

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;

    [ActivityValidator(typeof(SetIsPendingDisassociationActivity.SetIsPendingDisassociationActivityValidator))]
    public partial class SetIsPendingDisassociationActivity
    { 
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "SetIsPendingDisassociationActivity";
        }
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    
    [ActivityValidator(typeof(SetMasterUcrCanBeFinalisedOnParentActivity.SetMasterUcrCanBeFinalisedOnParentActivityValidator))]
    public partial class SetMasterUcrCanBeFinalisedOnParentActivity
    { 
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "SetMasterUcrCanBeFinalisedOnParentActivity";
        }
    }
}

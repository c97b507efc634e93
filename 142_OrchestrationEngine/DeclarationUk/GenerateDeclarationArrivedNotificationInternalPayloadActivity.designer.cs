using System.Diagnostics;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    public partial class GenerateDeclarationArrivedNotificationInternalPayloadActivity
    {
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "GenerateDeclarationArrivedNotificationInternalPayloadActivity";
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string payload;
    }
}

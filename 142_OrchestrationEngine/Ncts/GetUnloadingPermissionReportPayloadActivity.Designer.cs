#pragma warning disable 1591

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts {
    
    
    /// <summary>
    /// GetUnloadingPermissionReportPayloadActivity
    /// </summary>
    public partial class GetUnloadingPermissionReportPayloadActivity : global::System.Workflow.ComponentModel.Activity {
        #region Activity Designer generated code
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
            this.Name = "GetUnloadingPermissionReportPayloadActivity";
        }
        #endregion
    }
}

#pragma warning restore 1591

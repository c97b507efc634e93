using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Finalisation
{
    partial class MucrClosureDelayActivity
    {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() 
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            this.Delay = new System.Workflow.Activities.DelayActivity();
            // 
            // Delay
            // 
            this.Delay.Name = "Delay";
            activitybind2.Name = "MucrClosureDelayActivity";
            activitybind2.Path = "DelayTimeSpan";
            this.Delay.SetBinding(System.Workflow.Activities.DelayActivity.TimeoutDurationProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // MucrClosureDelayActivity
            // 
            this.Activities.Add(this.Delay);
            this.Name = "MucrClosureDelayActivity";
            this.CanModifyActivities = false;

        }

        #endregion

        private System.Workflow.Activities.DelayActivity Delay;
    }
}

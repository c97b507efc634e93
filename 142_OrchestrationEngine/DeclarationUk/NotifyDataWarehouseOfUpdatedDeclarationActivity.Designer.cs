using System.CodeDom;
using System.ComponentModel;
using System.Diagnostics;
using System.Workflow.Activities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    public partial class NotifyDataWarehouseOfUpdatedDeclarationActivity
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
            this.CanModifyActivities = true;
            this.NotifyDataWarehouseServiceOfUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.NotifyDataWarehouseServiceObjectUpdatedActivity();
            this.SetModifiedOn = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetDeclarationModifiedActivity();

            this.NotifyDataWarehouseServiceOfUpdate.Name = "NotifyDataWarehouseServiceOfUpdate";
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind1.Name = "NotifyDataWarehouseOfUpdatedDeclarationActivity";
            activitybind1.Path = "DeclarationSummary";
            this.NotifyDataWarehouseServiceOfUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.NotifyDataWarehouseServiceObjectUpdatedActivity.UpdatedBusinessObjectProperty, activitybind1);
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind2.Name = "NotifyDataWarehouseOfUpdatedDeclarationActivity";
            activitybind2.Path = "DeclarationSummary";
            this.SetModifiedOn.Name = "SetModifiedOn";
            this.SetModifiedOn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetDeclarationModifiedActivity.DeclarationSummaryProperty, activitybind2);
            this.Activities.Add(this.SetModifiedOn);
            this.Activities.Add(this.NotifyDataWarehouseServiceOfUpdate);
            this.Name = "NotifyDataWarehouseOfUpdatedDeclarationActivity";
            this.CanModifyActivities = false;

        }

        #endregion


    }
}

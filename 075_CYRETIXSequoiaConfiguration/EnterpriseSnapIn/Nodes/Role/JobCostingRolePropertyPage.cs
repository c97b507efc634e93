/*
 * Wraps the job-costing role properties control in a property page. The page title comes from the
 * control's Tag, which is "Job Costing Role". Cancelling the page discards pending role edits
 * through the shared controller.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    internal class JobCostingRolePropertyPage : MmcPropertyPage
    {
        private IRoleController m_Controller;
               
        public JobCostingRolePropertyPage(ScopeNode node, IRoleController controller)
            : base(node)
        {
            m_Controller = controller;

            JobCostingRolePropertiesUserControl userControl = new JobCostingRolePropertiesUserControl(this,controller);
            ChildControl = userControl;
            Control = userControl;
            Title = Control.Tag.ToString();
        }    

        protected override void OnCancel()
        {
            m_Controller.CancelChanges();           
        }
    }
}

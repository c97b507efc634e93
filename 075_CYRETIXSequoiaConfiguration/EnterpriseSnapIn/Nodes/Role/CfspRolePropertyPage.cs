/*
 * Wraps a CfspRolePropertiesUserControl as an MMC property page that shares the given controller.
 * Cancelling the page rejects that controller's pending changes.
 */
using System.Windows.Forms;

using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    [System.Serializable]
    internal class CfspRolePropertyPage : MmcPropertyPage
    {
        private IRoleController m_Controller;
        public CfspRolePropertyPage(ScopeNode node, IRoleController controller)
            : base(node)
        {
            m_Controller = controller;
            ChildControl = new CfspRolePropertiesUserControl(this, controller);
            Control = ChildControl as CfspRolePropertiesUserControl;
            // The title comes from the control's Tag, which its designer sets to "Role Details".
            Title = Control.Tag.ToString();
        }

        protected override void OnCancel()
        {
            m_Controller.CancelChanges();
        }
    }
}

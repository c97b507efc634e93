/*
 * Hosts NctsControlRoleUserControl as a property page and takes the title from the control's Tag.
 * Cancelling the page discards pending role edits through the controller.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    [Serializable]
    internal class NctsControlRoleSettingsPage1PropertyPage : MmcPropertyPage
    {
        private IRoleController m_Controller;
        
        public NctsControlRoleSettingsPage1PropertyPage(ScopeNode node, IRoleController controller)
            : base(node)
        {
            m_Controller = controller;

            // The controller field is set before this check. The check still runs before the
            // control is built, so a null controller fails here and not later.
            if (controller == null)
            {
                throw new InvalidOperationException("Unable to continue with null controller passed.");
            }

            NctsControlRoleUserControl userControl = new NctsControlRoleUserControl(this, controller);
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

/*
 * A property page that hosts the import-air role user control and takes its title from that
 * control's Tag. Cancelling the page passes the cancel to the role controller, which rolls back
 * pending persistence changes.
 */
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    [System.Serializable]
    class ImportAirRolePropertyPage : MmcPropertyPage
    {
        private IRoleController m_Controller;

        public ImportAirRolePropertyPage(ScopeNode node, IRoleController controller)
            : base(node)
        {
            m_Controller = controller;

            ChildControl = new ImportAirRoleUserControl(this, controller);

            Control = ChildControl as ImportAirRoleUserControl;
            // Tag must be set by the user control; the title is its string form.
            Title = Control.Tag.ToString();
        }

        protected override void OnCancel()
        {
            m_Controller.CancelChanges();
        }
    }
}

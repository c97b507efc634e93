/*
 * Shows ExportOceanRoleUserControl as a console property page and turns a cancel into discarding
 * the controller's pending edits.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    using System;
    using CYRETIX.Sequoia.MmcFramework;

    [Serializable()]
    class ExportOceanRolePropertyPage : MmcPropertyPage
    {
        IRoleController m_Controller;

        public ExportOceanRolePropertyPage(ScopeNode node, IRoleController controller)
            : base(node)
        {
            m_Controller = controller;
            ChildControl = new ExportOceanRoleUserControl(this, controller);
            Control = ChildControl as ExportOceanRoleUserControl;
            // The title comes from the user control's Tag, so that control must set Tag.
            Title = Control.Tag.ToString();
        }

        protected override void OnCancel()
        {
            m_Controller.CancelChanges();
        }
    }
}

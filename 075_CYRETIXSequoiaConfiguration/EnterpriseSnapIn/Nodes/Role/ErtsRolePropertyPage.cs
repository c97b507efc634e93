using System.Windows.Forms;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    /// <summary>
    /// Property page for ERTS role.
    /// </summary>
    internal class ErtsRolePropertyPage : MmcPropertyPage
    {
        private IRoleController m_Controller;

        /// <summary>
        /// Instantiates a <see cref="ErtsRolePropertyPage"/> with the scoped node and controller.
        /// </summary>
        /// <param name="node">Scoped node containing this property page.</param>
        /// <param name="controller">Controller that builds the role browser node and handles the busines logic for the view.</param>
        public ErtsRolePropertyPage(ScopeNode node, IRoleController controller) : base(node)
        {
            m_Controller = controller;
            ErtsRolePropertiesUserControl erps = new ErtsRolePropertiesUserControl(this, controller);
            this.ChildControl = erps;
            this.Control = erps;
            this.Title = this.Control.Tag.ToString();
        }


        protected override void OnCancel()
        {
            m_Controller.CancelChanges();
        }
    }
}

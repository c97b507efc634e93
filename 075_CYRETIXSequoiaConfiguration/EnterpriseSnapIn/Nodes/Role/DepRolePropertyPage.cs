namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    using CYRETIX.Sequoia.MmcFramework;

    /// <summary>
    /// Defines the DEP Role property page.
    /// </summary>
    internal class DepRolePropertyPage : MmcPropertyPage
    {
        private IRoleController m_Controller;
        
        public DepRolePropertyPage(ScopeNode node, IRoleController controller)
            : base(node)
        {
            this.m_Controller = controller;
            var depRolePropUserControl = new DepRolePropertiesUserControl(this, controller);
            this.ChildControl = depRolePropUserControl;
            this.Control = depRolePropUserControl;
            this.Title = this.Control.Tag.ToString();
        }

        /// <summary>
        /// Rejects the pending changes when the page is cancelled.
        /// </summary>
        protected override void OnCancel()
        {
            m_Controller.CancelChanges();
        }
    }
}

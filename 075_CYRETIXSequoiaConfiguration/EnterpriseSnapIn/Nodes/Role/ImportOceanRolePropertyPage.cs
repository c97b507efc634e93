using System;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    /// <summary>
    /// Property page { Host UserControl }
    /// </summary>
    [Serializable]
 internal  class ImportOceanRolePropertyPage : MmcPropertyPage
    {
        IRoleController m_Controller;

        /// <summary>
        /// Property page { Host UserControl }
        /// </summary>
        /// <param name="node"></param>
        /// <param name="controller"></param>
        public ImportOceanRolePropertyPage(ScopeNode node, IRoleController controller)
            : base(node)
        {
            this.m_Controller = controller;
           
            ChildControl = new ImportOceanRoleUserControl(this, controller);
            Control = ChildControl as ImportOceanRoleUserControl;
            Title = Control.Tag.ToString();
        }

        /// <summary>
        /// Important to override the <see cref="MmcPropertyPage"/> behavior here.
        /// Cancels the pending changes through the controller.
        /// </summary>
        protected override void OnCancel()
        {
            m_Controller.CancelChanges();
        }
    }
}

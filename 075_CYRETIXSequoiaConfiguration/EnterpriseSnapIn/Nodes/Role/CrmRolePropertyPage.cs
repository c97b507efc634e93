/*
 * Property page that hosts a CrmRolePropertiesUserControl built with this page and the shared
 * controller. It takes its title from the control's Tag and rolls back pending edits through the
 * controller when cancelled.
 */
using System;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    [Serializable]
    internal class CrmRolePropertyPage : MmcPropertyPage
    {

        #region Constructore
        /// <summary>
        /// Kept only so OnCancel can reach the shared controller.
        /// </summary>
        private IRoleController m_Controller;

        public CrmRolePropertyPage(ScopeNode node, IRoleController controller)
            : base(node)
        {
            m_Controller = controller;

            CrmRolePropertiesUserControl crmRoleUserControl = new
                CrmRolePropertiesUserControl(this, controller);

            ChildControl = crmRoleUserControl;
            Control = crmRoleUserControl as CrmRolePropertiesUserControl;

            // Tag is set in the control's InitializeComponent to "Role Details".
            Title = Control.Tag.ToString();


        }
        #endregion


        /// <summary>
        /// Called when [cancel].
        /// </summary>
        protected override void OnCancel()
        {
            // Cancelling discards the controller's pending changes rather than just closing the
            // page.
            m_Controller.CancelChanges();
        }



    }
}

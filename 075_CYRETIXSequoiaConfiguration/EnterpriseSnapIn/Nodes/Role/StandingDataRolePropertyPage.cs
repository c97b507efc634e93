/*
 * Property page that hosts a StandingDataRolePropertiesUserControl built with this page and the
 * shared controller. Its title comes from that control's Tag, "Standing Data Role", and cancelling
 * rolls back through the controller.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    internal class StandingDataRolePropertyPage : MmcPropertyPage
    {

        #region Constructore
        /// <summary>
        /// Read-only after construction; used only by OnCancel.
        /// </summary>
        private readonly IRoleController m_Controller;

        public StandingDataRolePropertyPage(ScopeNode node, IRoleController controller)
            : base(node)
        {
            this.m_Controller = controller;

            // That control's constructor throws ArgumentException unless the controller is a
            // StandingDataRoleController.
            var standingDataRoleUserControl = new StandingDataRolePropertiesUserControl(this, controller);

            ChildControl = standingDataRoleUserControl;
            Control = standingDataRoleUserControl;

            Title = Control.Tag.ToString();


        }
        #endregion


        /// <summary>
        /// Called when [cancel].
        /// </summary>
        protected override void OnCancel()
        {
            // Cancelling discards the controller's pending changes for the role.
            m_Controller.CancelChanges();
        }



    }
}

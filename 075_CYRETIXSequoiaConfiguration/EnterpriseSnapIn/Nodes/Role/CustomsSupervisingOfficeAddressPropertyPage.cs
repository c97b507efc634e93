/*
 * Property page that hosts a CustomsSupervisingOfficeUserControl built with this page and the
 * shared role controller. The page title comes from that control's Tag, and cancelling asks the
 * controller to reject pending changes.
 */
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    internal class CustomsSupervisingOfficeAddressPropertyPage : MmcPropertyPage
    {

        #region Constructore
        /// <summary>
        /// Kept only so OnCancel can reach the shared controller.
        /// </summary>
        private IRoleController m_Controller;

        public CustomsSupervisingOfficeAddressPropertyPage(ScopeNode node, IRoleController controller)
            : base(node)
        {
            m_Controller = controller;
            CustomsSupervisingOfficeUserControl customControl = new CustomsSupervisingOfficeUserControl(this, controller);

            ChildControl = customControl;
           Control = customControl;

            // Reading Tag.ToString requires the hosted control to set a Tag.
            Title = Control.Tag.ToString();


        }
        #endregion


        /// <summary>
        /// Called when [cancel].
        /// </summary>
        protected override void OnCancel()
        {
            // Cancel rolls back through the same controller that the other role pages share.
            m_Controller.CancelChanges();
        }



    }
}

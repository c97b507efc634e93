/*
 * Property page that hosts the ExportAirRole declaration settings control and hands cancellation
 * to the role controller.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    using System;

    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.MmcFramework;

    [Serializable]
    internal class ExportAirRoleDeclarationPropertyPage : MmcPropertyPage
    {
        private readonly IRoleController m_Controller;

        public ExportAirRoleDeclarationPropertyPage(ScopeNode node, IRoleController controller)
            : base(node)
        {
            this.m_Controller = controller;
            this.ChildControl = new ExportAirRoleDeclarationSettingsUserControl(this, controller);
            this.Control = (ExportAirRoleDeclarationSettingsUserControl)this.ChildControl;
            // The page title comes from the control's Tag, so the control must set Tag before this
            // point.
            this.Title = this.Control.Tag.ToString();
        }
        //This is used for error handling for when we close the console without saving.
        protected override void OnCancel()
        {
            this.m_Controller.CancelChanges();
        }
    }
}

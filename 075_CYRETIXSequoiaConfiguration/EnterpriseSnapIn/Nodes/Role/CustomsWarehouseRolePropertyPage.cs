/*
 * A property page that hosts the customs warehouse role user control, passing itself and the
 * controller, and takes its title from the control's Tag. Cancelling the page asks the controller
 * to cancel changes, which rejects every pending change in its persistence manager.
 */
using CYRETIX.Sequoia.MmcFramework;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
	/// <summary>
	/// PropertyPage class for Customs Warehouse Role User Control.
	/// </summary>
	internal class CustomsWarehouseRolePropertyPage : MmcPropertyPage
	{
		#region fields
		private IRoleController m_Controller;
		#endregion

		#region constructors
		public CustomsWarehouseRolePropertyPage(ScopeNode node, IRoleController controller)
			: base(node)
		{
			this.m_Controller = controller;
			CustomsWarehouseRolePropertiesUserControl userControl = new CustomsWarehouseRolePropertiesUserControl(this, controller);
			this.ChildControl = userControl;
			this.Control = userControl;
			this.Title = this.Control.Tag.ToString();
		}
		#endregion

		#region methods
		protected override void OnCancel()
		{
			this.m_Controller.CancelChanges();
		}
		#endregion
	}
}

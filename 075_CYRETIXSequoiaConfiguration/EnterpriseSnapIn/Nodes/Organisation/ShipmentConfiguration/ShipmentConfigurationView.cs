/*
 * Lets a user edit the shipment configuration through a ShipmentConfigurationViewObject. The
 * auto-generate check box and the padding character are data-bound to it, while the 8 or 12 job
 * reference length is written to it from the radio buttons' events. Initialize creates the
 * presenter and starts with the length controls disabled, the check box handler switches them on
 * and off, and the Save button calls the presenter's SaveShipmentConfiguration.
 */
using System;
using System.Windows.Forms;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.ShipmentConfiguration
{
	public partial class ShipmentConfigurationView : UserControl , IFormViewControl
	{
		private ShipmentConfigurationViewObject m_ViewObject;
		private IShipmentConfigurationPresenter m_Presenter;

		public ShipmentConfigurationView()
		{
			InitializeComponent();
		}

		public void SetPresenter(IShipmentConfigurationPresenter presenter)
		{
			m_Presenter = presenter;
		}

		public void SetBindings(ShipmentConfigurationViewObject viewObject)
		{
			// Assigned before the radio buttons are checked below, because checking one fires
			// OnCharacterLengthChanged, which writes into this object.
			m_ViewObject = viewObject;
			txtPaddingCharacter.Enabled = viewObject.DefaultJobReferenceAsHouseReference;

			var bindingSource = new BindingSource { DataSource = m_ViewObject };
			// OnPropertyChanged update mode pushes each change into the view object at once, so
			// every change marks it dirty.
			chkAutoGenerateHouseReference.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.CheckEdit>(x => x.Checked), bindingSource, Utilities.GetMemberName<ShipmentConfigurationViewObject>(x => x.DefaultJobReferenceAsHouseReference), false, DataSourceUpdateMode.OnPropertyChanged);
			txtPaddingCharacter.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<ShipmentConfigurationViewObject>(x => x.PaddingCharacter), false, DataSourceUpdateMode.OnPropertyChanged);

			// Only a stored 12 selects twelve. Null, 8 or any other value selects eight, and the
			// resulting CheckedChanged writes 8 back.
			if (viewObject.LengthOfJobReference.HasValue && viewObject.LengthOfJobReference.Value == 12)
			{
				rdoTwelveCharhouseAwb.Checked = true;
			}
			else
				rdoEightCharhouseAwb.Checked = true;
		}

		private void OnCharacterLengthChanged(object sender, EventArgs e)
		{
			// The length follows which button raised the event, not its Checked state: the eight
			// button gives 8, and any other sender gives 12.
			if (sender == rdoEightCharhouseAwb)
			{
				m_ViewObject.LengthOfJobReference = 8;
			}
			else
				m_ViewObject.LengthOfJobReference = 12;
		}

		private void BindCommandButtons(object sender, EventArgs e)
		{
			m_Presenter.SaveShipmentConfiguration();
		}

		public void Initialize(FormView view)
		{
			// Replaces any presenter set through SetPresenter.
			m_Presenter = new ShipmentConfigurationPresenter(this);
			rdgLengthOfJobRef.Enabled = false;
			rdoEightCharhouseAwb.Enabled = false;
			rdoTwelveCharhouseAwb.Enabled = false;
		}

		private void ToggleGenerateHouseReference(object sender, EventArgs e)
		{
			if (chkAutoGenerateHouseReference.Checked)
			{
				rdgLengthOfJobRef.Enabled = true;
				rdoEightCharhouseAwb.Enabled = true;
				rdoTwelveCharhouseAwb.Enabled = true;
				txtPaddingCharacter.Enabled = true;
			}
			else
			{
				rdgLengthOfJobRef.Enabled = false;
				rdoEightCharhouseAwb.Enabled = false;
				rdoTwelveCharhouseAwb.Enabled = false;
				txtPaddingCharacter.Enabled = false;
			}
		}
	}
}

/*
 * WinForms user control for the send dialog, bound to a view object through a binding manager.
 * SetPresenter must be called before the form is used, since it binds the send button and adds the
 * shed binding. SetBindingSource then supplies the object, SetShedList fills the shed combo, and
 * Clear resets the object and refreshes the controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Erts.AirlineFallBackFrx
{
	public partial class SendFrxView : UserControl, ISendFrxView, CYRETIX.Sequoia.Composite.WinForms.Views.INotifyWindowClosed, Interface.Views.IViewInfoProvider
	{
		private ISendFrxPresenter m_Presenter;
		private SendFrxViewObject m_ViewObject;
		private bool m_FirstShown;

		public SendFrxView()
		{
			InitializeComponent();
		}

		public void SetPresenter(ISendFrxPresenter presenter)
		{
			m_Presenter = presenter;

			Composite.WinForms.CommandBinders.SimpleButtonClickCommandBinder.Bind(presenter.SendMessageCommand, btnOk);
			

			// The shed combo is bound here rather than in the designer, and it updates the object
			// only when the control validates.
			var descriptorPropertyValueConverter = cbmSendFrx.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(lueShed, typeof(SendFrxViewObject), CYRETIX.Common.Utilities.GetMemberName< SendFrxViewObject>(x => x.Shed), DataSourceUpdateMode.OnValidation));
			descriptorPropertyValueConverter.DataConverter.Editability = FensaFen.UI.Editability.Default;
		}

		public void SetShedList(IList<string> shedCodes)
		{
			foreach (var item in shedCodes)
			{
				// Skips codes already present, since the list is set again after every send.
				if (!lueShed.Properties.Items.Contains(item))
					lueShed.Properties.Items.Add(item);
			}
			lueShed.Properties.NullText = string.Empty;
			if (shedCodes.Count > 0)
				lueShed.SelectedItem = shedCodes[0];

		}

		/// <summary>
		/// Set and view-bind the specified <see cref="SendFrxViewObject"/>.
		/// </summary>
		/// <param name="identifier">The <see cref="SendFrxViewObject"/> holding the shed and air waybill details to bind.</param>
		public void SetBindingSource(SendFrxViewObject identifier)
		{
			m_ViewObject = identifier;
			var bindingSource = new BindingSource(m_ViewObject, string.Empty);
			cbmSendFrx.BindingSource = bindingSource;
		}

		public void HostClosed()
		{
			m_Presenter.HostClosed();
		}

		public Interface.Views.IViewInfo GetViewInfo()
		{
			var viewInfo = new Interface.Views.ViewInfo();
			viewInfo.Add("info://viewTypeName", "view://sednFrxMesage/");
			viewInfo.Add("info://caption", "Delete Consignment");

			//initial desired size
			viewInfo.Add("info://requestedSize", new Size(512, 144));

			viewInfo.Add("info://showMaximiseBox", false);
			viewInfo.Add("info://showMinimiseBox", false);

			return viewInfo;
		}

		public void Clear()
		{
			m_ViewObject.Clear();
			// Pushes the emptied values back into the bound controls.
			cbmSendFrx.BindingSource.ResetBindings(false);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (m_FirstShown) // Only do this the first time this view is shown, and not every time we paint it.
				return;

			m_FirstShown = true;
			// With a single shed already selected, focus goes straight to the master field.
			if (lueShed.Properties.Items != null && lueShed.Properties.Items.Count == 1)
			{
				txtMaster.Focus();
			}
		}

		bool ISendFrxView.Validate()
		{
			// Runs the control's own WinForms validation, which for the OnValidation shed binding
			// writes a pending selection into the view object before the presenter checks it.
			return Validate();
		}
	}
}

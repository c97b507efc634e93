/*
 * Edits a new account and its first-level address through two binding managers, one bound to
 * Account and one to AccountAddress. Assigning Presenter binds the OK, Cancel and country lookup
 * controls to the presenter's commands, and HostClosed unbinds them, so Presenter must be set
 * before the host raises its close events. SetBindingSource feeds both managers: the account
 * manager gets the given source and the address manager gets a new source over the current
 * account's Addresses.
 */
#region

using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.UI.WinForms;

#endregion

namespace CYRETIX.Sequoia.Client.Crm.AddAccountToCrmEditor {
	public partial class AddAccountToCrmView : UserControl, IAddAccountToCrmView, IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing {
		private IAddAccountToCrmPresenter m_Presenter;
		#region IAddAccountToCrmView Members

		public IAddAccountToCrmPresenter Presenter {
			get { return m_Presenter; }
			// Each assignment runs OnPresenterReady, which binds the controls to this presenter's
			// commands.
			set {
				m_Presenter = value;
				OnPresenterReady();
			}
		}

		public AddAccountToCrmView() {
			InitializeComponent();
		}

		/// <summary>
		/// Adds the country code box to the address bindings, with a converter built on
		/// persistenceController, alongside the designer's descriptors.
		/// </summary>
		public void SetCustomBindings(IPersistenceController persistenceController) {
			EntityPropertyDescriptors.AccountAddressPropertyDescriptor descriptor = EntityPropertyDescriptors.AccountAddress;
			cbmAccountAddress.Descriptors.Add(
				new ControlBindingDescriptor(txtCountryCode, typeof(AccountAddress), descriptor.Country.Name,
					new IsoCountryCodeDataConverter(persistenceController)));
		}

		private void OnPresenterReady() {
			SimpleButtonClickCommandBinder.Bind(Presenter.AcceptChangesCommand, btnOk);
			SimpleButtonClickCommandBinder.Bind(Presenter.CancelChangesCommand, btnCancel);
			// Both lookup bindings pass the control's current text to the command as
			// EventArgs<string>.
			ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupCountryCommand, beCountryName,
				x => new EventArgs<string>(x.Text));
			TextBoxCoreLookupCommandBinder.Bind(Presenter.LookupCountryCommand, txtCountryCode, x => new EventArgs<string>(x.Text));
		}
		#endregion

		#region IViewInfoProvider Members
		public IViewInfo GetViewInfo() {
			IViewInfo viewInfo = new ViewInfo();

			viewInfo.Add("info://caption", "Add to CRM");
			viewInfo.Add("info://requestedSize", new Size(479, 330));

			return viewInfo;
		}
	  #endregion

		public void SetBindingSource(BindingSource bindingSource) {
			cbmAccount.BindingSource = bindingSource;
			// Current must be an Account: the cast throws on any other type, and a null Current
			// fails on reading Addresses.
			var bs = new BindingSource(((Account) bindingSource.Current).Addresses, string.Empty);
			cbmAccountAddress.BindingSource = bs;
		}

		public void HostClosing(ref bool cancel) {
			Presenter.HostClosing(ref cancel);
		}

		/// <summary>
		/// The presenter is told first; then the four controls bound in OnPresenterReady are
		/// unbound.
		/// </summary>
		public void HostClosed() {
			Presenter.HostClosed();

			SimpleButtonClickCommandBinder.Unbind(btnOk);
			SimpleButtonClickCommandBinder.Unbind(btnCancel);

			ButtonEditButtonClickedCommandBinder.Unbind(beCountryName);
			TextBoxCoreLookupCommandBinder.Unbind(txtCountryCode);
		}
		
		/// <summary>
		/// Hooked to beCountryName.KeyDown, yet it looks up txtCountryCode's text; only the
		/// OemQuestion key triggers it.
		/// </summary>
		private void OnTxtCountryCodeKeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode != Keys.OemQuestion) {
				return;
			}

			Presenter.LookupCountryCommand.Execute(txtCountryCode.Text);
			e.Handled = true;
		}
	}

	
}

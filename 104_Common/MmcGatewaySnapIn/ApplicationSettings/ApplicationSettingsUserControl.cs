using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Cns.Common.Properties;
using CYRETIX.Sequoia.MmcFramework;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
	public partial class ApplicationSettingsUserControl : UserControl, IApplicationSettingsUserControl, IMmcHostedView
	{
		#region Properties

		protected IApplicationSettingsPresenter Presenter { get; private set; }
		IMmcHostedPresenter IMmcHostedView.Presenter { get { return Presenter; } }

		#endregion

		#region Constructors

		public ApplicationSettingsUserControl(IApplicationSettingsPresenter presenter)
		{
			Presenter = presenter;
			InitializeComponent();
		}

		#endregion

		#region Public UI Methods

		/// <summary>
		/// Called immediately after loading/constructing UserControl
		/// </summary>
		/// <param name="parentNode"></param>
		public void DefaultControls(ScopeNode parentNode)
		{
			cbmApplicationSettings.BindingSource = Presenter.BindingSource;

			OnUseProxyCheckBoxCheckedChanged(null, null);
		}

		public bool SaveData()
		{
			return Presenter.Save();
		}

		public void UpdateParentNode()
		{
		}

		public Collection<string> GetErrorList()
		{
			var errorList = Presenter.GetErrorList();

			if (chkUseProxy.Checked)
			{
				// Verify passwords.
				if (txtVerifyPassword.Text != txtProxyPassword.Text)
				{
					errorList.Add(Resources.CnsGatewaySettingsApplicationProxyPasswordsDoNotMatchMessage);
				}
			}

			return errorList;
		}

		/// <summary>
		/// Called in the event that a node has been selected, but key node settings have not yet
		/// been created.  This allows a user to enter certain information, and have the UI thread 
		/// create the necessary records.
		/// </summary>
		/// <remarks>
		/// This is often used for Service Configuration.
		/// </remarks>
		/// <param name="parentNode"></param>
		public void SetUpBlankRecord(ScopeNode parentNode)
		{
		}

		#endregion

		public void SetPasswordVerification(string password)
		{
			txtVerifyPassword.Text = password;
		}

		private void OnUseProxyCheckBoxCheckedChanged(object sender, System.EventArgs e)
		{
			var editability = chkUseProxy.Checked ? Editability.ReadWrite : Editability.ReadOnly;
			SetEditability(txtProxyServerName, editability);
			SetEditability(nudProxyPort, editability);
			SetEditability(txtProxyLoginName, editability);
			SetEditability(txtProxyPassword, editability);
			txtVerifyPassword.Enabled = (editability == Editability.ReadWrite);
		}

		private void SetEditability(Control control, Editability editability)
		{
			var bindingDescriptor = (BindingDescriptor)cbmApplicationSettings.Descriptors.Get(control);
			var dataConverter = bindingDescriptor.DataConverter;
			dataConverter.Editability = editability;
		}

		public void SetGatewayServiceManagementControl(Control control)
		{
			SuspendLayout();
			pnlGatewayControl.Controls.Add(control);
			control.Dock = DockStyle.Fill;
			ResumeLayout();
		}
	}
}

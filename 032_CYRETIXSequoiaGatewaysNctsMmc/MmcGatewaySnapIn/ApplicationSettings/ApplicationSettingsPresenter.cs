// Written for the build: the NCTS snap-in's application settings page, which its NctsGatewayNode hosts and no file of the first commit
// holds; the CNS snap-in's page (104, ApplicationSettingsPresenter.cs) for the same settings of the NCTS gateway (069), without the mailbox URI.
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Common.Winforms.WindowsServiceControl;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Ncts.Common;
using CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration;
using CYRETIX.Sequoia.Gateways.Ncts.Common.Properties;

namespace CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
	/// <summary>
	/// Binds the NCTS gateway settings to the settings user control through a BindingSource, and
	/// places a Windows service runner control in that view.
	/// </summary>
	public class ApplicationSettingsPresenter : IApplicationSettingsPresenter
	{
		#region Properties

		// Public
		public object View { get { return ApplicationSettingsUserControl; } }
		public IApplicationSettingsUserControl ApplicationSettingsUserControl { get; private set; }
		public NctsGatewaySettings NctsGatewaySettings { get; private set; }

		public BindingSource BindingSource { get; private set; }

		// Protected
		protected IWindowsServiceRunnerPresenter WindowsServiceRunnerPresenter { get; private set; }

		// Private
		private const string NctsGatewayNameIdentifier = "asmnctsgw";

		#endregion

		#region Constructors

		public ApplicationSettingsPresenter(NctsGatewaySettings  nctsGatewaySettings)
		{
			NctsGatewaySettings = nctsGatewaySettings;
			// The view is created before SetupBindingSource because that method writes the stored
			// password into the view's verify box.
			ApplicationSettingsUserControl = new ApplicationSettingsUserControl(this);

			SetupBindingSource();
			SetGatewayManagementControl();

			(View as Control).Text = Resources.ApplicationSettingsTabName;
			// DefaultControls gives the view's binding manager the BindingSource, so it must run
			// after SetupBindingSource.
			ApplicationSettingsUserControl.DefaultControls(null);
		}

		#endregion

		#region Public Methods

		public bool Save()
		{
			// EndEdit pushes pending control edits into the settings object before they are saved.
			BindingSource.EndEdit();
			NctsGatewaySettings.SaveChanges();
			// The settings are reread and rebound so the page shows the stored values.
			NctsGatewaySettings.ReadSettings();
			BindingSource.DataSource = NctsGatewaySettings;
			// Returns true in every case.
			return true;
		}

		public Collection<string> GetErrorList()
		{
			var errorList = new Collection<string>();
			// This ensures validation sees the latest edits.
			BindingSource.EndEdit();
			foreach (var result in NctsGatewaySettings.ValidateApplicationSettings())
			{
				errorList.Add(result.ErrorMessage);
			}
			return errorList;
		}

		#endregion

		#region Private Methods

		private void SetGatewayManagementControl()
		{
			WindowsServiceRunnerPresenter = new WindowsServiceRunnerPresenter(NctsGatewayNameIdentifier,
				Resources.ApplicationSettingsPresenterNctsGatewayFriendlyName);

			ApplicationSettingsUserControl.SetGatewayServiceManagementControl(WindowsServiceRunnerPresenter.View);
		}

		private void SetupBindingSource()
		{
			BindingSource = new BindingSource { DataSource = NctsGatewaySettings };
			// Filling the verify box with the stored password lets an unchanged page pass the
			// password-match check in the control's GetErrorList.
			ApplicationSettingsUserControl.SetPasswordVerification(NctsGatewaySettings.ProxyPassword);
		}

		#endregion

	}
}

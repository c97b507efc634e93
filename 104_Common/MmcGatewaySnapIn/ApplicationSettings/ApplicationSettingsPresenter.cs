/*
 * Presents the CNS gateway application settings as an MMC properties page. The constructor wraps
 * the supplied CnsGatewaySettings in a BindingSource, builds the user control and embeds a Windows
 * service runner for the service with a fixed identifier. Callers then check input through
 * GetErrorList and persist it through Save, and both commit pending control edits first.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Common.Winforms.WindowsServiceControl;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Cns.Common;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;
using CYRETIX.Sequoia.Gateways.Cns.Common.Properties;

namespace CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
	public class ApplicationSettingsPresenter : IApplicationSettingsPresenter
	{
		#region Properties

		// Public
		public object View { get { return ApplicationSettingsUserControl; } }
		public IApplicationSettingsUserControl ApplicationSettingsUserControl { get; private set; }
		public CnsGatewaySettings CnsGatewaySettings { get; private set; }

		public BindingSource BindingSource { get; private set; }

		// Protected
		protected IWindowsServiceRunnerPresenter WindowsServiceRunnerPresenter { get; private set; }

		// Private
		private const string CnsGatewayNameIdentifier = "asmcnsgw";

		#endregion

		#region Constructors

		/// <summary>
		/// The user control receives this presenter before BindingSource exists, so anything it
		/// reads from the presenter during its own construction sees BindingSource as null.
		/// </summary>
		public ApplicationSettingsPresenter(CnsGatewaySettings  cnsGatewaySettings)
		{
			CnsGatewaySettings = cnsGatewaySettings;
			ApplicationSettingsUserControl = new ApplicationSettingsUserControl(this);

			SetupBindingSource();
			SetGatewayManagementControl();

			(View as Control).Text = Resources.ApplicationSettingsTabName;
			ApplicationSettingsUserControl.DefaultControls(null);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Commits pending edits to the settings object, saves them, rereads the settings and
		/// reassigns the data source so the controls show the reloaded values; returns true
		/// whenever no call throws.
		/// </summary>
		public bool Save()
		{
			BindingSource.EndEdit();
			CnsGatewaySettings.SaveChanges();
			CnsGatewaySettings.ReadSettings();
			BindingSource.DataSource = CnsGatewaySettings;
			return true;
		}

		/// <summary>
		/// EndEdit runs first so validation sees the values now in the controls; an empty
		/// collection means no errors.
		/// </summary>
		public Collection<string> GetErrorList()
		{
			var errorList = new Collection<string>();
			BindingSource.EndEdit();
			foreach (var result in CnsGatewaySettings.ValidateApplicationSettings())
			{
				errorList.Add(result.ErrorMessage);
			}
			return errorList;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The runner's view is handed to the settings control to display.
		/// </summary>
		private void SetGatewayManagementControl()
		{
			WindowsServiceRunnerPresenter = new WindowsServiceRunnerPresenter(CnsGatewayNameIdentifier,
				Resources.ApplicationSettingsPresenterCnsGatewayFriendlyName);

			ApplicationSettingsUserControl.SetGatewayServiceManagementControl(WindowsServiceRunnerPresenter.View);
		}

		private void SetupBindingSource()
		{
			BindingSource = new BindingSource { DataSource = CnsGatewaySettings };
			ApplicationSettingsUserControl.SetPasswordVerification(CnsGatewaySettings.ProxyPassword);
		}

		#endregion

	}
}

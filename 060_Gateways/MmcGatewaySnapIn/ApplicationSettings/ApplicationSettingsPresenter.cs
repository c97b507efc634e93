using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Common.Winforms.WindowsServiceControl;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.Gateways.Dormelio.Common.Properties;
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.Gateways.Dormelio.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
    /// <summary>
    /// ApplicationSettingsPresenter.
    /// </summary>
    public class ApplicationSettingsPresenter : IApplicationSettingsPresenter, IMmcHostedPresenter
    {
        private const string DormelioGatewayNameIdentifier = "asmccsukgw";

        /// <summary>
        /// Gets the view.
        /// </summary>
        public object View
        {
            get { return ApplicationSettingsUserControl; }
        }

        /// <summary>
        /// Gets the application settings user control.
        /// </summary>
        /// <value>The application settings user control.</value>
        public IApplicationSettingsUserControl ApplicationSettingsUserControl { get; private set; }

        /// <summary>
        /// Get DORMELIO Gateway Settings
        /// </summary>
        public CcsukGatewaySettings CcsukGatewaySettings { get; private set; }
        
        /// <summary>
        /// Gets the binding source.
        /// </summary>
        /// <value>The binding source.</value>
        public BindingSource BindingSource { get; private set; }

        /// <summary>
        /// Gets or sets the windows service runner presenter.
        /// </summary>
        /// <value>The windows service runner presenter.</value>
        protected IWindowsServiceRunnerPresenter WindowsServiceRunnerPresenter { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationSettingsPresenter"/> class.
        /// </summary>
        /// <param name="dormelioGatewaySettings">The DORMELIO gateway settings.</param>
        public ApplicationSettingsPresenter(CcsukGatewaySettings dormelioGatewaySettings)
        {
            CcsukGatewaySettings = dormelioGatewaySettings;
            
            ApplicationSettingsUserControl = new ApplicationSettingsUserControl(this);

            SetupBindingSource();
            SetGatewayManagementControl();

            ((Control)View).Text = Resources.ApplicationSettingsTabName;
            ApplicationSettingsUserControl.DefaultControls(null);
        }

        /// <summary>
        /// Sets the gateway management control.
        /// </summary>
        private void SetGatewayManagementControl()
        {

            WindowsServiceRunnerPresenter = new WindowsServiceRunnerPresenter(DormelioGatewayNameIdentifier, Resources.ApplicationSettingsPresenterDormelioGatewayFriendlyName);
            ApplicationSettingsUserControl.SetGatewayServiceManagementControl(WindowsServiceRunnerPresenter.View);
        }

        /// <summary>
        /// Sets up binding source.
        /// </summary>
        private void SetupBindingSource()
        {
            BindingSource = new BindingSource { DataSource = CcsukGatewaySettings };
            ApplicationSettingsUserControl.SetPasswordVerification(CcsukGatewaySettings.Password);
        }

        /// <summary>
        /// Tells PropertyPages to save their settings
        /// </summary>
        public bool Save()
        {
            BindingSource.EndEdit();
            CcsukGatewaySettings.SaveChanges();
            CcsukGatewaySettings.ReadSettings();
            return true;
        }

        /// <summary>
        /// Implement to display custom Error dialogue box
        /// </summary>
        /// <returns></returns>
        public Collection<string> GetErrorList()
        {
            Collection<string> errors = new Collection<string>();
            BindingSource.EndEdit();

            foreach (IFailedValidationResult result in CcsukGatewaySettings.ValidateThis())
            {
                errors.Add(result.ErrorMessage);
            }

            return errors;
        }

    }
}

/*
 * Presents the gateway's Application Settings tab. The tab holds no editable data and only hosts a
 * control for managing the gateway's Windows service. The constructor builds the user control
 * first, then creates a service runner presenter and embeds its view in that control, then sets
 * the tab caption. Save and GetErrorList always report success with nothing done.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Common.Winforms.WindowsServiceControl;
using CYRETIX.Sequoia.Gateways.Helios.Mmc.Constants;
using CYRETIX.Sequoia.Gateways.Helios.Mmc.Properties;

namespace CYRETIX.Sequoia.Gateways.Helios.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
    public class ApplicationSettingsPresenter : IApplicationSettingsPresenter
    {
        /// <summary>
        /// Service identifier passed to the service runner presenter, alongside the friendly name
        /// from resources.
        /// </summary>
        private const string HeliosGatewayNameIdentifier = "asmheliosgw";

        public bool Save()
        {
            // No DTO and nothing to save
            return true;
        }

        public Collection<string> GetErrorList()
        {
            //No record set, no errors to report
            return new Collection<string>();
        }

        public object View
        {
            get { return ApplicationSettingsUserControl; }
        }

        public IApplicationSettingsUserControl ApplicationSettingsUserControl { get; private set; }
        public BindingSource BindingSource { get; private set; }
        protected IWindowsServiceRunnerPresenter WindowsServiceRunnerPresenter { get; private set; }


        /// <summary>
        /// The user control must exist before SetGatewayManagementControl runs, because that method
        /// hands the runner's view to it. The cast of View to Control holds because the concrete
        /// control is a UserControl.
        /// </summary>
        public ApplicationSettingsPresenter()
        {
            ApplicationSettingsUserControl = new ApplicationSettingsUserControl(this);

            SetGatewayManagementControl();

            ((Control)View).Text = Resources.ApplicationSettingsTabName;

            ApplicationSettingsUserControl.DefaultControls(null);
        }

        private void SetGatewayManagementControl()
        {
            WindowsServiceRunnerPresenter = new WindowsServiceRunnerPresenter(HeliosGatewayNameIdentifier, Resources.ApplicationSettingsPresenterHeliosGatewayFriendlyName);

            ApplicationSettingsUserControl.SetGatewayServiceManagementControl(WindowsServiceRunnerPresenter.View);

        }
    }
}

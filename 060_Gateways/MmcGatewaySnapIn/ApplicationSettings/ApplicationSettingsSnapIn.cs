/*
 * Defines the view and presenter contracts for the gateway application settings page. The
 * presenter exposes its view, the gateway settings object and a BindingSource. The presenter can
 * give the view a service-management control and a password for verification.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Dormelio.Common;
using CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Gateways.Dormelio.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
    public interface IApplicationSettingsUserControl : IPropertiesUserControl
    {
        void SetGatewayServiceManagementControl(Control control);
        void SetPasswordVerification(string password);
    }

    public interface IApplicationSettingsPresenter : IMmcHostedPresenter
    {
        IApplicationSettingsUserControl ApplicationSettingsUserControl { get; }
        CcsukGatewaySettings CcsukGatewaySettings { get; }
        BindingSource BindingSource { get; }
    }
}

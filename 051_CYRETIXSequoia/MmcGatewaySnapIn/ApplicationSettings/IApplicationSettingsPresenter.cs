/*
 * Extends the hosted-presenter contract so callers can reach the settings user control it owns.
 */
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.Gateways.Helios.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
    public interface IApplicationSettingsPresenter : IMmcHostedPresenter
    {
        IApplicationSettingsUserControl ApplicationSettingsUserControl { get; }
    }
}

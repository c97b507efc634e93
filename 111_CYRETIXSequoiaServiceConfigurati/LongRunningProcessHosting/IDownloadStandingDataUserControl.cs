/*
 * View contract that lets a presenter enable or disable its button.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.LongRunningProcessHosting
{
    public interface IDownloadStandingDataUserControl
    {
        void ToggleButton(bool enabled);
    }
}

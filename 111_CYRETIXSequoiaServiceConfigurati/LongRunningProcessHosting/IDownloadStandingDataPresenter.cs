/*
 * Presenter contract for a hosted panel that can start a standing data download.
 */
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.LongRunningProcessHosting
{
    public interface IDownloadStandingDataPresenter : IMmcHostedPresenter
    {
        void BeginDownload();
    }
}

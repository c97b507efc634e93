/*
 * Contract for a download job that starts, stops, or begins a download on demand.
 */
namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StandingDataDownload
{
    public interface IStandingDataDownloadController
    {
        void Start();
        void Stop();
        void InitiateDownload();
    }
}

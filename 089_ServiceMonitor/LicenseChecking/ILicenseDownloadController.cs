namespace CYRETIX.Sequoia.ServiceMonitor.LicenseChecking
{
    /// <summary>
    /// Interface for a class that enables a license to be downloaded.  Such a class 
    /// could be an implementation that runs as a job on a timer, or an interactive 
    /// UI.
    /// </summary>
    public interface ILicenseDownloadController
    {
        /// <summary>
        /// Start the License Download.
        /// </summary>
        void Start();

        /// <summary>
        /// Stop the License Download.
        /// </summary>
        void Stop();
    }
}

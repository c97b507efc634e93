using System.IO;

namespace CYRETIX.Sequoia.Server.Client.ClientDownloadService
{
    /// <summary>
    /// Contract for communicating with the client downloader service
    /// </summary>
    public interface IClientDownloadServiceClient : IServiceClient
    {
        /// <summary>
        /// Gets the latest version number of the client
        /// </summary>
        string GetLatestVersion();

        /// <summary>
        /// Gets a stream containing the latest client compressed zip file to be downloaded
        /// </summary>
        Stream GetLatest();
    }
}

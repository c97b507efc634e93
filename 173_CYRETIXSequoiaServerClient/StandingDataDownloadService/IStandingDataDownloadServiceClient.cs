namespace CYRETIX.Sequoia.Server.Client.StandingDataDownloadService
{
    using System.IO;

    /// <summary>
    /// Service client for the Standing Data Download Service
    /// </summary>
    public interface IStandingDataDownloadServiceClient : IServiceClient
    {
        /// <summary>
        /// Gets the latest version number for standing data
        /// </summary>
        /// <param name="isTest">
        /// True to get latest version number for test system.
        /// False to get latest version number for live system.
        /// </param>
        /// <returns>
        /// Latest version number of standing data for test system if isTest is true.
        /// Latest version number of standing data for live system if isTest is false.
        /// Empty string if there is no standing data or it does not exist.
        /// </returns>
        string GetLatestVersionNumber(bool isTest);

        /// <summary>
        /// Gets the latest standing data
        /// </summary>
        /// <param name="isTest">
        /// True to get latest test standing data.
        /// False to get latest live standing data.
        /// </param>
        /// <returns>
        /// Stream containing standing data for test if isTest is true.
        /// Stream containing standing data for live if isTest is false.
        /// Stream is zero if the file does not exist.
        /// </returns>
        Stream GetLatest(bool isTest);
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.ClientDownloadService.ServiceContracts
{
    using System.IO;
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.ClientDownloadService.DataContracts;

    /// <summary>
    /// The clientDownload service contract.
    /// </summary>
    [ServiceContract]
    public interface IClientDownloadService
    {
        /// <summary>
        /// Gets details of the latest version of the application.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The latest version.
        /// </returns>
        [OperationContract]
        GetLatestVersionResponse GetLatestVersion(GetLatestVersionRequest request);

        /// <summary>
        /// Gets the latest version, in full.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// Stream containing the installer.
        /// </returns>
        [OperationContract]
        Stream GetLatest(GetLatestRequest request);
    }
}

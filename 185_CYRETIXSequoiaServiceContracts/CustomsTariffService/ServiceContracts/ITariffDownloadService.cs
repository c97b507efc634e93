/*
 * Declares the WCF contract used to download tariff data: a manifest, the tariff itself,
 * individual files, and tariff application versions and archives.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts
{
    #region

    using System.IO;
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;

    #endregion

    [ServiceContract]
    public interface ITariffDownloadService
    {
        /// <summary>
        /// Gets the current catalogue for tariff updates.
        /// </summary>
        /// <returns>
        /// The tariff download catalogue
        /// </returns>
        [OperationContract]
        GetManifestResponse GetManifest(GetManifestRequest request);

        /// <summary>
        /// Gets the databook.
        /// </summary>
        /// <returns>
        /// The tariff databook
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(TariffDownloadFailedInvalidVersionSpecified))]
        Stream GetTariff(GetTariffRequest request);

        /// <summary>
        /// GetFile and GetFiles take the same request types as the operations of the same name on
        /// ICustomsTariffService, so any change to those types affects both contracts.
        /// </summary>
        [OperationContract]
        Stream GetFile(GetFileRequest request);

        [OperationContract]
        GetFilesResponse GetFiles(GetFilesRequest request);

        [OperationContract]
        GetLatestTariffApplicationVersionResponse GetLatestTariffApplicationVersion(GetLatestTariffApplicationVersionRequest request);

        [OperationContract]
        Stream GetTariffApplicationZip(GetTariffApplicationZipRequest request);

        /// <summary>
        /// Echo also returns a Stream, so its reply is raw bytes rather than a serialized response.
        /// </summary>
        [OperationContract]
        Stream Echo(EchoRequest request);
    }
}

/*
 * Declares a request-reply WCF contract for fetching the latest standing-data version number and
 * the latest data itself as streams.
 */
using System.IO;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.StandingDataDownloadService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.StandingDataDownloadService.ServiceContracts
{
    /// <summary>
    /// Defines the functionality exposed by the Download Service.
    /// </summary>
    [ServiceContract]
    public interface IStandingDataDownloadService
    {
        /// <summary>
        /// No TransactionFlow attribute appears in this contract, so none of its three calls
        /// accepts a client transaction.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetVersionNumberResponse GetLatestVersionNumber(GetVersionNumberRequest request);

        [OperationContract(IsOneWay = false)]
        Stream GetLatest(GetLatestVersionRequest request);

        [OperationContract(IsOneWay = false)]
        Stream GetLatestStandingData(GetLatestStandingDataRequest request);
    }
}

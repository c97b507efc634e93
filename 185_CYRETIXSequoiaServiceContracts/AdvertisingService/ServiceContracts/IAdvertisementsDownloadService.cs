/*
 * WCF contract with one request-reply operation that takes the empty request and returns a
 * response holding advertisement records.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.AdvertisingService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.AdvertisingService.ServiceContracts
{
    [ServiceContract()]
    public interface IAdvertisementsDownloadService
    {
        [OperationContract]
        GetAdvertisementsResponse GetAdvertisements(GetAdvertisementsRequest request);
    }
}

/*
 * WCF contract for a cache with three request-reply operations, Put, Expire and Get, each
 * exchanging its own request and response types.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CacheService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.CacheService.ServiceContracts
{
    [ServiceContract]
    public interface ICacheService
    {
        [OperationContract]
        PutResponse Put(PutRequest request);

        [OperationContract]
        ExpireResponse Expire(ExpireRequest request);

        [OperationContract]
        GetResponse Get(GetRequest request);
    }
}

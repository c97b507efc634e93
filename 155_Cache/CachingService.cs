/*
 * Implements ICacheService by forwarding each request's key, and for Put also the value and time
 * to live, to the injected data provider. Get returns the provider's value unchanged, while Put
 * and Expire return empty responses.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CacheService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CacheService.ServiceContracts;

namespace CYRETIX.Sequoia.CacheService
{
    /// <summary>
    /// With PerCall, each request gets a new instance, and each instance receives a provider
    /// through its constructor.
    /// </summary>
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class CachingService : ICacheService
    {
        private readonly ICachingServiceDataProvider m_DataProvider;
        
        public CachingService(ICachingServiceDataProvider dataProvider)
        {
            m_DataProvider = dataProvider;
        }

        public PutResponse Put(PutRequest request)
        {
            m_DataProvider.StoreValueInCache(request.Key, request.Value, request.TimeToLive);
            return new PutResponse();
        }

        public ExpireResponse Expire(ExpireRequest request)
        {
            m_DataProvider.RemoveValueFromCache(request.Key);
            return new ExpireResponse();
        }

        public GetResponse Get(GetRequest request)
        {
            var value = m_DataProvider.GetValueFromCache(request.Key);
            return new GetResponse {Value = value};
        }
    }
}

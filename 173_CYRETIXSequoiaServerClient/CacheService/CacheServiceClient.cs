/*
 * Cache service client: each of its operations opens a short-lived proxy from ServiceClient, sends
 * one request (put with a time to live, expire, or get by key) and disposes the proxy when the
 * using block ends, even when the call throws.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Contracts.CacheService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CacheService.ServiceContracts;
using System;

namespace CYRETIX.Sequoia.Server.Client.CacheService
{
    public class CacheServiceClient : ServiceClient<ICacheService>, ICacheServiceClient
    {
        public CacheServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
        }

        public CacheServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
        }

        public void Put(string key, string value, TimeSpan timeToLive)
        {
            using (var disposableProxy = GetDisposableProxy())
            {
                disposableProxy.Channel.Put(new PutRequest() { Key = key, Value = value, TimeToLive = timeToLive });
            }
        }

        public void Expire(string key)
        {
            using (var disposableProxy = GetDisposableProxy())
            {
                disposableProxy.Channel.Expire(new ExpireRequest() { Key = key });
            }
        }

        public string Get(string key)
        {
            using (var disposableProxy = GetDisposableProxy())
            {
                // Returns only the Value of the response; no other response fields reach the
                // caller.
                return disposableProxy.Channel.Get(new GetRequest() { Key = key }).Value;
            }
        }
    }
}

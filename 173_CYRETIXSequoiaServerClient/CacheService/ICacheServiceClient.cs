/*
 * Cache client contract for storing, expiring and reading string values by key, each stored with a
 * time-to-live.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.CacheService
{
    public interface ICacheServiceClient : IServiceClient
    {
        void Put(string key, string value, TimeSpan timeToLive);

        void Expire(string key);

        string Get(string key);
    }
}

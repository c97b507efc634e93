/*
 * Stores, removes and reads string values by string key, each stored value having its own time to
 * live.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface ICachingServiceDataProvider
    {
        void StoreValueInCache(string key, string value, TimeSpan timeToLive);
        void RemoveValueFromCache(string key);
        string GetValueFromCache(string key);
    }
}

/*
 * Contract for getting a data cache by category name, optionally with a default time to live for
 * its entries.
 */
namespace CYRETIX.Sequoia.Common.CommonCaching {
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Caching;
    using Microsoft.Practices.Unity;

    public interface IDataCacheFactory {
        IDataCache GetDataCache(string categoryName);
        IDataCache GetDataCache(string categoryName, TimeSpan defaultTimeToLive);
    }
}

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.CacheProvider
{
   using System;
   using System.Reflection;
   using CYRETIX.Common.Logging;
   using CYRETIX.Sequoia.Server.Client;
   using CYRETIX.Sequoia.Server.Client.CacheService;

   /// <summary>
   /// To fetch and set the local cache
   /// </summary>
   internal class LookupsCacheProvider
   {
      #region Fields

      private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
         MethodBase.GetCurrentMethod().DeclaringType);
      private readonly IServiceClientFactory m_ServiceClientFactory;

      #endregion

      #region Constructor

      /// <summary>
      /// Initializes a new instance of the <see cref="LookupsCacheProvider" /> class.
      /// </summary>
      /// <param name="serviceClientFactory">Service client factory</param>
      public LookupsCacheProvider(IServiceClientFactory serviceClientFactory)
      {
         this.m_ServiceClientFactory = serviceClientFactory;
      }

      #endregion

      #region Private Fields

      private ICacheServiceClient m_CacheServiceClient;

      #endregion
      #region Private Properties

      /// <summary>
      /// The cache service client.
      /// </summary> 
      private ICacheServiceClient CacheServiceClient
      {
         get
         {
            return m_CacheServiceClient ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>());
         }
      }

      #endregion

      #region Internal Methods

      /// <summary>
      /// To get the value of a cache item.
      /// </summary>
      /// <param name="cacheKey">Reference token which identifies the cache item.</param>
      /// <returns>Data present within the cache item.</returns>
      internal string GetCache(string cacheKey)
      {
         Logger.Debug(x=>x.Message("Querying cache for existing entry with cacheKey: [{0}]"
                                   ,cacheKey));
         return CacheServiceClient.Get(cacheKey);
      }

      /// <summary>
      /// To set the data within a cache item.
      /// </summary>
      /// <param name="cacheKey">Reference token which identifies the cache item.</param>
      /// <param name="cacheValue">Value to be stored within the cache item.</param>
      /// <param name="timeToLive">Duration for which the data has to be stored with the cache item.</param>
      internal void SaveCache(string cacheKey, string cacheValue, TimeSpan timeToLive)
      {
         Logger.Debug(x => x.Message("About to store retrieved data with Key: [{0}]. Cache value is: [{1}]", cacheKey, cacheValue));
         CacheServiceClient.Put(cacheKey, cacheValue, timeToLive);
      }
      #endregion
   }
}

/*
 * Four CTC lookup getters that all use the same cache-aside flow. Each reads a raw JSON string
 * from m_CacheProvider under its own fixed key. On a hit, the JSON is deserialized through
 * m_JsonToDtoContainerMapper and the container's list is returned. On a miss, the JSON comes from
 * FetchData for a lookup endpoint path, is deserialized the same way, and is cached for 24 hours
 * only if it yields at least one item. An empty fetch or an empty list returns a new empty list
 * and caches nothing, so the next call tries Helios again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.HeliosLookupDataProvider.CacheProvider;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{

    /// <summary>
    /// This class performs data manipulation for Helios system lookups. 
    /// This application provides the requested look up data by caching at a local instance for 24 hours.
    /// If the requested lookup data is not available locally, this application retrieves the lookup by calling the Helios gateway. This call is cached for 24 hours.
    /// </summary>
    public partial class DataProvider : IHeliosLookupsDataProvider
    {
        /// <summary>
        /// Get CTC Transport Charges Method of Payment Codes from cache. If cache is empty, fetches from Helios.
        /// </summary>
        public IList<CtcTransportChargesMethodOfPaymentLookupDto> GetCtcTransportChargesMethodOfPaymentLookups()
        {
            // This key must match the one passed to SaveCache below, or fetched data is stored but
            // never read back.
            string cacheKey = "ICtcTransportChargesMethodOfPaymentLookup";

            // The cache holds the raw JSON text rather than DTOs, so every hit pays the
            // deserialization cost again.
            var cacheResult = m_CacheProvider.GetCache(cacheKey);

            // A null or empty cached string counts as a miss and falls through to the Helios
            // fetch.
            if (!string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // Unlike the fetch path, this can return null: if the mapper yields no container,
                // the ?. operator passes the null straight through instead of producing an empty
                // list.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcTransportChargesMethodOfPaymentLookupDtoContainer, CtcTransportChargesMethodOfPaymentLookupDto>(cacheResult)?.TransportChargesMethodsOfPayment;
            }

            // Reached only on a cache miss; the endpoint path is repeated literally in the warning
            // below.
            var fetchResult = FetchData("/lookup/ctcTransportChargesMethodOfPayment");

            if (string.IsNullOrEmpty(fetchResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcTransportChargesMethodOfPaymentLookups. This should be investigated.", "/lookup/ctcTransportChargesMethodOfPayment"));
                // Nothing is cached here, so a missing response is retried against Helios on every
                // call until one succeeds.
                return new List<CtcTransportChargesMethodOfPaymentLookupDto>();
            }

            var results = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcTransportChargesMethodOfPaymentLookupDtoContainer, CtcTransportChargesMethodOfPaymentLookupDto>(fetchResult)?.TransportChargesMethodsOfPayment;
            // The check runs on the deserialized list, not the raw string, so JSON such as an
            // empty array or an unmapped shape is never cached.
            if (results == null || !results.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcTransportChargesMethodOfPaymentLookups. This should be investigated."));
                return new List<CtcTransportChargesMethodOfPaymentLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // The original JSON text is stored, not the results list, so a later hit deserializes
            // it with the same container type. For example, a fetch made now stays served from
            // cache for the next 24 hours.
            m_CacheProvider.SaveCache(cacheKey, fetchResult, TimeSpan.FromHours(24));

            // The caller receives the list built from this fetch, not one read back from the
            // cache.
            return results;
        }


        /// <summary>
        /// Get CtcCustomsOfficeOfDeparture Codes from cache. If cache is empty, fetches from Helios.
        /// </summary>
        public IList<CtcOfficeOfDepartureLookupDto> GetCtcCustomsOfficeOfDepartureLookup()
        {
            // Each lookup uses a distinct key so their cached JSON payloads never overwrite each
            // other.
            string cacheKey = "ICtcOfficeOfDepartureLookup";

            var cacheResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // For this lookup the container exposes its items through the
                // CtcCustomsOfficeOfDeparture property; a hit can again return null.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcOfficeOfDepartureLookupDtoContainer, CtcOfficeOfDepartureLookupDto>(cacheResult)?.CtcCustomsOfficeOfDeparture;
            }

            var fetchResult = FetchData("/lookup/ctcOfficeOfDeparture");

            if (string.IsNullOrEmpty(fetchResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcCustomsOfficeOfDepartureLookup. This should be investigated.", "/lookup/ctcOfficeOfDeparture"));
                return new List<CtcOfficeOfDepartureLookupDto>();
            }

            // The list is deserialized from the same container type as the cache-hit path, so
            // cached and fetched data map identically.
            var results = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcOfficeOfDepartureLookupDtoContainer, CtcOfficeOfDepartureLookupDto>(fetchResult)?.CtcCustomsOfficeOfDeparture;
            if (results == null || !results.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcCustomsOfficeOfDepartureLookup. This should be investigated."));
                return new List<CtcOfficeOfDepartureLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // This uses the same 24-hour lifetime and raw-JSON storage as the other getters.
            m_CacheProvider.SaveCache(cacheKey, fetchResult, TimeSpan.FromHours(24));

            return results;
        }


        /// <summary>
        /// Get CTC Type of Location Codes from cache. If cache is empty, fetches from Helios.
        /// </summary>
        public IList<CtcTypeOfLocationLookupDto> GetCtcTypeOfLocationLookups()
        {
            // The key and endpoint name the type of location, but the container property read
            // below is GoodsLocationTypes.
            string cacheKey = "ICtcTypeOfLocationLookup";

            var cacheResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // GoodsLocationTypes is the list returned on a cache hit.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcTypeOfLocationLookupDtoContainer, CtcTypeOfLocationLookupDto>(cacheResult)?.GoodsLocationTypes;
            }

            var fetchResult = FetchData("/lookup/ctcTypeOfLocation");

            if (string.IsNullOrEmpty(fetchResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcTypeOfLocationLookups. This should be investigated.", "/lookup/ctcTypeOfLocation"));
                return new List<CtcTypeOfLocationLookupDto>();
            }

            // An empty GoodsLocationTypes list is treated exactly like a missing one: a warning is
            // logged, an empty list is returned and nothing is cached.
            var results = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcTypeOfLocationLookupDtoContainer, CtcTypeOfLocationLookupDto>(fetchResult)?.GoodsLocationTypes;
            if (results == null || !results.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcTypeOfLocationLookups. This should be investigated."));
                return new List<CtcTypeOfLocationLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // Caching happens only after the list is confirmed non-empty.
            m_CacheProvider.SaveCache(cacheKey, fetchResult, TimeSpan.FromHours(24));

            return results;
        }


        /// <summary>
        /// Get CTC Representative Status Code Codes from cache. If cache is empty, fetches from Helios.
        /// </summary>
        public IList<CtcRepresentativeStatusCodeLookupDto> GetCtcRepresentativeStatusCodeLookups()
        {
            // The key, endpoint path, container type and result property must all change together
            // when this lookup is edited.
            string cacheKey = "ICtcRepresentativeStatusCodeLookup";

            var cacheResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // RepresentativeStatusCodes is the container property holding this lookup's items.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcRepresentativeStatusCodeLookupDtoContainer, CtcRepresentativeStatusCodeLookupDto>(cacheResult)?.RepresentativeStatusCodes;
            }

            var fetchResult = FetchData("/lookup/ctcRepresentativeStatusCode");

            if (string.IsNullOrEmpty(fetchResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcRepresentativeStatusCodeLookups. This should be investigated.", "/lookup/ctcRepresentativeStatusCode"));
                return new List<CtcRepresentativeStatusCodeLookupDto>();
            }

            var results = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcRepresentativeStatusCodeLookupDtoContainer, CtcRepresentativeStatusCodeLookupDto>(fetchResult)?.RepresentativeStatusCodes;
            // A null container or list and an empty list both end in an empty result rather than
            // an exception.
            if (results == null || !results.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcRepresentativeStatusCodeLookups. This should be investigated."));
                return new List<CtcRepresentativeStatusCodeLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // Saving after validation means a bad Helios response never displaces nothing with
            // garbage in the cache.
            m_CacheProvider.SaveCache(cacheKey, fetchResult, TimeSpan.FromHours(24));

            return results;
        }
    }
}

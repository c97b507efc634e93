/*
 * Supplies four lookup lists (customs transit offices, guarantee types, departure authorisation
 * types and currency codes), each read through the shared cache provider before falling back to
 * the Helios endpoint. Every method follows the same sequence: it checks its own cache key,
 * deserializes cached JSON if present, and otherwise calls FetchData, maps the JSON into a
 * container DTO and takes one list property from it. Raw JSON, not DTOs, is cached for 24 hours,
 * and only after mapping yields at least one item, so empty or failed fetches are retried on the
 * next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.HeliosLookupDataProvider.CacheProvider;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
    /// <summary>
    /// Provides access to manage lookup endpoint in Helios.
    /// </summary>
    public partial class DataProvider : IHeliosLookupsDataProvider
    {
        /// <summary>
        /// Gets the Ctc CustomsOfficeTransit lookups.
        /// </summary>
        /// <returns>An list of Ctc CustomsOfficeTransit Lookups.</returns>
        public IList<CtcCustomsOfficeTransitLookupDto> GetCtcCustomsOfficeTransitLookups()
        {
            // The key must stay distinct from the other lookup keys, since all of them share one
            // cache provider and a clash would let one lookup deserialize another's JSON.
            const string cacheKey = "ICtcCustomsOfficeTransitLookup";

            var cachedResult = m_CacheProvider.GetCache(cacheKey);

            // A null or empty cache value counts as a miss, so an empty string never reaches the
            // mapper.
            if (!string.IsNullOrEmpty(cachedResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results", new object[0]));
                // The cached JSON is mapped the same way as a fresh response, so every hit pays
                // the deserialization cost again. This branch returns the property as mapped,
                // without the non-empty check applied to fetched data below.
                var result = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcCustomsOfficeTransitLookupDtoContainer, CtcCustomsOfficeTransitLookupDto>(cachedResult)?.CustomsOfficeTransit;
                return result;
            }

            var endpoint = "/lookup/ctcCustomsOfficeTransit";
            // Reached only on a cache miss; the endpoint path is relative and resolved by
            // FetchData.
            var jsonResult = FetchData(endpoint);
            // An empty response returns a new empty list and skips caching, so nothing is stored
            // and the next call goes back to the endpoint.
            if (string.IsNullOrEmpty(jsonResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcCustomsOfficeTransitLookups. This should be investigated.", endpoint));
                return new List<CtcCustomsOfficeTransitLookupDto>();
            }

            // The null-conditional yields null when the mapper returns no container, which the
            // check below folds into the empty case.
            var hydratedResults = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcCustomsOfficeTransitLookupDtoContainer, CtcCustomsOfficeTransitLookupDto>(jsonResult)?.CustomsOfficeTransit;

            // Both a missing list and a zero-length list lead to the same empty result, so callers
            // never receive null from this path.
            if (hydratedResults == null || !hydratedResults.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcCustomsOfficeTransitLookups. This should be investigated.", new object[0]));
                return new List<CtcCustomsOfficeTransitLookupDto>();
            }


            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", new object[]{ cacheKey }));
            // The unmapped JSON string is stored rather than hydratedResults, which is why the
            // cache-hit branch must map again; entries expire after 24 hours.
            m_CacheProvider.SaveCache(cacheKey, jsonResult, TimeSpan.FromHours(24));

            return hydratedResults;
        }
        /// <summary>
        /// Gets the Ctc GuaranteeType lookups.
        /// </summary>
        /// <returns>An list of Ctc GuaranteeType Lookups.</returns>
        public IList<CtcGuaranteeTypeLookupDto> GetCtcGuaranteeTypeLookups()
        {
            // Same cache-then-fetch sequence as the transit office lookup, keyed separately for
            // guarantee types.
            const string cacheKey = "ICtcGuaranteeTypeLookup";

            var cachedResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results", new object[0]));
                // The container exposes the list as GuaranteeTypes, so a cache hit and a fresh
                // fetch must read the same property to agree.
                var result = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcGuaranteeTypeLookupDtoContainer, CtcGuaranteeTypeLookupDto>(cachedResult)?.GuaranteeTypes;
                return result;
            }

            var endpoint = "/lookup/ctcGuaranteeType";
            var jsonResult = FetchData(endpoint);
            if (string.IsNullOrEmpty(jsonResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcGuaranteeTypeLookups. This should be investigated.", endpoint));
                return new List<CtcGuaranteeTypeLookupDto>();
            }

            // Mapped into the same container type used on the cache path, keeping cached and fresh
            // results in one shape.
            var hydratedResults = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcGuaranteeTypeLookupDtoContainer, CtcGuaranteeTypeLookupDto>(jsonResult)?.GuaranteeTypes;

            if (hydratedResults == null || !hydratedResults.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcGuaranteeTypeLookups. This should be investigated.", new object[0]));
                return new List<CtcGuaranteeTypeLookupDto>();
            }


            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", new object[]{ cacheKey }));
            // Caching happens only after the list has been found non-empty, so an entry in the
            // cache implies the mapping yielded items when it was stored.
            m_CacheProvider.SaveCache(cacheKey, jsonResult, TimeSpan.FromHours(24));

            return hydratedResults;
        }
        /// <summary>
        /// Gets the Ctc AuthorisationTypeDeparture lookups.
        /// </summary>
        /// <returns>An list of Ctc AuthorisationTypeDeparture Lookups.</returns>
        public IList<CtcAuthorisationTypeDepartureLookupDto> GetCtcAuthorisationTypeDepartureLookups()
        {
            // Key for departure authorisation types; changing it leaves any old entry unreachable
            // until it expires.
            const string cacheKey = "ICtcAuthorisationTypeDepartureLookup";

            var cachedResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results", new object[0]));
                // Reads AuthorisationTypeDeparture from the container; this property name must
                // match the one used in the fetch path below.
                var result = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcAuthorisationTypeDepartureLookupDtoContainer, CtcAuthorisationTypeDepartureLookupDto>(cachedResult)?.AuthorisationTypeDeparture;
                return result;
            }

            var endpoint = "/lookup/ctcAuthorisationTypeDeparture";
            var jsonResult = FetchData(endpoint);
            if (string.IsNullOrEmpty(jsonResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcAuthorisationTypeDepartureLookups. This should be investigated.", endpoint));
                return new List<CtcAuthorisationTypeDepartureLookupDto>();
            }

            // Same mapper call as the cache branch, with the fetched JSON in place of the cached
            // string.
            var hydratedResults = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcAuthorisationTypeDepartureLookupDtoContainer, CtcAuthorisationTypeDepartureLookupDto>(jsonResult)?.AuthorisationTypeDeparture;

            if (hydratedResults == null || !hydratedResults.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcAuthorisationTypeDepartureLookups. This should be investigated.", new object[0]));
                return new List<CtcAuthorisationTypeDepartureLookupDto>();
            }


            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", new object[]{ cacheKey }));
            // Stores the raw response for 24 hours under the departure authorisation key.
            m_CacheProvider.SaveCache(cacheKey, jsonResult, TimeSpan.FromHours(24));

            return hydratedResults;
        }
        /// <summary>
        /// Gets the Helios CurrencyCode lookups.
        /// </summary>
        /// <returns>An list of Helios CurrencyCode Lookups.</returns>
        public IList<HeliosCurrencyCodeLookupDto> GetHeliosCurrencyCodeLookups()
        {
            // Unlike the other three keys this one carries the Helios prefix, matching the
            // currency code DTO names.
            const string cacheKey = "IHeliosCurrencyCodeLookup";

            var cachedResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results", new object[0]));
                // The list comes from CurrencyCodes on the currency container.
                var result = m_JsonToDtoContainerMapper.MapJsonResultToDto<HeliosCurrencyCodeLookupDtoContainer, HeliosCurrencyCodeLookupDto>(cachedResult)?.CurrencyCodes;
                return result;
            }

            var endpoint = "/lookup/currencyCode";
            var jsonResult = FetchData(endpoint);
            if (string.IsNullOrEmpty(jsonResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetHeliosCurrencyCodeLookups. This should be investigated.", endpoint));
                return new List<HeliosCurrencyCodeLookupDto>();
            }

            // The fetched JSON is mapped before caching so that a response with no currency codes
            // is never stored.
            var hydratedResults = m_JsonToDtoContainerMapper.MapJsonResultToDto<HeliosCurrencyCodeLookupDtoContainer, HeliosCurrencyCodeLookupDto>(jsonResult)?.CurrencyCodes;

            if (hydratedResults == null || !hydratedResults.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetHeliosCurrencyCodeLookups. This should be investigated.", new object[0]));
                return new List<HeliosCurrencyCodeLookupDto>();
            }


            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", new object[]{ cacheKey }));
            // From here on, calls within 24 hours take the cache branch and skip the endpoint.
            m_CacheProvider.SaveCache(cacheKey, jsonResult, TimeSpan.FromHours(24));

            // The same list instance that was just validated as non-empty is returned; the cache
            // holds only its JSON source.
            return hydratedResults;
        }
    }
}

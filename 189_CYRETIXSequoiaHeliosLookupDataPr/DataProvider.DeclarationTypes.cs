/*
 * Serves four reference lists (customs offices, means of transport types, and declaration types at
 * header and item level) using a cache-aside pattern. Each method first asks m_CacheProvider for
 * the raw JSON string under its own fixed key, and on a hit turns it into DTOs through
 * m_JsonToDtoContainerMapper without any fetch. On a miss it calls FetchData with an endpoint
 * path, maps the response with the same container type, and stores the raw response for 24 hours
 * only when the mapped list has entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
    public partial class DataProvider : IHeliosLookupsDataProvider
    {
        /// <summary>
        /// Returns the OfficesOfExit list of the mapped container. Both the cached and the fetched
        /// JSON are read as CustomsOfficeLookupDtoContainer, so the two paths must keep the same
        /// type pair.
        /// </summary>
        public IList<CustomsOfficeLookupDto> GetCustomsOfficeLookups()
        {
            // Each method uses a different key, so the four lists never overwrite each other in
            // the cache.
            const string cacheKey = "ICustomsOfficeLookup";
            // The cache holds the raw response text, not DTOs, so every hit maps the JSON again.
            var cachedHeliosResult = m_CacheProvider.GetCache(cacheKey);

            // A null or empty string counts as a miss, so an empty cached value falls through to a
            // fresh fetch.
            if (!string.IsNullOrEmpty(cachedHeliosResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                var dtoContainer = m_JsonToDtoContainerMapper.MapJsonResultToDto<CustomsOfficeLookupDtoContainer, CustomsOfficeLookupDto>(cachedHeliosResult);
                return dtoContainer?.OfficesOfExit;
            }

            //Helios result not in cache
            var response = FetchData("/lookup/customsOffices");

            // An empty response gives an empty list rather than null, and nothing is cached, so
            // the next call fetches again.
            if (string.IsNullOrEmpty(response))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCustomsOfficeLookups. This should be investigated.", "/lookup/customsOffices"));
                return new List<CustomsOfficeLookupDto>();
            }

            // The container may be null, hence the null-conditional access on the next line.
            var heliosResult = m_JsonToDtoContainerMapper.MapJsonResultToDto<CustomsOfficeLookupDtoContainer, CustomsOfficeLookupDto>(response);
            var offices = heliosResult?.OfficesOfExit;

            // A response that maps to no entries is not cached either. Otherwise an empty list
            // would be served from the cache for the next 24 hours.
            if (offices == null || !offices.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCustomsOfficeLookups. This should be investigated."));
                return new List<CustomsOfficeLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // Only the original response string is stored, after the list has been checked. For
            // example, a call at 09:00 that caches data lets calls until 09:00 the next day skip
            // FetchData, subject to what the cache provider does.
            m_CacheProvider.SaveCache(cacheKey, response, TimeSpan.FromHours(24));
            return offices;
        }

        /// <summary>
        /// Same flow as the customs office lookup, with its own key and endpoint, reading the Types
        /// list of MeansOfTransportTypeLookupDtoContainer.
        /// </summary>
        public IList<MeansOfTransportTypeLookupDto> GetMeansOfTransportTypeLookups()
        {
            const string cacheKey = "IMeansOfTransportTypeLookup";
            var cachedHeliosResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedHeliosResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                var dtoContainer = m_JsonToDtoContainerMapper.MapJsonResultToDto<MeansOfTransportTypeLookupDtoContainer, MeansOfTransportTypeLookupDto>(cachedHeliosResult);
                return dtoContainer?.Types;
            }

            //Helios result not in cache
            var response = FetchData("/lookup/meansOfTransportType");

            // An empty response is logged with the endpoint path and gives an empty list without
            // caching.
            if (string.IsNullOrEmpty(response))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetMeansOfTransportTypeLookups. This should be investigated.", "/lookup/meansOfTransportType"));
                return new List<MeansOfTransportTypeLookupDto>();
            }

            var heliosResult = m_JsonToDtoContainerMapper.MapJsonResultToDto<MeansOfTransportTypeLookupDtoContainer, MeansOfTransportTypeLookupDto>(response);
            var types = heliosResult?.Types;

            // A mapped list that is null or has no items is treated the same as an empty response.
            if (types == null || !types.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetMeansOfTransportTypeLookups. This should be investigated."));
                return new List<MeansOfTransportTypeLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, response, TimeSpan.FromHours(24));
            return types;
        }

        /// <summary>
        /// Same flow for header-level declaration types, reading the DeclarationTypes list of
        /// CtcDeclarationTypeLookupDtoContainer.
        /// </summary>
        public IList<CtcDeclarationTypeLookupDto> GetCtcDeclarationTypeLookups()
        {
            const string cacheKey = "ICtcDeclarationTypeLookup";
            var cachedHeliosResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedHeliosResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                var dtoContainer = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcDeclarationTypeLookupDtoContainer, CtcDeclarationTypeLookupDto>(cachedHeliosResult);
                return dtoContainer?.DeclarationTypes;
            }

            //Helios result not in cache
            var response = FetchData("/lookup/ctcDeclarationType");

            // An empty response gives an empty list and leaves the cache untouched.
            if (string.IsNullOrEmpty(response))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcDeclarationTypeLookups. This should be investigated.", "/lookup/ctcDeclarationType"));
                return new List<CtcDeclarationTypeLookupDto>();
            }

            var heliosResult = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcDeclarationTypeLookupDtoContainer, CtcDeclarationTypeLookupDto>(response);
            var types = heliosResult?.DeclarationTypes;

            if (types == null || !types.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcDeclarationTypeLookups. This should be investigated."));
                return new List<CtcDeclarationTypeLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // The save happens only after the list is known to hold entries.
            m_CacheProvider.SaveCache(cacheKey, response, TimeSpan.FromHours(24));
            return types;
        }

        /// <summary>
        /// Same flow for item-level declaration types, reading the DeclarationTypesItemLevel list.
        /// It uses its own key and endpoint, separate from the header-level list.
        /// </summary>
        public IList<CtcDeclarationTypeItemLookupDto> GetCtcDeclarationTypeItemLookups()
        {
            const string cacheKey = "ICtcDeclarationTypeItemLookup";
            var cachedHeliosResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedHeliosResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                var dtoContainer = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcDeclarationTypeItemLookupDtoContainer, CtcDeclarationTypeItemLookupDto>(cachedHeliosResult);
                return dtoContainer?.DeclarationTypesItemLevel;
            }

            //Helios result not in cache
            var response = FetchData("/lookup/ctcDeclarationTypeItemLevel");

            if (string.IsNullOrEmpty(response))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcDeclarationTypeItemLookups. This should be investigated.", "/lookup/ctcDeclarationTypeItemLevel"));
                return new List<CtcDeclarationTypeItemLookupDto>();
            }

            var heliosResult = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcDeclarationTypeItemLookupDtoContainer, CtcDeclarationTypeItemLookupDto>(response);
            var types = heliosResult?.DeclarationTypesItemLevel;

            // As in the other methods, an unmappable or empty result is never written to the
            // cache.
            if (types == null || !types.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcDeclarationTypeItemLookups. This should be investigated."));
                return new List<CtcDeclarationTypeItemLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // Same 24-hour lifetime as the other three lookups.
            m_CacheProvider.SaveCache(cacheKey, response, TimeSpan.FromHours(24));
            return types;
        }
    }
}

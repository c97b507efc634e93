/*
 * Serves four container-related ICS lookups through a shared cache and falls back to the Helios
 * gateway. Each getter first reads its cache key; on a hit it deserialises the stored JSON and
 * returns the list property of the container DTO. On a miss it calls FetchData with its endpoint
 * path and maps the reply through m_JsonToDtoContainerMapper. Only a list with at least one item
 * causes the raw JSON to be written back to m_CacheProvider with a 24-hour TimeSpan. A missing
 * reply or empty list returns a fresh empty list and leaves the cache untouched, so the next call
 * asks Helios again.
 */
namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.HeliosLookupDataProvider.CacheProvider;
    using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization;
    using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

    public partial class DataProvider : IHeliosLookupsDataProvider
    {
        public IList<IcsAdditionalInformationCodeSubsetLookupDto> GetIcsAdditionalInformationCodeSubsetLookups()
        {
            // nameof gives the bare interface name with no namespace. It must differ from every
            // other getter's key, because all of them share one cache and a clash would return
            // another lookup's JSON.
            var cacheKey = nameof(IIcsAdditionalInformationCodeSubsetLookup);
            var result = m_CacheProvider.GetCache(cacheKey);
            // IsNullOrEmpty treats both an absent entry and a stored empty string as a miss.
            if (!String.IsNullOrEmpty(result))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // A hit is returned without the emptiness check. If the stored JSON maps to no
                // container, the ?. makes this return null, not the empty list the fetch path
                // gives.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsAdditionalInformationCodeSubsetLookupDtoContainer, IcsAdditionalInformationCodeSubsetLookupDto>(result)?.additionalInformationCodeSubset;
            }

            // Reached only on a cache miss. FetchData returns null after any gateway exception.
            result = FetchData("/lookup/icsAdditionalInformationSubsetCode");
            
            if (String.IsNullOrEmpty(result))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsAdditionalInformationCodeSubsetLookups. This should be investigated.", "/lookup/icsAdditionalInformationSubsetCode"));
                // Nothing is cached here, so the next call repeats the gateway request.
                return new List<IcsAdditionalInformationCodeSubsetLookupDto>();
            }

            // The ?. covers the mapper yielding no container. The list itself may still be null or
            // empty, which the next check handles.
            var obj = m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsAdditionalInformationCodeSubsetLookupDtoContainer, IcsAdditionalInformationCodeSubsetLookupDto>(result)?.additionalInformationCodeSubset;

            if (obj == null || !obj.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetIcsAdditionalInformationCodeSubsetLookups. This should be investigated."));
                return new List<IcsAdditionalInformationCodeSubsetLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // The raw JSON string is cached, not the mapped list, so each later hit deserialises
            // it again. SaveCache is given TimeSpan.FromHours(24) for the entry.
            m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24));

            return obj;
        }


        /// <summary>
        /// Follows the same cache-then-fetch order as the getter above. It is keyed by the
        /// IIcsContainerSizeAndTypeIdentificationLookup name and reads
        /// IcsContainerSizeAndTypeIdentifications.
        /// </summary>
        public IList<IcsContainerSizeAndTypeIdentificationLookupDto> GetIcsContainerSizeAndTypeIdentificationLookups()
        {
            var cacheKey = nameof(IIcsContainerSizeAndTypeIdentificationLookup);
            var result = m_CacheProvider.GetCache(cacheKey);
            if (!String.IsNullOrEmpty(result))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // On a cache hit the remapped list is returned as is, possibly null.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsContainerSizeAndTypeIdentificationLookupDtoContainer, IcsContainerSizeAndTypeIdentificationLookupDto>(result)?.IcsContainerSizeAndTypeIdentifications;
            }

            result = FetchData("/lookup/icsContainerSizeAndTypeIdentification");

            if (String.IsNullOrEmpty(result))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsContainerSizeAndTypeIdentificationLookups. This should be investigated.", "/lookup/icsContainerSizeAndTypeIdentification"));
                return new List<IcsContainerSizeAndTypeIdentificationLookupDto>();
            }

            var obj = m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsContainerSizeAndTypeIdentificationLookupDtoContainer, IcsContainerSizeAndTypeIdentificationLookupDto>(result)?.IcsContainerSizeAndTypeIdentifications;

            if (obj == null || !obj.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetIcsContainerSizeAndTypeIdentificationLookups. This should be investigated."));
                return new List<IcsContainerSizeAndTypeIdentificationLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24));

            return obj;
        }


        /// <summary>
        /// Uses the same pattern for supplier type codes, read from the ContainerSupplierTypeCodes
        /// property of the container DTO.
        /// </summary>
        public IList<IcsContainerSupplierTypeCodeLookupDto> GetIcsContainerSupplierTypeCodeLookups()
        {
            var cacheKey = nameof(IIcsContainerSupplierTypeCodeLookup);
            var result = m_CacheProvider.GetCache(cacheKey);
            if (!String.IsNullOrEmpty(result))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsContainerSupplierTypeCodeLookupDtoContainer, IcsContainerSupplierTypeCodeLookupDto>(result)?.ContainerSupplierTypeCodes;
            }

            result = FetchData("/lookup/icsContainerSupplierTypeCode");

            if (String.IsNullOrEmpty(result))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsContainerSupplierTypeCodeLookups. This should be investigated.", "/lookup/icsContainerSupplierTypeCode"));
                return new List<IcsContainerSupplierTypeCodeLookupDto>();
            }

            var obj = m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsContainerSupplierTypeCodeLookupDtoContainer, IcsContainerSupplierTypeCodeLookupDto>(result)?.ContainerSupplierTypeCodes;

            // A null list and an empty list both return an empty list and skip caching.
            if (obj == null || !obj.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetIcsContainerSupplierTypeCodeLookups. This should be investigated."));
                return new List<IcsContainerSupplierTypeCodeLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24));

            return obj;
        }


        /// <summary>
        /// Uses the same pattern for packed statuses. The endpoint path appears both in the
        /// FetchData call and in the warning text, so a change must update both.
        /// </summary>
        public IList<IcsContainerPackedStatusLookupDto> GetIcsContainerPackedStatusLookups()
        {
            var cacheKey = nameof(IIcsContainerPackedStatusLookup);
            var result = m_CacheProvider.GetCache(cacheKey);
            if (!String.IsNullOrEmpty(result))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsContainerPackedStatusLookupDtoContainer, IcsContainerPackedStatusLookupDto>(result)?.IcsContainerPackedStatuses;
            }

            result = FetchData("/lookup/icsContainerPackedStatus");

            if (String.IsNullOrEmpty(result))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsContainerPackedStatusLookups. This should be investigated.", "/lookup/icsContainerPackedStatus"));
                return new List<IcsContainerPackedStatusLookupDto>();
            }

            var obj = m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsContainerPackedStatusLookupDtoContainer, IcsContainerPackedStatusLookupDto>(result)?.IcsContainerPackedStatuses;

            if (obj == null || !obj.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetIcsContainerPackedStatusLookups. This should be investigated."));
                return new List<IcsContainerPackedStatusLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // This getter only caches a reply that mapped to at least one item.
            m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24));

            return obj;
        }

    }
}

/*
 * Serves three safety-and-security lookups and the CTC previous-document export type lookup. Each
 * is read from m_CacheProvider under a literal key and otherwise fetched from Helios with
 * FetchData. On a cache hit the stored JSON is mapped into its container DTO and the container's
 * list is returned directly; on a miss the Helios reply is mapped the same way and checked. Only a
 * reply whose list has at least one item is cached, as the raw JSON string, with a 24-hour
 * TimeSpan. A null or empty reply, or an empty list, returns a new empty list without touching the
 * cache, so the next call asks Helios again.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.HeliosLookupDataProvider.CacheProvider;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
    // ReSharper disable once InconsistentNaming
    public partial class DataProvider : IHeliosLookupsDataProvider
    {
        /// <summary>
        /// Returns the customs offices of first arrival, which the container DTO exposes as
        /// CustomsOfficesOfFirstArrival.
        /// </summary>
        public IList<SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDto> GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups()
        {
            // The key must stay distinct from all other getters' keys, because they share one
            // cache and a clash would return another lookup's JSON.
            var cacheKey = "ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup";
            var cacheResult = m_CacheProvider.GetCache(cacheKey);

            // Both an absent entry and a stored empty string count as a miss.
            if (!string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // The whole container is kept here and unwrapped on the next line. A null
                // container makes the method return null rather than an empty list.
                var serializedCacheDto = m_JsonToDtoContainerMapper.MapJsonResultToDto<SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDtoContainer, SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDto>(cacheResult);
                return serializedCacheDto?.CustomsOfficesOfFirstArrival;
            }

            //cache does not have the data try to get it from Helios
            var heliosResult = FetchData("/lookup/safetyAndSecurityCustomsOfficeOfFirstArrival");
            // FetchData returns null after logging any gateway exception, so this check covers
            // failure as well as an empty reply.
            if (string.IsNullOrEmpty(heliosResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups. This should be investigated.", "/lookup/safetyAndSecurityCustomsOfficeOfFirstArrival"));
                return new List<SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDto>();
            }
            var customsOfficeOfFirstArrivalLookupDto = m_JsonToDtoContainerMapper.MapJsonResultToDto<SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDtoContainer, SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDto>(heliosResult)?.CustomsOfficesOfFirstArrival;

            // A null list (no container from the mapper) and a list with zero items both return an
            // empty list and skip caching.
            if (customsOfficeOfFirstArrivalLookupDto == null || !customsOfficeOfFirstArrivalLookupDto.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups. This should be investigated."));
                return new List<SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // heliosResult is stored rather than the mapped list, so every later hit deserialises
            // the JSON afresh; SaveCache is given TimeSpan.FromHours(24).
            m_CacheProvider.SaveCache(cacheKey, heliosResult, TimeSpan.FromHours(24));
            return customsOfficeOfFirstArrivalLookupDto;
        }

        /// <summary>
        /// Uses the same flow for produced documents and certificates. The container type name uses
        /// plural Documents and Certificates while the DTO type name is singular.
        /// </summary>
        public IList<SafetyAndSecurityDocumentCertificateLookupDto> GetSafetyAndSecurityDocumentCertificateLookups()
        {
            var cacheKey = "ISafetyAndSecurityDocumentCertificateLookup";
            var cacheResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                var serializedCacheDto = m_JsonToDtoContainerMapper.MapJsonResultToDto<SafetyAndSecurityDocumentsCertificatesLookupDtoContainer, SafetyAndSecurityDocumentCertificateLookupDto>(cacheResult);
                // The cached list is returned as is, which may be null if the stored JSON maps to
                // no container.
                return serializedCacheDto?.ProducedDocumentsAndCertificates;
            }

            //cache does not have the data try to get it from Helios
            var heliosResult = FetchData("/lookup/safetyAndSecurityDocumentCertificate");
            // Failed or empty replies are not cached, so each call retries Helios until it returns
            // data.
            if (string.IsNullOrEmpty(heliosResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetSafetyAndSecurityDocumentCertificateLookups. This should be investigated.", "/lookup/safetyAndSecurityDocumentCertificate"));
                return new List<SafetyAndSecurityDocumentCertificateLookupDto>();
            }
            var safetyAndSecurityDocumentCertificateLookupDto = m_JsonToDtoContainerMapper.MapJsonResultToDto<SafetyAndSecurityDocumentsCertificatesLookupDtoContainer, SafetyAndSecurityDocumentCertificateLookupDto>(heliosResult)?.ProducedDocumentsAndCertificates;

            if (safetyAndSecurityDocumentCertificateLookupDto == null || !safetyAndSecurityDocumentCertificateLookupDto.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetSafetyAndSecurityDocumentCertificateLookups. This should be investigated."));
                return new List<SafetyAndSecurityDocumentCertificateLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, heliosResult, TimeSpan.FromHours(24));
            return safetyAndSecurityDocumentCertificateLookupDto;
        }

        /// <summary>
        /// Uses the same flow for special mentions, fetched from the singular
        /// safetyAndSecuritySpecialMention endpoint and read from SpecialMentions.
        /// </summary>
        public IList<SafetyAndSecuritySpecialMentionsLookupDto> GetSafetyAndSecuritySpecialMentionsLookups()
        {
            var cacheKey = "ISafetyAndSecuritySpecialMentionsLookup";
            var cacheResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                var serializedCacheDto = m_JsonToDtoContainerMapper.MapJsonResultToDto<SafetyAndSecuritySpecialMentionsLookupDtoContainer, SafetyAndSecuritySpecialMentionsLookupDto>(cacheResult);
                return serializedCacheDto?.SpecialMentions;
            }

            //cache does not have the data try to get it from Helios
            var heliosResult = FetchData("/lookup/safetyAndSecuritySpecialMention");
            if (string.IsNullOrEmpty(heliosResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetSafetyAndSecuritySpecialMentionLookups. This should be investigated.", "/lookup/safetyAndSecuritySpecialMention"));
                return new List<SafetyAndSecuritySpecialMentionsLookupDto>();
            }
            var safetyAndSecuritySpecialMentionsLookupDto = m_JsonToDtoContainerMapper.MapJsonResultToDto<SafetyAndSecuritySpecialMentionsLookupDtoContainer, SafetyAndSecuritySpecialMentionsLookupDto>(heliosResult)?.SpecialMentions;

            // Zero items or a null list both return an empty list, and nothing is cached.
            if (safetyAndSecuritySpecialMentionsLookupDto == null || !safetyAndSecuritySpecialMentionsLookupDto.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetSafetyAndSecuritySpecialMentionLookups. This should be investigated."));
                return new List<SafetyAndSecuritySpecialMentionsLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, heliosResult, TimeSpan.FromHours(24));
            return safetyAndSecuritySpecialMentionsLookupDto;
        }

        /// <summary>
        /// CTC previous document export types use the same cache-then-Helios flow, read from
        /// PreviousDocumentExportTypes.
        /// </summary>
        public IList<CtcPreviousDocumentExportTypeLookupDto> GetCtcPreviousDocumentExportTypeLookups()
        {
            var cacheKey = "ICtcPreviousDocumentExportTypeLookup";
            var cacheResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                var serializedCacheDto = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcPreviousDocumentExportTypeLookupDtoContainer, CtcPreviousDocumentExportTypeLookupDto>(cacheResult);
                return serializedCacheDto?.PreviousDocumentExportTypes;
            }

            //cache does not have the data try to get it from Helios
            var heliosResult = FetchData("/lookup/ctcPreviousDocumentExportType");
            // Both a failed fetch and an empty body end here.
            if (string.IsNullOrEmpty(heliosResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcPreviousDocumentExportTypeLookups. This should be investigated.", "/lookup/ctcPreviousDocumentExportType"));
                return new List<CtcPreviousDocumentExportTypeLookupDto>();
            }
            var ctcPreviousDocumentExportTypeLookupDto = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcPreviousDocumentExportTypeLookupDtoContainer, CtcPreviousDocumentExportTypeLookupDto>(heliosResult)?.PreviousDocumentExportTypes;

            if (ctcPreviousDocumentExportTypeLookupDto == null || !ctcPreviousDocumentExportTypeLookupDto.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcPreviousDocumentExportTypeLookups. This should be investigated."));
                return new List<CtcPreviousDocumentExportTypeLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // The reply is cached only after its list proved non-empty.
            m_CacheProvider.SaveCache(cacheKey, heliosResult, TimeSpan.FromHours(24));
            return ctcPreviousDocumentExportTypeLookupDto;
        }
    }
}

/*
 * Serves ICS lookup lists from Helios endpoints through a cache. Each public getter first looks up
 * a fixed cache key and, on a hit, turns the cached JSON into DTOs with
 * m_JsonToDtoContainerMapper. On a miss it calls FetchData, deserializes the response, saves JSON
 * for 24 hours and returns the list. Missing or empty data is logged as a warning, returned as a
 * new empty list and not cached. The UN/LOCODE getter merges two endpoints and caches its own
 * serialization of the merged result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.HeliosLookupDataProvider.Comparer;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
    public partial class DataProvider : IHeliosLookupsDataProvider
    {
        /// <summary>
        /// Appends one lookup DTO per intermediate item to the caller's list, converting Code to a
        /// string with ToString; entries already in dtos are kept, so dtos must be non-null and
        /// writable.
        /// </summary>
        private static void MapDeserialisedToDto(IList<IcsTypeOfIdentificationOfMeansOfTransportIntermediate> deseriqalised,
            IList<IcsTypeOfIdentificationOfMeansOfTransportLookupDto> dtos)
        {
            foreach (var dto in deseriqalised)
            {
                dtos.Add(new IcsTypeOfIdentificationOfMeansOfTransportLookupDto
                {
                    Code = dto.Code.ToString(),
                    Description = dto.Description,
                    ValidFrom = dto.ValidFrom
                });
            }
        }

        /// <summary>
        /// Never returns null: a null or empty response, a null container, a null list and an empty
        /// list each yield a new empty list. This matters because the Union in
        /// GetIcsUnLocodeLookups would throw on a null source.
        /// </summary>
        private IList<IcsUnLocodeLookupDto> GetIcsUnLocodeExtendedDtos()
        {
            var json = FetchData("/lookup/icsUnLocodesExtended");


            if (string.IsNullOrEmpty(json))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for IcsUnLocodesExtendedLookups. This should be investigated.", "/lookup/icsUnLocodesExtended"));
                return new List<IcsUnLocodeLookupDto>();
            }

            // The null-conditional operator turns a null container into a null result, which the
            // check below catches.
            var deserialised = m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsUnLocodeLookupDtoContainer, IcsUnLocodeLookupDto>(json)?.IcsUnLocodes;

            if (deserialised != null && deserialised.Any()) return deserialised;

            Logger.Warn(x => x.Message("No results returned from Helios for IcsUnLocodeLookups. This should be investigated."));
            return new List<IcsUnLocodeLookupDto>();
        }

        /// <summary>
        /// Same steps as the extended fetch but against the base endpoint; its items come first in
        /// the merged result.
        /// </summary>
        private IList<IcsUnLocodeLookupDto> GetIcsUnLocodeDtos()
        {
            var json = FetchData("/lookup/icsUnLocodes");


            if (string.IsNullOrEmpty(json))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for IcsUnLocodeLookups. This should be investigated.", "/lookup/icsUnLocodes"));
                return new List<IcsUnLocodeLookupDto>();
            }

            var deserialised = m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsUnLocodeLookupDtoContainer, IcsUnLocodeLookupDto>(json)?.IcsUnLocodes;

            if (deserialised != null && deserialised.Any()) return deserialised;

            Logger.Warn(x => x.Message("No results returned from Helios for IcsUnLocodeLookups. This should be investigated."));
            return new List<IcsUnLocodeLookupDto>();
        }

        public IList<IcsUnLocodeLookupDto> GetIcsUnLocodeLookups()
        {
            // The value stored under this key is the merged base-plus-extended list, not either
            // raw response.
            var cacheKey = "IIcsUnLocodeLookup";

            var cachedData = m_CacheProvider.GetCache(cacheKey);

            // An empty cached string counts as a miss, so the method goes on to query both
            // endpoints.
            if (!string.IsNullOrEmpty(cachedData))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // Returns the container's list as the mapper produces it, or null when the mapper
                // gives no container; this branch does not substitute an empty list.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsUnLocodeLookupDtoContainer, IcsUnLocodeLookupDto>(cachedData)?.IcsUnLocodes;
            }

            // Union yields base entries first and skips any later entry the comparer finds equal
            // to one already yielded, including repeats within a single list. For example, base
            // [A, B] and extended [B2, C], with B2 equal to B, gives [A, B, C]. ToList never
            // returns null, so the check below only catches an empty result.
            var deserialised = GetIcsUnLocodeDtos().Union(GetIcsUnLocodeExtendedDtos(), new IcsUnLocodeLookupDtoComparer()).ToList();

            if (deserialised == null || !deserialised.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for IcsUnLocodeLookups. This should be investigated."));
                return new List<IcsUnLocodeLookupDto>();
            }

            // The merged list has no raw response text, so it is serialized here to get a string
            // for the cache. The cache-hit branch reads this string back through the same
            // container mapper.
            var json = new JavaScriptSerializer().Serialize(deserialised);

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // Cached entries last 24 hours; until then, changes at either endpoint are not seen.
            m_CacheProvider.SaveCache(cacheKey, json, TimeSpan.FromHours(24));

            return deserialised;
        }

        public IList<IcsTransportDocumentTypeLookupDto> GetIcsTransportDocumentTypeLookups()
        {
            var cacheKey = "IIcsTransportDocumentTypeLookup";

            var cachedData = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedData))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsTransportDocumentTypeLookupDtoContainer, IcsTransportDocumentTypeLookupDto>(cachedData)?.TransportDocumentTypes;
            }

            // Reached only on a cache miss; the raw response text is what gets cached.
            var json = FetchData("/lookup/icsTransportDocumentType");

            if (string.IsNullOrEmpty(json))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for IcsTransportDocumentTypeLookups. This should be investigated.", "/lookup/icsTransportDocumentType"));
                return new List<IcsTransportDocumentTypeLookupDto>();
            }

            var deserialised = m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsTransportDocumentTypeLookupDtoContainer, IcsTransportDocumentTypeLookupDto>(json)?.TransportDocumentTypes;

            // The response is cached only after it deserializes to a non-empty list, so empty or
            // unreadable replies are retried on the next call.
            if (deserialised == null || !deserialised.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for IcsTransportDocumentTypeLookups. This should be investigated."));
                return new List<IcsTransportDocumentTypeLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // Stores the raw response rather than reserializing, since the hit branch parses it
            // with the same container type.
            m_CacheProvider.SaveCache(cacheKey, json, TimeSpan.FromHours(24));

            return deserialised;
        }

        public IList<IcsTransportChargesMethodOfPaymentLookupDto> GetIcsTransportChargesMethodOfPaymentLookups()
        {
            var cacheKey = "IIcsTransportChargesMethodOfPaymentLookup";

            var cachedData = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedData))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsTransportChargesMethodOfPaymentLookupDtoContainer, IcsTransportChargesMethodOfPaymentLookupDto>(cachedData)?.TransportChargesMethodOfPayments;
            }

            // Follows the same miss path as the transport document lookup: fetch, deserialize,
            // check for items, then cache the raw text for 24 hours.
            var json = FetchData("/lookup/icsTransportChargesMethodOfPayment");

            if (string.IsNullOrEmpty(json))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for IcsTransportChargesMethodOfPaymentLookups. This should be investigated.", "/lookup/icsTransportChargesMethodOfPayment"));
                return new List<IcsTransportChargesMethodOfPaymentLookupDto>();
            }

            var deserialised = m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsTransportChargesMethodOfPaymentLookupDtoContainer, IcsTransportChargesMethodOfPaymentLookupDto>(json)?
                .TransportChargesMethodOfPayments;

            if (deserialised == null || !deserialised.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for IcsTransportChargesMethodOfPaymentLookups. This should be investigated."));
                return new List<IcsTransportChargesMethodOfPaymentLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, json, TimeSpan.FromHours(24));

            return deserialised;
        }
    }
}

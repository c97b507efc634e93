/*
 * Serves four customs-declaration lookup sets through a cache-aside pattern: each method first
 * checks m_CacheProvider under a fixed key, and only on a miss calls FetchData against Helios. The
 * cache stores the raw response string rather than DTOs, so every cache hit is deserialized again.
 * Three methods turn that JSON into a container through m_JsonToDtoContainerMapper and return one
 * list property of it; the validation-rules method passes the raw string through inside a single
 * DTO. Failed or empty fetches are logged, return a new empty list and write nothing to the cache,
 * so the next call tries Helios again.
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
    public partial class DataProvider : IHeliosLookupsDataProvider
    {
        /// <summary>
        /// Gets the ICS un dangerous goods code lookups.
        /// </summary>
        /// <returns></returns>
        public IList<IcsUnDangerousGoodsCodeLookupDto> GetIcsUnDangerousGoodsCodeLookups()
        {
            // The same key is used for the read here and the SaveCache call below, so the two must
            // stay identical or cached data is never found.
            var cacheKey = "IIcsUnDangerousGoodsCodeLookup";
            var unDangerousGoodsFromCache = m_CacheProvider.GetCache(cacheKey);
            // An empty cached string counts as a miss and falls through to a fresh fetch.
            if (!string.IsNullOrEmpty(unDangerousGoodsFromCache))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // This path has no null or empty check, unlike the fetch path. If the mapper
                // yields no container, the null-conditional produces null, so a caller may get
                // null here but an empty list after a fetch.
                return
                    m_JsonToDtoContainerMapper
                        .MapJsonResultToDto<IcsUnDangerousGoodsCodeLookupDtoContainer, IcsUnDangerousGoodsCodeLookupDto>(
                            unDangerousGoodsFromCache)?.IcsUnDangerousGoodsCodes;

            }
            // Only reached on a cache miss.
            var unDangerousGoodsFromHelios = FetchData("/lookup/icsUnDangerousGoodsCode");
            if (string.IsNullOrEmpty(unDangerousGoodsFromHelios))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsUnDangerousGoodsCodeLookups. This should be investigated.", "/lookup/icsUnDangerousGoodsCode"));
                // Nothing is cached on this branch, so a later call retries the endpoint rather
                // than serving an empty result for 24 hours.
                return new List<IcsUnDangerousGoodsCodeLookupDto>();
            }

            var unDangerousGoodsCodes = m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsUnDangerousGoodsCodeLookupDtoContainer, IcsUnDangerousGoodsCodeLookupDto>(unDangerousGoodsFromHelios)?.IcsUnDangerousGoodsCodes;

            // JSON that parses but holds no codes is rejected before caching, so an empty payload
            // never occupies the cache.
            if (unDangerousGoodsCodes == null || !unDangerousGoodsCodes.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetIcsUnDangerousGoodsCodeLookups. This should be investigated."));
                return new List<IcsUnDangerousGoodsCodeLookupDto>();
            }
            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // The original response text is stored, not the mapped list; it is only cached after
            // it has deserialized into at least one code.
            m_CacheProvider.SaveCache(cacheKey, unDangerousGoodsFromHelios, TimeSpan.FromHours(24));

            // The list from the fresh mapping is returned directly, without another round trip
            // through the cache.
            return unDangerousGoodsCodes;


        }

        /// <summary>
        /// Gets the ics additional supply chain actor role code lookups.
        /// </summary>
        /// <returns></returns>
        public IList<IcsAdditionalSupplyChainActorRoleCodeLookupDto> GetIcsAdditionalSupplyChainActorRoleCodeLookups()
        {
            // Same cache-then-fetch sequence as the dangerous goods lookup, under its own key and
            // endpoint.
            var cacheKey = "IIcsAdditionalSupplyChainActorRoleCodeLookup";
            var additionalSupplyActorFromCache = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(additionalSupplyActorFromCache))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // As with the other cache hits, this may return null when the cached JSON maps to
                // no container.
                return
                    m_JsonToDtoContainerMapper
                        .MapJsonResultToDto
                        <IcsAdditionalSupplyChainActorRoleCodeLookupDtoContainer, IcsAdditionalSupplyChainActorRoleCodeLookupDto>(additionalSupplyActorFromCache)?.AdditionalSupplyChainActorRoleCodes;

            }
            var additionalSupplyActorFromHelios = FetchData("/lookup/icsAdditionalSupplyChainActorRoleCode");
            if (string.IsNullOrEmpty(additionalSupplyActorFromHelios))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsAdditionalSupplyChainActorRoleCodeLookups. This should be investigated.", "/lookup/icsAdditionalSupplyChainActorRoleCode"));
                return new List<IcsAdditionalSupplyChainActorRoleCodeLookupDto>();
            }

            // The container property read here must match the one read on the cache-hit path, or
            // cached and fresh results would differ.
            var additionalSupplyActorCodes = m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsAdditionalSupplyChainActorRoleCodeLookupDtoContainer, IcsAdditionalSupplyChainActorRoleCodeLookupDto>(additionalSupplyActorFromHelios)?.AdditionalSupplyChainActorRoleCodes;

            if (additionalSupplyActorCodes == null || !additionalSupplyActorCodes.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetIcsAdditionalSupplyChainActorRoleCodeLookups. This should be investigated."));
                return new List<IcsAdditionalSupplyChainActorRoleCodeLookupDto>();
            }
            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // Cached for 24 hours, only after the emptiness check above has passed.
            m_CacheProvider.SaveCache(cacheKey, additionalSupplyActorFromHelios, TimeSpan.FromHours(24));

            return additionalSupplyActorCodes;
        }

        /// <summary>
        /// Gets the ics additional information code lookups.
        /// </summary>
        /// <returns></returns>
        public IList<IcsAdditionalInformationCodeLookupDto> GetIcsAdditionalInformationCodeLookups()
        {
            // Same pattern again, using the AdditionalInformationCodeDeclarations property of its
            // container.
            var cacheKey = "IIcsAdditionalInformationCodeLookup";
            var additionalInformationCodeFromCache = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(additionalInformationCodeFromCache))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return
                    m_JsonToDtoContainerMapper
                        .MapJsonResultToDto
                        <IcsAdditionalInformationCodeLookupDtoContainer, IcsAdditionalInformationCodeLookupDto>(
                            additionalInformationCodeFromCache)?.AdditionalInformationCodeDeclarations;
            }
            var additionalInformationCodeFromHelios = FetchData("/lookup/icsAdditionalInformationCode");
            if (string.IsNullOrEmpty(additionalInformationCodeFromHelios))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsAdditionalInformationCodeLookups. This should be investigated.", "/lookup/icsAdditionalInformationCode"));
                return new List<IcsAdditionalInformationCodeLookupDto>();
            }
            var addInfoCodes = m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsAdditionalInformationCodeLookupDtoContainer, IcsAdditionalInformationCodeLookupDto>(additionalInformationCodeFromHelios)?.AdditionalInformationCodeDeclarations;

            // A null container and an empty list are handled alike: both are logged and return a
            // new empty list.
            if (addInfoCodes == null || !addInfoCodes.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetIcsAdditionalInformationCodeLookups. This should be investigated."));
                return new List<IcsAdditionalInformationCodeLookupDto>();
            }
            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // Caching happens only after mapping has succeeded, so an unmappable response is never
            // stored.
            m_CacheProvider.SaveCache(cacheKey, additionalInformationCodeFromHelios, TimeSpan.FromHours(24));

            return addInfoCodes;
        }

        /// <summary>
        /// Gets the ics validation rules lookups.
        /// </summary>
        /// <returns></returns>
        public IList<IcsDeclarationValidationRulesLookupDto> GetIcsValidationRulesLookups()
        {
            // Unlike the other three lookups, this one never deserializes; the rules travel as one
            // opaque string.
            var cacheKey = "IIcsDeclarationValidationRulesLookup";
            var validationRulesFromCache = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(validationRulesFromCache))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // A cache hit is wrapped in a one-element list whose ValidationRules holds the
                // cached text.
                return new List<IcsDeclarationValidationRulesLookupDto>
                {
                    new IcsDeclarationValidationRulesLookupDto { ValidationRules = validationRulesFromCache}
                };
            }
            // FetchData is given a name here rather than a "/lookup/..." path.
            var validationRulesFromHelios = FetchData("GetIcsDeclarationValidationRules");
            // Besides null or empty, any response under 50 characters is refused: a 49-character
            // reply returns an empty list and is not cached, while a 50-character one passes.
            if (string.IsNullOrEmpty(validationRulesFromHelios) || validationRulesFromHelios.Length < 50)
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsDeclarationValidationRules. This should be investigated.", "GetIcsDeclarationValidationRules"));
                return new List<IcsDeclarationValidationRulesLookupDto>();
            }
            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // Kept for 30 days, against 24 hours for the code lookups, so a new rule set reaches
            // this cache only after expiry or eviction.
            m_CacheProvider.SaveCache(cacheKey, validationRulesFromHelios, TimeSpan.FromDays(30));

            // On success the result is always a single-element list carrying the fetched string
            // unchanged.
            return new List<IcsDeclarationValidationRulesLookupDto>
            {
                new IcsDeclarationValidationRulesLookupDto { ValidationRules = validationRulesFromHelios }
            };

        }
    }
}

/*
 * Fetches four kinds of lookup data from Helios through FetchData, using m_CacheProvider as a
 * read-through cache with one constant key per lookup. Each method asks the cache first, and a
 * non-empty cached string is returned without any fetch. On a miss it fetches, returns a new empty
 * list when the response is empty or yields nothing, and only after that saves the raw response.
 * An empty result is therefore never cached, and the next call fetches again. The three Ctc
 * lookups map JSON through m_JsonToDtoContainerMapper and save with a 24-hour span, while the
 * validation-rules lookup keeps the raw string and saves with a 30-day span.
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
        /// On a cache hit the mapped list is returned as is, with no null or empty check. On a miss
        /// a null or empty mapping is replaced by a new empty list.
        /// </summary>
        public IList<CtcSupportingDocumentTypeLookupDto> GetCtcSupportingDocumentTypeLookups()
        {
            const string cacheKey = "ICtcSupportingDocumentTypeLookup";
            var cachedData = m_CacheProvider.GetCache(cacheKey);

            // A null or empty cache value counts as a miss and falls through to the fetch.
            if (!string.IsNullOrEmpty(cachedData))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // The cached value is the same raw JSON stored by SaveCache below, so it goes
                // through the same container mapping as a fresh response. The ?. yields null when
                // the mapper returns no container.
                return
                    m_JsonToDtoContainerMapper
                        .MapJsonResultToDto<CtcSupportingDocumentTypeLookupDtoContainer,
                            CtcSupportingDocumentTypeLookupDto>(cachedData)?.SupportingDocumentTypes;
            }

            var jsonResult = FetchData("/lookup/ctcSupportingDocumentType");

            // An empty response returns before mapping and before SaveCache, so nothing is written
            // to the cache.
            if (string.IsNullOrEmpty(jsonResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcSupportingDocumentTypeLookups. This should be investigated.", "/lookup/ctcSupportingDocumentType"));
                return new List<CtcSupportingDocumentTypeLookupDto>();
            }

            var results =
                m_JsonToDtoContainerMapper
                    .MapJsonResultToDto<CtcSupportingDocumentTypeLookupDtoContainer,
                        CtcSupportingDocumentTypeLookupDto>(jsonResult)?.SupportingDocumentTypes;

            // Three outcomes lead here: a null container, a null SupportingDocumentTypes list, or
            // an empty list. Each returns a fresh empty list and leaves the cache unwritten.
            if (results == null || !results.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcSupportingDocumentTypeLookups. This should be investigated."));
                return new List<CtcSupportingDocumentTypeLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // The raw JSON string is stored, not the mapped list, which is why the cache-hit path
            // has to map again.
            m_CacheProvider.SaveCache(cacheKey, jsonResult, TimeSpan.FromHours(24));
            return results;
        }

        /// <summary>
        /// Same cache, fetch and map sequence as GetCtcSupportingDocumentTypeLookups, using its own
        /// key, endpoint and the SupplyChainActorRoles property of the container.
        /// </summary>
        public IList<CtcSupplyChainActorRoleLookupDto> GetCtcSupplyChainActorRoleLookups()
        {
            const string cacheKey = "ICtcSupplyChainActorRoleLookup";
            var cachedData = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedData))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return
                    m_JsonToDtoContainerMapper
                        .MapJsonResultToDto<CtcSupplyChainActorRoleLookupDtoContainer,
                            CtcSupplyChainActorRoleLookupDto>(cachedData)?.SupplyChainActorRoles;
            }

            var jsonResult = FetchData("/lookup/ctcSupplyChainActorRole");

            if (string.IsNullOrEmpty(jsonResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcSupplyChainActorRoleLookups. This should be investigated.", "/lookup/ctcSupplyChainActorRole"));
                return new List<CtcSupplyChainActorRoleLookupDto>();
            }

            var results =
                m_JsonToDtoContainerMapper
                    .MapJsonResultToDto<CtcSupplyChainActorRoleLookupDtoContainer,
                        CtcSupplyChainActorRoleLookupDto>(jsonResult)?.SupplyChainActorRoles;

            if (results == null || !results.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcSupplyChainActorRoleLookups. This should be investigated."));
                return new List<CtcSupplyChainActorRoleLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, jsonResult, TimeSpan.FromHours(24));
            return results;
        }

        /// <summary>
        /// Same sequence again, with its own key and endpoint, reading the
        /// AuthorisationTypeDestination property of the container.
        /// </summary>
        public IList<CtcAuthorisationTypeDestinationLookupDto> GetCtcAuthorisationTypeDestinationLookups()
        {
            const string cacheKey = "ICtcAuthorisationTypeDestinationLookup";
            var cachedData = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedData))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return
                    m_JsonToDtoContainerMapper
                        .MapJsonResultToDto<CtcAuthorisationTypeDestinationLookupDtoContainer,
                            CtcAuthorisationTypeDestinationLookupDto>(cachedData)?.AuthorisationTypeDestination;
            }

            var jsonResult = FetchData("/lookup/ctcAuthorisationTypeDestination");

            if (string.IsNullOrEmpty(jsonResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcAuthorisationTypeDestinationLookups. This should be investigated.", "/lookup/ctcAuthorisationTypeDestination"));

                return new List<CtcAuthorisationTypeDestinationLookupDto>();
            }

            var results = m_JsonToDtoContainerMapper
                .MapJsonResultToDto<CtcAuthorisationTypeDestinationLookupDtoContainer,
                            CtcAuthorisationTypeDestinationLookupDto>(jsonResult)?.AuthorisationTypeDestination;

            if (results == null || !results.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcAuthorisationTypeDestinationLookups. This should be investigated."));
                return new List<CtcAuthorisationTypeDestinationLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, jsonResult, TimeSpan.FromHours(24));
            return results;
        }

        /// <summary>
        /// The response is never deserialized here. Whatever string is returned becomes the
        /// ValidationRules of a single DTO inside a one-element list.
        /// </summary>
        public IList<SafetyAndSecurityDeclarationValidationRulesLookupDto>
            GetSafetyAndSecurityValidationRulesLookups()
        {
            const string cacheKey = "ISafetyAndSecurityDeclarationValidationRulesLookup";
            var cachedData = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedData))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));

                // A cached string is wrapped whole, without any parsing or length check.
                return new List<SafetyAndSecurityDeclarationValidationRulesLookupDto>
                {
                    new SafetyAndSecurityDeclarationValidationRulesLookupDto { ValidationRules = cachedData }
                };
            }

            // The argument is a bare name, unlike the "/lookup/..." paths passed to FetchData by
            // the other three methods.
            var jsonResult = FetchData("GetSafetyAndSecurityDeclarationValidationRules");

            // Besides empty responses, any response shorter than 50 characters counts as no data.
            // For example, a 20-character reply returns an empty list and is not cached, while a
            // 50-character reply is cached and returned.
            if (string.IsNullOrEmpty(jsonResult) || jsonResult.Length < 50)
            {
                Logger.Warn(
                    x => x.Message(
                        "Endpoint {0} returned no data from Helios for GetSafetyAndSecurityDeclarationValidationRules. This should be investigated.",
                        "GetSafetyAndSecurityDeclarationValidationRules"));

                return new List<SafetyAndSecurityDeclarationValidationRulesLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // The span here is 30 days, compared with 24 hours for the Ctc lookups.
            m_CacheProvider.SaveCache(cacheKey, jsonResult, TimeSpan.FromDays(30));
            // The fresh response is wrapped exactly like a cache hit, so callers get the same
            // one-element shape from either path.
            return new List<SafetyAndSecurityDeclarationValidationRulesLookupDto>
            {
                new SafetyAndSecurityDeclarationValidationRulesLookupDto { ValidationRules = jsonResult }
            };
        }
    }
}

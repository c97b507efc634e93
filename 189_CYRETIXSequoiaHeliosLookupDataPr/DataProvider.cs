/*
 * Serves lookup lists from the Helios gateway through a cache shared by every lookup. Each getter
 * first reads its own cache key and, on a hit, rebuilds its result from the cached JSON text. On a
 * miss it calls FetchData with an endpoint path, turns the response body into DTOs, and saves the
 * raw body back under the same key. Only non-empty results are cached, so a failed or empty fetch
 * is tried again on the next call. Validation rules differ: they are kept and returned as one raw
 * string and are not parsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.HeliosLookupDataProvider.CacheProvider;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
    public partial class DataProvider : IHeliosLookupsDataProvider
    {
        /// <summary>
        /// Holds the raw response bodies as strings by cache key; it is built from the same service
        /// client factory as the gateway client.
        /// </summary>
        private readonly LookupsCacheProvider m_CacheProvider;
        /// <summary>
        /// Turns a JSON body into a typed container whose list property each getter reads; the same
        /// mapper handles both cached and fresh bodies.
        /// </summary>
        private readonly JsonToDtoContainerMapper m_JsonToDtoContainerMapper;
        private readonly IHeliosGatewayServiceClient m_HeliosGatewayServiceClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataProvider"/> class.
        /// </summary>
        public DataProvider(IServiceClientFactory serviceClientFactory)
        {
            // Both the cache provider and the gateway client come from the injected factory, so
            // they share its configuration.
            m_CacheProvider = new LookupsCacheProvider(serviceClientFactory);
            m_JsonToDtoContainerMapper = new JsonToDtoContainerMapper();
            m_HeliosGatewayServiceClient = serviceClientFactory.GetServiceClient<IHeliosGatewayServiceClient>();
        }

        public IList<CdsCommodityAdditionalCodeLookupDto> GetCdsCommodityAdditionalCodeLookups()
        {
            // Each lookup has its own key, so a hit here never returns another lookup's data.
            var cacheKey = "ICdsCommodityAdditionalCodeLookup";
            
            var cachedData = m_CacheProvider.GetCache(cacheKey);

            // A null or empty string counts as a miss; anything else is taken as JSON saved by an
            // earlier successful fetch.
            if (!string.IsNullOrEmpty(cachedData))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // On a hit the result comes straight from the mapper with no emptiness check; if
                // the mapper returns null, the caller gets null here rather than an empty list.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CdsCommodityAdditionalCodeLookupDtoContainer, CdsCommodityAdditionalCodeLookupDto>(cachedData)?.Types;
            }

            // The body is kept as text so that the same string can be cached unchanged after it is
            // mapped.
            var responseBody = FetchData("/lookup/commodityAdditionalCodes");

            if (string.IsNullOrEmpty(responseBody))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCdsCommodityAdditionalCodeLookups. This should be investigated.", "/lookup/commodityAdditionalCodes"));
                return new List<CdsCommodityAdditionalCodeLookupDto>();
            }

            var cdsCommodityAdditionalCodeLookupDtoContainer = m_JsonToDtoContainerMapper.MapJsonResultToDto<CdsCommodityAdditionalCodeLookupDtoContainer, CdsCommodityAdditionalCodeLookupDto>(responseBody)?.Types;

            // The body is mapped before it is saved, so a response that maps to null or to zero
            // items is never cached. For example, if the response holds an empty Types list, the
            // method returns an empty list and the next call asks Helios again.
            if (cdsCommodityAdditionalCodeLookupDtoContainer == null || !cdsCommodityAdditionalCodeLookupDtoContainer.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCdsCommodityAdditionalCodeLookups. This should be investigated."));
                return new List<CdsCommodityAdditionalCodeLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // The raw body is stored, not the mapped list, so a cache hit replays the same mapping
            // on the stored text.
            m_CacheProvider.SaveCache(cacheKey, responseBody, TimeSpan.FromHours(24));

            return cdsCommodityAdditionalCodeLookupDtoContainer;
        }

        /// <summary>
        /// Same cache-then-fetch flow as the commodity lookup, but it reads the SupervisingOffices
        /// list from its container.
        /// </summary>
        public IList<CdsSupervisingAndPresentationOfficeLookupDto> GetCdsSupervisingAndPresentationOfficeLookups()
        {
            var cacheKey = "ICdsSupervisingAndPresentationOfficeLookup";

            var cachedData = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedData))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CdsSupervisingAndPresentationOfficeLookupDtoContainer, CdsSupervisingAndPresentationOfficeLookupDto>(cachedData)?.SupervisingOffices;
            }

            var responseBody = FetchData("/lookup/supervisingAndPresentationOfficeCodes");

            if (string.IsNullOrEmpty(responseBody))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCdsSupervisingAndPresentationOfficeLookups. This should be investigated.", "/lookup/supervisingAndPresentationOfficeCodes"));
                return new List<CdsSupervisingAndPresentationOfficeLookupDto>();
            }

            var cdsSupervisingAndPresentationOfficeLookupDtoContainer = m_JsonToDtoContainerMapper.MapJsonResultToDto<CdsSupervisingAndPresentationOfficeLookupDtoContainer, CdsSupervisingAndPresentationOfficeLookupDto>(responseBody)?.SupervisingOffices;

            if (cdsSupervisingAndPresentationOfficeLookupDtoContainer == null || !cdsSupervisingAndPresentationOfficeLookupDtoContainer.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCdsSupervisingAndPresentationOfficeLookups. This should be investigated."));
                return new List<CdsSupervisingAndPresentationOfficeLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, responseBody, TimeSpan.FromHours(24));

            return cdsSupervisingAndPresentationOfficeLookupDtoContainer;
        }

        /// <summary>
        /// Unlike the other getters, this one does not parse the payload. It returns a list with
        /// exactly one DTO whose ValidationRules holds the whole body, or an empty list when
        /// nothing was fetched.
        /// </summary>
        public IList<CdsDeclarationValidationRulesLookupDto> GetCdsDeclarationValidationRules()
        {
            var cacheKey = "ICdsDeclarationValidationRulesLookup";

            var cachedData = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedData))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // The cached string is wrapped without being mapped, so whatever was saved is
                // returned unchanged.
                return new List<CdsDeclarationValidationRulesLookupDto>()
                {
                    new CdsDeclarationValidationRulesLookupDto()
                    {
                        ValidationRules = cachedData
                    }
                };
            }
            // The method's own name is passed to FetchData here, not a lookup path like those the
            // other getters use.
            var responseBody = FetchData(nameof(GetCdsDeclarationValidationRules));

            if (string.IsNullOrEmpty(responseBody))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCdsDeclarationValidationRules. This should be investigated.", nameof(GetCdsDeclarationValidationRules)));
                return new List<CdsDeclarationValidationRulesLookupDto>();
            }
            // Any non-empty body is cached for 30 days, with no check of its content. The list
            // lookups use 24 hours.
            m_CacheProvider.SaveCache(cacheKey, responseBody, TimeSpan.FromDays(30));

            return new List<CdsDeclarationValidationRulesLookupDto>()
                {
                    new CdsDeclarationValidationRulesLookupDto()
                    {
                        ValidationRules = responseBody
                }
            };
        }
        /// <summary>
        /// Retrieves HeliosCountryGroup data from cache, or from Helios directly.
        /// Saves to cache, if the Helios lookup has been hit.
        /// </summary>
        public IList<HeliosCountryGroupLookupDto> GetHeliosCountryGroupLookups()
        {
            // Follows the same flow as the other list lookups. The cached or fetched JSON maps to
            // a container whose CountryGroups list is returned.
            var cacheKey = "IHeliosCountryGroupLookup";
            
            var cachedData = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedData))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // As in the other list getters, a hit returns whatever CountryGroups the mapper
                // yields, which may be null.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<HeliosCountryGroupLookupDtoContainer, HeliosCountryGroupLookupDto>(cachedData)?.CountryGroups;
            }

            var responseBody = FetchData("/lookup/countryGroups");
            
            if (string.IsNullOrEmpty(responseBody))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetHeliosCountryGroupLookups. This should be investigated.", "/lookup/countryGroups"));
                return new List<HeliosCountryGroupLookupDto>();
            }

            var countryGroupLookupDtos = m_JsonToDtoContainerMapper.MapJsonResultToDto<HeliosCountryGroupLookupDtoContainer, HeliosCountryGroupLookupDto>(responseBody)?.CountryGroups;

            // A null mapping result and an empty list are both treated as "no results": they are
            // logged and never cached.
            if (countryGroupLookupDtos == null || !countryGroupLookupDtos.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetHeliosCountryGroupLookups. This should be investigated."));
                return new List<HeliosCountryGroupLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            // Saving happens only after the check above passes, so the cache never holds a body
            // that produced zero country groups.
            m_CacheProvider.SaveCache(cacheKey, responseBody, TimeSpan.FromHours(24));

            return countryGroupLookupDtos;
        }
    }
}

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
        public IList<CtcQualifierOfTheIdentificationLookupDto> GetCtcQualifierOfTheIdentificationLookups()
        {
            const string cacheKey = "ICtcQualifierOfTheIdentificationLookup";
            string resultFromCache = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(resultFromCache))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcQualifierOfTheIdentificationLookupDtoContainer, CtcQualifierOfTheIdentificationLookupDto>(resultFromCache)?.GoodsLocationQualifiers;
            }

            string result = FetchData("/lookup/ctcQualifierOfTheIdentification");
            if (string.IsNullOrEmpty(result))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcQualifierOfTheIdentificationLookups. This should be investigated.", "/lookup/ctcQualifierOfTheIdentification"));
                return new List<CtcQualifierOfTheIdentificationLookupDto>();
            }

            var ret = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcQualifierOfTheIdentificationLookupDtoContainer, CtcQualifierOfTheIdentificationLookupDto>(result)?.GoodsLocationQualifiers;
            if (ret == null || !ret.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcQualifierOfTheIdentificationLookups. This should be investigated."));
                return new List<CtcQualifierOfTheIdentificationLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24));
            return ret;
        }

        public IList<CtcDataElementConditionLookupDto> GetCtcDataElementConditionLookups()
        {
            const string cacheKey = "ICtcDataElementConditionLookup";
            string resultFromCache = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(resultFromCache))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcDataElementConditionLookupDtoContainer, CtcDataElementConditionLookupDto>(resultFromCache)?.CtcDataElementConditions;
            }

            string result = FetchData("/lookup/ctcDataElementConditions");
            if (string.IsNullOrEmpty(result))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcDataElementConditionLookups. This should be investigated.", "/lookup/ctcDataElementConditions"));
                return new List<CtcDataElementConditionLookupDto>();
            }

            var ret = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcDataElementConditionLookupDtoContainer, CtcDataElementConditionLookupDto>(result)?.CtcDataElementConditions;
            if (ret == null || !ret.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcDataElementConditionLookups. This should be investigated."));
                return new List<CtcDataElementConditionLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            var addMinutesToGet3AM = DateTime.Now;
            var tomorrow3Am1sAgo = new DateTime(addMinutesToGet3AM.Year, addMinutesToGet3AM.Month, addMinutesToGet3AM.Day);
            tomorrow3Am1sAgo = tomorrow3Am1sAgo.AddDays(1);
            var timeToAddToCache = tomorrow3Am1sAgo.AddSeconds(-1) - addMinutesToGet3AM;
            m_CacheProvider.SaveCache(cacheKey, result, timeToAddToCache);
            return ret;
        }

        public IList<CtcValidationRulesLookupDto> GetCtcValidationRules()
        {
            const string cacheKey = "ICtcValidationRulesLookup";
            string resultFromCache = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(resultFromCache))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return new List<CtcValidationRulesLookupDto>
                {
                    new CtcValidationRulesLookupDto
                    {
                        ValidationRules = resultFromCache
                    }
                };
            }

            string result = FetchData("GetCtcValidationRules");
            if (string.IsNullOrEmpty(result) || result.Length < 50)
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcValidationRules. This should be investigated.", "GetCtcValidationRules"));
                return new List<CtcValidationRulesLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromDays(30));
            return new List<CtcValidationRulesLookupDto>
                {
                    new CtcValidationRulesLookupDto
                    {
                        ValidationRules = result
                    }
                };
        }

        public IList<CtcNotificationTypeLookupDto> GetCtcNotificationTypeLookups()
        {
            const string cacheKey = "ICtcNotificationTypeLookup";
            string resultFromCache = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(resultFromCache))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcNotificationTypeLookupDtoContainer, CtcNotificationTypeLookupDto>(resultFromCache)?.NotificationTypes;
            }

            string result = FetchData("/lookup/ctcNotificationType");
            if (string.IsNullOrEmpty(result))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcNotificationTypeLookups. This should be investigated.", "/lookup/ctcNotificationType"));
                return new List<CtcNotificationTypeLookupDto>();
            }

            var ret = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcNotificationTypeLookupDtoContainer, CtcNotificationTypeLookupDto>(result)?.NotificationTypes;
            if (ret == null || !ret.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcNotificationTypeLookups. This should be investigated."));
                return new List<CtcNotificationTypeLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24));
            return ret;
        }
    }
}

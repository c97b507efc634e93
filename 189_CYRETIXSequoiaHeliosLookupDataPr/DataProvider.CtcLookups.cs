using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.HeliosLookupDataProvider.CacheProvider;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
	public partial class DataProvider : IHeliosLookupsDataProvider
	{
		public IList<CtcCountryCodeLookupDto> GetCtcCountryCodeLookups()
		{
			#if DEBUG
			Logger.Debug(x => x.Message("GetCtcCountryCodeLookups"));
			#endif

			const string cacheKey = "ICtcCountryCodeLookup";

			var ctcCountryCodeResult = m_CacheProvider.GetCache(cacheKey);
			if (!string.IsNullOrEmpty(ctcCountryCodeResult))
			{
				Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
				return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcCountryCodeLookupDtoContainer, CtcCountryCodeLookupDto>(ctcCountryCodeResult)?.CountryCodes;
			}

			var result = FetchData("/lookup/ctcCountryCode");

			if (string.IsNullOrEmpty(result))
			{
				Logger.Warn(x =>
					x.Message(
						"Endpoint {0} returned no data from Helios for CtcCountryCodeLookups. This should be investigated.", "/lookup/ctcCountryCode"));
				return new List<CtcCountryCodeLookupDto>();
			}

			var toDto = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcCountryCodeLookupDtoContainer, CtcCountryCodeLookupDto>(result);
			var resultDtos = toDto?.CountryCodes;

			if (resultDtos == null || !resultDtos.Any())
			{
				Logger.Warn(x => x.Message("No results returned from Helios for CtcCountryCodeLookups. This should be investigated."));
				return new List<CtcCountryCodeLookupDto>();
			}

            Logger.Debug(x => x.Message($"About to cache data returned from Helios for cache key {cacheKey}."));
			m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24d));

			return resultDtos;
		}

		public IList<CtcTransportMeansTypeLookupDto> GetCtcTransportMeansTypeLookups()
		{
			#if DEBUG
			Logger.Debug(x => x.Message("GetCtcTransportMeansTypeLookups"));
			#endif

			const string cacheKey = "ICtcTransportMeansTypeLookup";

			var meansOfTransportResult = m_CacheProvider.GetCache(cacheKey);
			if (!string.IsNullOrEmpty(meansOfTransportResult))
			{
				Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
				return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcTransportMeansTypeLookupDtoContainer, CtcTransportMeansTypeLookupDto>(meansOfTransportResult)?.Types;
			}

			var result = FetchData("/lookup/meansOfTransportType");

			if (string.IsNullOrEmpty(result))
			{
				Logger.Warn(x =>
					x.Message(
						"Endpoint {0} returned no data from Helios for CtcDepartureTransportMeansTypeLookup. This should be investigated.", "/lookup/meansOfTransportType"));
				return new List<CtcTransportMeansTypeLookupDto>();
			}

			var toDto = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcTransportMeansTypeLookupDtoContainer, CtcTransportMeansTypeLookupDto>(result);
			var resultDtos = toDto?.Types;

			if (resultDtos == null || !resultDtos.Any())
			{
				Logger.Warn(
					x => x.Message("No results returned from Helios for CtcDepartureTransportMeansTypeLookup. This should be investigated."));
				return new List<CtcTransportMeansTypeLookupDto>();
			}

			Logger.Debug(x => x.Message($"About to cache data returned from Helios for cache key {cacheKey}."));
			m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24d));

			return resultDtos;
		}

		public IList<OfficeOfDestinationLookupDto> GetOfficeOfDestinationLookups()
		{
			#if DEBUG
			Logger.Debug(x => x.Message("GetOfficeOfDestinationLookups"));
			#endif

			const string cacheKey = "IOfficeOfDestinationLookup";

			var officesOfDestinationResult = m_CacheProvider.GetCache(cacheKey);
			if (!string.IsNullOrEmpty(officesOfDestinationResult))
			{
				Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
				return m_JsonToDtoContainerMapper.MapJsonResultToDto<OfficeOfDestinationLookupDtoContainer, OfficeOfDestinationLookupDto>(officesOfDestinationResult)?.CustomsOfficeDestination;
			}

			var result = FetchData("/lookup/officeOfDestination");

			if (string.IsNullOrEmpty(result))
			{
				Logger.Warn(x =>
					x.Message(
						"Endpoint {0} returned no data from Helios for GetOfficeOfDestinationLookups. This should be investigated.", "/lookup/officeOfDestination"));
				return new List<OfficeOfDestinationLookupDto>();
			}

			var toDto = m_JsonToDtoContainerMapper.MapJsonResultToDto<OfficeOfDestinationLookupDtoContainer, OfficeOfDestinationLookupDto>(result);
			var resultDtos = toDto?.CustomsOfficeDestination;

			if (resultDtos == null || !resultDtos.Any())
			{
				Logger.Warn(x => x.Message("No results returned from Helios for GetOfficeOfDestinationLookups. This should be investigated."));
				return new List<OfficeOfDestinationLookupDto>();
			}

			Logger.Debug(x => x.Message($"About to cache data returned from Helios for cache key {cacheKey}."));
			m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24d));

			return resultDtos;
		}

		public IList<CtcCustomsOfficeTransitExitLookupDto> GetCtcCustomsOfficeTransitExitLookups()
		{
			#if DEBUG
			Logger.Debug(x => x.Message("GetCtcCustomsOfficeTransitExitLookups"));
			#endif

			const string cacheKey = "ICtcCustomsOfficeTransitExitLookup";

			var ctcCountryCodeResult = m_CacheProvider.GetCache(cacheKey);
			if (!string.IsNullOrEmpty(ctcCountryCodeResult))
			{
				Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
				return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcCustomsOfficeTransitExitLookupDtoContainer, CtcCustomsOfficeTransitExitLookupDto>(ctcCountryCodeResult)
					?.CustomsOfficeTransitExit;
			}

			var result = FetchData("/lookup/ctcCustomsOfficeTransitExit");

			if (string.IsNullOrEmpty(result))
			{
				Logger.Warn(x =>
					x.Message(
						"Endpoint {0} returned no data from Helios for GetCtcCustomsOfficeTransitExitLookups. This should be investigated.", "/lookup/ctcCustomsOfficeTransitExit"));
				return new List<CtcCustomsOfficeTransitExitLookupDto>();
			}

			var toDto = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcCustomsOfficeTransitExitLookupDtoContainer, CtcCustomsOfficeTransitExitLookupDto>(result);
			var resultDtos = toDto?.CustomsOfficeTransitExit;

			if (resultDtos == null || !resultDtos.Any())
			{
				Logger.Warn(x => x.Message("No results returned from Helios for GetCtcCustomsOfficeTransitExitLookups. This should be investigated."));
				return new List<CtcCustomsOfficeTransitExitLookupDto>();
			}

			Logger.Debug(x => x.Message($"About to cache data returned from Helios for cache key {cacheKey}."));
			m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24d));

			return resultDtos;
		}
	}
}

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
    public partial class DataProvider : IHeliosLookupsDataProvider
    {

        public IList<DestinationCountryLookupDto> GetDestinationCountryLookups()
        {
            string cacheKey = "IDestinationCountryLookup";

            string cachedResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedResult))
            {
                // return cached results
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<JsonDeserialization.DtoContainers.DestinationCountryLookupDtoContainer, DestinationCountryLookupDto>(cachedResult)?.DestinationCountry;
            }

            // else re-fetch from source
            string jsonResult = FetchData("/lookup/destinationCountry");
            
            // handle no results returned to prevent back it hitting back as is
            if (string.IsNullOrEmpty(jsonResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetDestinationCountryLookups. This should be investigated.", "/lookup/destinationCountry"));
                return new List<DestinationCountryLookupDto>();
            }

            // For this web call only, now deserialize this to provide a result.
            IList<DestinationCountryLookupDto> destinationCountryLookupDtos = m_JsonToDtoContainerMapper.MapJsonResultToDto<JsonDeserialization.DtoContainers.DestinationCountryLookupDtoContainer, DestinationCountryLookupDto>(jsonResult)?.DestinationCountry;

            // multiple layers of guard to capture null/empty
            if (destinationCountryLookupDtos == null || !destinationCountryLookupDtos.Any())
            {
                Logger.Warn(x => x.Message($"No results returned from Helios for {nameof(GetDestinationCountryLookups)}. This should be investigated."));
                return new List<DestinationCountryLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, jsonResult, TimeSpan.FromHours(24));
               
            return destinationCountryLookupDtos;

        }


        public IList<DispatchCountryLookupDto> GetDispatchCountryLookups()
        {
            string cacheKey = "IDispatchCountryLookup";

            string cachedResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedResult))
            {
                // return cached results
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<JsonDeserialization.DtoContainers.DispatchCountryLookupDtoContainer, DispatchCountryLookupDto>(cachedResult)?.DispatchCountry;
            }

            // else re-fetch from source
            string jsonResult = FetchData("/lookup/dispatchCountry");

            // handle no results returned to prevent back it hitting back as is
            if (string.IsNullOrEmpty(jsonResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetDispatchCountryLookups. This should be investigated.", "/lookup/dispatchCountry"));
                return new List<DispatchCountryLookupDto>();

            }

            // For this web call only, now deserialize this to provide a result.
            IList<DispatchCountryLookupDto> dispatchCountryLookupDtos = m_JsonToDtoContainerMapper.MapJsonResultToDto<JsonDeserialization.DtoContainers.DispatchCountryLookupDtoContainer, DispatchCountryLookupDto>(jsonResult)?.DispatchCountry;

            // multiple layers of guard to capture null/empty
            if (dispatchCountryLookupDtos == null || !dispatchCountryLookupDtos.Any())
            {
                Logger.Warn(x => x.Message($"No results returned from Helios for {nameof(GetDispatchCountryLookups)}. This should be investigated."));
                return new List<DispatchCountryLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, jsonResult, TimeSpan.FromHours(24));
            return dispatchCountryLookupDtos;

        }

        public IList<KindOfPackagesLookupDto> GetKindOfPackagesLookups()
        {
            string cacheKey = "IKindOfPackagesLookup";

            string cachedResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedResult))
            {
                // return cached results
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<JsonDeserialization.DtoContainers.KindOfPackagesLookupDtoContainer, KindOfPackagesLookupDto>(cachedResult)?.PackageKinds;
            }

            // else re-fetch from source
            string jsonResult = FetchData("/lookup/kindOfPackages");

            // handle no results returned to prevent back it hitting back as is
            if (string.IsNullOrEmpty(jsonResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetKindOfPackagesLookups. This should be investigated.", "/lookup/kindOfPackages"));
                return new List<KindOfPackagesLookupDto>();

            }

            // For this web call only, now deserialize this to provide a result.
            IList<KindOfPackagesLookupDto> kindOfPackagesLookupDtos = m_JsonToDtoContainerMapper.MapJsonResultToDto<JsonDeserialization.DtoContainers.KindOfPackagesLookupDtoContainer, KindOfPackagesLookupDto>(jsonResult)?.PackageKinds;

            // multiple layers of guard to capture null/empty
            if (kindOfPackagesLookupDtos == null || !kindOfPackagesLookupDtos.Any())
            {
                Logger.Warn(x =>x.Message($"No results returned from Helios for {nameof(GetKindOfPackagesLookups)}. This should be investigated."));
                return new List<KindOfPackagesLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, jsonResult, TimeSpan.FromHours(24));
            return kindOfPackagesLookupDtos;
        }

        public IList<CtcTransportModeCodeLookupDto> GetCtcTransportModeCodeLookups()
        {
            string cacheKey = "ICtcTransportModeCodeLookup";

            string cachedResult = m_CacheProvider.GetCache(cacheKey);

            if (!string.IsNullOrEmpty(cachedResult))
            {
                // return cached results
            Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
            return m_JsonToDtoContainerMapper.MapJsonResultToDto<JsonDeserialization.DtoContainers.CtcTransportModeCodeLookupDtoContainer, CtcTransportModeCodeLookupDto>(cachedResult)?.DeclarationTransportModes;
            }

            // else re-fetch from source
            string jsonResult = FetchData("/lookup/ctcTransportModeCode");

            // handle no results returned to prevent back it hitting back as is
            if (string.IsNullOrEmpty(jsonResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcTransportModeCodeLookups. This should be investigated.", "/lookup/ctcTransportModeCode"));
                return new List<CtcTransportModeCodeLookupDto>();
            }

            // For this web call only, now deserialize this to provide a result.
            IList<CtcTransportModeCodeLookupDto> ctcTransportModeCodeLookupDtos = m_JsonToDtoContainerMapper.MapJsonResultToDto<JsonDeserialization.DtoContainers.CtcTransportModeCodeLookupDtoContainer, CtcTransportModeCodeLookupDto>(jsonResult)?.DeclarationTransportModes;

            // multiple layers of guard to capture null/empty
            if (ctcTransportModeCodeLookupDtos == null || !ctcTransportModeCodeLookupDtos.Any())
            {
                Logger.Warn(x => x.Message($"No results returned from Helios for {nameof(GetCtcTransportModeCodeLookups)}. This should be investigated."));
                return new List<CtcTransportModeCodeLookupDto>();
            }

            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
            m_CacheProvider.SaveCache(cacheKey, jsonResult, TimeSpan.FromHours(24));
            return ctcTransportModeCodeLookupDtos;
        }


    }
}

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

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
    public partial class DataProvider : IHeliosLookupsDataProvider
    {
        /// <summary>
        /// Gets CtcPreviousDocumentTypeLookups.
        /// </summary>
        /// <returns>A list of CtcPreviousDocumentTypeLookupDto</returns>
        public IList<CtcPreviousDocumentTypeLookupDto> GetCtcPreviousDocumentTypeLookups()
        {
            var cacheKey = "ICtcPreviousDocumentTypeLookup";
            var cacheString = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(cacheString))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcPreviousDocumentTypeLookupDtoContainer, CtcPreviousDocumentTypeLookupDto>(cacheString)?.PreviousDocumentTypes;
            }
            else
            {
                // Fetch data from Helios service
                var fetchedData = this.FetchData("/lookup/ctcPreviousDocumentType");
            
                if (string.IsNullOrEmpty(fetchedData))
                {
                    Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcPreviousDocumentTypeLookups. This should be investigated.", "/lookup/ctcPreviousDocumentType"));
                    return new List<CtcPreviousDocumentTypeLookupDto>();
                }
                else
                {
                    var definitions = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcPreviousDocumentTypeLookupDtoContainer, CtcPreviousDocumentTypeLookupDto>(fetchedData)?.PreviousDocumentTypes;

                    if (definitions == null || !definitions.Any())
                    {
                        Logger.Warn(x => x.Message("No results returned from Helios for GetCtcPreviousDocumentTypeLookups. This should be investigated."));
                        return new List<CtcPreviousDocumentTypeLookupDto>();
                    }

                    Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
                
                    m_CacheProvider.SaveCache(cacheKey, fetchedData, TimeSpan.FromHours(24));
                
                    return definitions;
                }
            }
        }

        /// <summary>
        /// Gets CtcTransportDocumentTypeLookups.
        /// </summary>
        /// <returns>A list of CtcTransportDocumentTypeLookupDto</returns>
        public IList<CtcTransportDocumentTypeLookupDto> GetCtcTransportDocumentTypeLookups()
        {
            var cacheKey = "ICtcTransportDocumentTypeLookup";
            var cacheString = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(cacheString))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcTransportDocumentTypeLookupDtoContainer, CtcTransportDocumentTypeLookupDto>(cacheString)?.TransportDocumentTypes;
            }
            else
            {
                // Fetch data from Helios service
                var fetchedData = this.FetchData("/lookup/ctcTransportDocumentType");
            
                if (string.IsNullOrEmpty(fetchedData))
                {
                    Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcTransportDocumentTypeLookups. This should be investigated.", "/lookup/ctcTransportDocumentType"));
                    return new List<CtcTransportDocumentTypeLookupDto>();
                }
                else
                {
                    var definitions = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcTransportDocumentTypeLookupDtoContainer, CtcTransportDocumentTypeLookupDto>(fetchedData)?.TransportDocumentTypes;

                    if (definitions == null || !definitions.Any())
                    {
                        Logger.Warn(x => x.Message("No results returned from Helios for GetCtcTransportDocumentTypeLookups. This should be investigated."));
                        return new List<CtcTransportDocumentTypeLookupDto>();
                    }

                    Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
                
                    m_CacheProvider.SaveCache(cacheKey, fetchedData, TimeSpan.FromHours(24));
                
                    return definitions;
                }
            }
        }

        /// <summary>
        /// Gets CtcUnDangerousGoodsCodeLookups.
        /// </summary>
        /// <returns>A list of CtcUnDangerousGoodsCodeLookupDto</returns>
        public IList<CtcUnDangerousGoodsCodeLookupDto> GetCtcUnDangerousGoodsCodeLookups()
        {
            var cacheKey = "ICtcUnDangerousGoodsCodeLookup";
            var cacheString = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(cacheString))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcUnDangerousGoodsCodeLookupDtoContainer, CtcUnDangerousGoodsCodeLookupDto>(cacheString)?.UnDangerousGoodsCodes;
            }
            else
            {
                // Fetch data from Helios service
                var fetchedData = this.FetchData("/lookup/ctcUnDangerousGoodsCode");
            
                if (string.IsNullOrEmpty(fetchedData))
                {
                    Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcUnDangerousGoodsCodeLookups. This should be investigated.", "/lookup/ctcUnDangerousGoodsCode"));
                    return new List<CtcUnDangerousGoodsCodeLookupDto>();
                }
                else
                {
                    var definitions = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcUnDangerousGoodsCodeLookupDtoContainer, CtcUnDangerousGoodsCodeLookupDto>(fetchedData)?.UnDangerousGoodsCodes;

                    if (definitions == null || !definitions.Any())
                    {
                        Logger.Warn(x => x.Message("No results returned from Helios for GetCtcUnDangerousGoodsCodeLookups. This should be investigated."));
                        return new List<CtcUnDangerousGoodsCodeLookupDto>();
                    }

                    Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
                
                    m_CacheProvider.SaveCache(cacheKey, fetchedData, TimeSpan.FromHours(24));
                
                    return definitions;
                }
            }
        }

        /// <summary>
        /// Gets CtcAdditionalInformationCodeLookups.
        /// </summary>
        /// <returns>A list of CtcAdditionalInformationCodeLookupDto</returns>
        public IList<CtcAdditionalInformationCodeLookupDto> GetCtcAdditionalInformationCodeLookups()
        {
            var cacheKey = "ICtcAdditionalInformationCodeLookup";
            var cacheString = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(cacheString))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcAdditionalInformationCodeLookupDtoContainer, CtcAdditionalInformationCodeLookupDto>(cacheString)?.AdditionalInformationCodes;
            }
            else
            {
                // Fetch data from Helios service
                var fetchedData = this.FetchData("/lookup/ctcAdditionalInformationCode");
            
                if (string.IsNullOrEmpty(fetchedData))
                {
                    Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcAdditionalInformationCodeLookups. This should be investigated.", "/lookup/ctcAdditionalInformationCode"));
                    return new List<CtcAdditionalInformationCodeLookupDto>();
                }
                else
                {
                    var definitions = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcAdditionalInformationCodeLookupDtoContainer, CtcAdditionalInformationCodeLookupDto>(fetchedData)?.AdditionalInformationCodes;

                    if (definitions == null || !definitions.Any())
                    {
                        Logger.Warn(x => x.Message("No results returned from Helios for GetCtcAdditionalInformationCodeLookups. This should be investigated."));
                        return new List<CtcAdditionalInformationCodeLookupDto>();
                    }

                    Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
                
                    m_CacheProvider.SaveCache(cacheKey, fetchedData, TimeSpan.FromHours(24));
                
                    return definitions;
                }
            }
        }

    }
}

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
    public partial class DataProvider : IHeliosLookupsDataProvider
    {
        #region IHeliosLookupsDataProvider

        public IList<IcsSpecificCircumstanceIndicatorLookupDto> GetIcsSpecificCircumstanceIndicatorLookups()
        {
            var cacheKey = nameof(IIcsSpecificCircumstanceIndicatorLookup);
            var cacheResult = m_CacheProvider.GetCache(cacheKey);

            #region Make Web Request

            if (!string.IsNullOrEmpty(cacheResult))
            {
                // if we have a cached result return that
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));

                return m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsSpecificCircumstanceIndicatorLookupDtoContainer, IcsSpecificCircumstanceIndicatorLookupDto>(cacheResult)?.SpecificCircumstanceIndicators;
            }

            var response = FetchData("/lookup/icsSpecificCircumstanceIndicator");

            if (string.IsNullOrEmpty(response))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for IcsSpecificCircumstanceIndicatorLookups. This should be investigated.", "/lookup/icsSpecificCircumstanceIndicator"));

                return new List<IcsSpecificCircumstanceIndicatorLookupDto>();
            }

            #endregion

            // try and deserialize the passed result into our dto container
            var result = m_JsonToDtoContainerMapper
                .MapJsonResultToDto<IcsSpecificCircumstanceIndicatorLookupDtoContainer, IcsSpecificCircumstanceIndicatorLookupDto>(response)?.SpecificCircumstanceIndicators;

            // if it was null or had no elements, then log and return an empty collection
            if (result == null || !result.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for IcsSpecificCircumstanceIndicatorLookups. This should be investigated."));

                return new List<IcsSpecificCircumstanceIndicatorLookupDto>();
            }

            // put what we got back into the cache and return it
            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));

            m_CacheProvider.SaveCache(cacheKey, response, TimeSpan.FromHours(24));

            return result;
        }

        #endregion
        #region IHeliosLookupsDataProvider

        public IList<IcsDocumentTypeCommonLookupDto> GetIcsDocumentTypeCommonLookups()
        {
            var cacheKey = nameof(IIcsDocumentTypeCommonLookup);
            var cacheResult = m_CacheProvider.GetCache(cacheKey);

            #region Make Web Request

            if (!string.IsNullOrEmpty(cacheResult))
            {
                // if we have a cached result return that
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));

                return m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsDocumentTypeCommonLookupDtoContainer, IcsDocumentTypeCommonLookupDto>(cacheResult)?.DocumentTypeCommons;
            }

            var response = FetchData("/lookup/icsDocumentTypeCommon");

            if (string.IsNullOrEmpty(response))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsDocumentTypeCommonLookups. This should be investigated.", "/lookup/icsDocumentTypeCommon"));

                return new List<IcsDocumentTypeCommonLookupDto>();
            }

            #endregion

            // try and deserialize the passed result into our dto container
            var result = m_JsonToDtoContainerMapper
                .MapJsonResultToDto<IcsDocumentTypeCommonLookupDtoContainer, IcsDocumentTypeCommonLookupDto>(response)?.DocumentTypeCommons;

            // if it was null or had no elements, then log and return an empty collection
            if (result == null || !result.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetIcsDocumentTypeCommonLookups. This should be investigated."));

                return new List<IcsDocumentTypeCommonLookupDto>();
            }

            // put what we got back into the cache and return it
            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));

            m_CacheProvider.SaveCache(cacheKey, response, TimeSpan.FromHours(24));

            return result;
        }

        #endregion
        #region IHeliosLookupsDataProvider

        public IList<IcsCustomsOfficeOfFirstEntryLookupDto> GetIcsCustomsOfficeOfFirstEntryLookups()
        {
            var cacheKey = nameof(IIcsCustomsOfficeOfFirstEntryLookup);
            var cacheResult = m_CacheProvider.GetCache(cacheKey);

            #region Make Web Request

            if (!string.IsNullOrEmpty(cacheResult))
            {
                // if we have a cached result return that
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));

                return m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsCustomsOfficeOfFirstEntryLookupDtoContainer, IcsCustomsOfficeOfFirstEntryLookupDto>(cacheResult)?.CustomsOffices;
            }

            var response = FetchData("/lookup/icsCustomsOfficeOfFirstEntry");

            if (string.IsNullOrEmpty(response))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsCustomsOfficeOfFirstEntryLookups. This should be investigated.", "/lookup/icsCustomsOfficeOfFirstEntry"));

                return new List<IcsCustomsOfficeOfFirstEntryLookupDto>();
            }

            #endregion

            // try and deserialize the passed result into our dto container
            var result = m_JsonToDtoContainerMapper
                .MapJsonResultToDto<IcsCustomsOfficeOfFirstEntryLookupDtoContainer, IcsCustomsOfficeOfFirstEntryLookupDto>(response)?.CustomsOffices;

            // if it was null or had no elements, then log and return an empty collection
            if (result == null || !result.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetIcsCustomsOfficeOfFirstEntryLookups. This should be investigated."));

                return new List<IcsCustomsOfficeOfFirstEntryLookupDto>();
            }

            // put what we got back into the cache and return it
            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));

            m_CacheProvider.SaveCache(cacheKey, response, TimeSpan.FromHours(24));

            return result;
        }

        #endregion
        #region IHeliosLookupsDataProvider

        public IList<IcsKindOfPackagesLookupDto> GetIcsKindOfPackagesLookups()
        {
            var cacheKey = nameof(IIcsKindOfPackagesLookup);
            var cacheResult = m_CacheProvider.GetCache(cacheKey);

            #region Make Web Request

            if (!string.IsNullOrEmpty(cacheResult))
            {
                // if we have a cached result return that
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));

                return m_JsonToDtoContainerMapper.MapJsonResultToDto<IcsKindOfPackagesLookupDtoContainer, IcsKindOfPackagesLookupDto>(cacheResult)?.KindOfPackages;
            }
            
            var response = FetchData("/lookup/icsKindOfPackage");

            if (string.IsNullOrEmpty(response))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsKindOfPackagesLookups. This should be investigated.", "/lookup/icsKindOfPackage"));

                return new List<IcsKindOfPackagesLookupDto>();
            }

            #endregion

            // try and deserialize the passed result into our dto container
            var result = m_JsonToDtoContainerMapper
                .MapJsonResultToDto<IcsKindOfPackagesLookupDtoContainer, IcsKindOfPackagesLookupDto>(response)?.KindOfPackages;

            // if it was null or had no elements, then log and return an empty collection
            if (result == null || !result.Any())
            {
                Logger.Warn(x => x.Message("No results returned from Helios for GetIcsKindOfPackagesLookups. This should be investigated."));

                return new List<IcsKindOfPackagesLookupDto>();
            }

            // put what we got back into the cache and return it
            Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));

            m_CacheProvider.SaveCache(cacheKey, response, TimeSpan.FromHours(24));

            return result;
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.HeliosLookupDataProvider.CacheProvider;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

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

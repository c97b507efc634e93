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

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

/*
 * Four lookup methods on the partial DataProvider class follow one read-through caching pattern.
 * Each first asks m_CacheProvider for raw JSON under a fixed key. On a hit it maps that JSON to a
 * container and returns one list property. On a miss it calls FetchData for a lookup endpoint and
 * maps the response the same way. Only a non-empty list causes the raw response to be cached for
 * 24 hours. Empty or unmappable responses give a new empty list and leave the cache untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
    public partial class DataProvider : IHeliosLookupsDataProvider
    {
        /// <summary>
        /// Returns declaration-type security lookups, from the cache when it holds them, otherwise
        /// from the lookup endpoint.
        /// </summary>
        public IList<CtcDeclarationTypeSecurityLookupDto> GetCtcDeclarationTypeSecurityLookups()
        {
            // The same key is used for the read below and for SaveCache, so both must stay equal
            // for a later call to find the saved data.
            var cacheKey = "ICtcDeclarationTypeSecurityLookup";
            var cacheResult = m_CacheProvider.GetCache(cacheKey);
            // Any non-empty cached string counts as a hit, and the endpoint is then not called at
            // all.
            if (!string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // The cache stores the raw JSON rather than DTOs, so every hit parses it again.
                // Because of the null-conditional, this path returns null when the mapper returns
                // null, unlike the fetch path, which returns an empty list.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcDeclarationTypeSecurityLookupDtoContainer, CtcDeclarationTypeSecurityLookupDto>(cacheResult)?.DeclarationTypeSecurity;
            }

            var heliosResult = FetchData("/lookup/ctcDeclarationTypeSecurity");
            // A null or empty response ends the call here with an empty list. Nothing is cached,
            // so the next call tries the endpoint again.
            if (string.IsNullOrEmpty(heliosResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcDeclarationTypeSecurityLookups. This should be investigated.", "/lookup/ctcDeclarationTypeSecurity"));
                return new List<CtcDeclarationTypeSecurityLookupDto>();
            }
            else
            {
                var returnData = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcDeclarationTypeSecurityLookupDtoContainer, CtcDeclarationTypeSecurityLookupDto>(heliosResult)?.DeclarationTypeSecurity;
                // Caching happens only when the mapped list has at least one item. An empty array
                // or a missing property is never cached, and each later call fetches again.
                if (returnData != null && returnData.Any())
                {
                    Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
                    // The original response string is saved, not returnData. For example, a call
                    // made 10 hours after this save is served from the cache, while one made after
                    // 24 hours, if the entry has expired, goes back to FetchData.
                    m_CacheProvider.SaveCache(cacheKey, heliosResult, TimeSpan.FromHours(24d));
                    return returnData;
                }
                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcDeclarationTypeSecurityLookups. This should be investigated."));
                // Reached when the response was non-empty but mapped to a null or empty list.
                return new List<CtcDeclarationTypeSecurityLookupDto>();
            }
        }

        /// <summary>
        /// Same flow as the method above, with its own cache key and endpoint, and the
        /// SpecificCircumstanceIndicatorCode property of its container.
        /// </summary>
        public IList<CtcSpecificCircumstanceIndicatorCodeLookupDto> GetCtcSpecificCircumstanceIndicatorCodeLookups()
        {
            var cacheKey = "ICtcSpecificCircumstanceIndicatorCodeLookup";
            var cacheResult = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // A cache hit yields null if the mapper or the property gives null.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcSpecificCircumstanceIndicatorCodeLookupDtoContainer, CtcSpecificCircumstanceIndicatorCodeLookupDto>(cacheResult)?.SpecificCircumstanceIndicatorCode;
            }

            var heliosResult = FetchData("/lookup/ctcSpecificCircumstanceIndicatorCode");
            if (string.IsNullOrEmpty(heliosResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcSpecificCircumstanceIndicatorCodeLookups. This should be investigated.", "/lookup/ctcSpecificCircumstanceIndicatorCode"));
                return new List<CtcSpecificCircumstanceIndicatorCodeLookupDto>();
            }
            else
            {
                var returnData = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcSpecificCircumstanceIndicatorCodeLookupDtoContainer, CtcSpecificCircumstanceIndicatorCodeLookupDto>(heliosResult)?.SpecificCircumstanceIndicatorCode;
                // Only a populated list is cached, so an empty result is fetched again on each
                // call.
                if (returnData != null && returnData.Any())
                {
                    Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
                    // Caches the unparsed endpoint response for 24 hours under this method's key.
                    m_CacheProvider.SaveCache(cacheKey, heliosResult, TimeSpan.FromHours(24d));
                    return returnData;
                }

                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcSpecificCircumstanceIndicatorCodeLookups. This should be investigated."));
                return new List<CtcSpecificCircumstanceIndicatorCodeLookupDto>();
            }
        }

        /// <summary>
        /// Same cache-then-fetch flow for previous-document measurement units. The list is read
        /// from the container's PreviousDocumentPackageMeasurementUnits property on both paths.
        /// </summary>
        public IList<CtcPreviousDocumentMeasurementUnitLookupDto> GetCtcPreviousDocumentMeasurementUnitLookups()
        {
            var cacheKey = "ICtcPreviousDocumentMeasurementUnitLookup";
            var cacheResult = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // The property name here must match the one used after FetchData, or cached and
                // fresh results would differ.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcPreviousDocumentMeasurementUnitLookupDtoContainer, CtcPreviousDocumentMeasurementUnitLookupDto>(cacheResult)?.PreviousDocumentPackageMeasurementUnits;
            }

            var heliosResult = FetchData("/lookup/ctcPreviousDocumentMeasurementUnit");
            if (string.IsNullOrEmpty(heliosResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for CtcPreviousDocumentMeasurementUnitLookups. This should be investigated.", "/lookup/ctcPreviousDocumentMeasurementUnit"));
                return new List<CtcPreviousDocumentMeasurementUnitLookupDto>();
            }
            else
            {
                var returnData = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcPreviousDocumentMeasurementUnitLookupDtoContainer, CtcPreviousDocumentMeasurementUnitLookupDto>(heliosResult)?.PreviousDocumentPackageMeasurementUnits;
                // An empty or missing list skips caching and falls through to the warning below.
                if (returnData != null && returnData.Any())
                {
                    Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
                    // Saves the raw JSON for 24 hours so later calls take the cache branch.
                    m_CacheProvider.SaveCache(cacheKey, heliosResult, TimeSpan.FromHours(24d));
                    return returnData;
                }

                Logger.Warn(x => x.Message("No results returned from Helios for CtcPreviousDocumentMeasurementUnitLookups. This should be investigated."));
                return new List<CtcPreviousDocumentMeasurementUnitLookupDto>();
            }
        }

        /// <summary>
        /// Same flow for additional reference types, returning the container's AdditionalReferences
        /// list.
        /// </summary>
        public IList<CtcAdditionalReferenceTypeLookupDto> GetCtcAdditionalReferenceTypeLookups()
        {
            var cacheKey = "ICtcAdditionalReferenceTypeLookup";
            var cacheResult = m_CacheProvider.GetCache(cacheKey);
            if (!string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("Cache returned lookup data. Returning Deserialized results"));
                // The cached JSON is parsed with the same container type as a fresh response, so
                // both paths read the same property.
                return m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcAdditionalReferenceTypeLookupDtoContainer, CtcAdditionalReferenceTypeLookupDto>(cacheResult)?.AdditionalReferences;
            }

            var heliosResult = FetchData("/lookup/ctcAdditionalReferenceType");
            if (string.IsNullOrEmpty(heliosResult))
            {
                Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetCtcAdditionalReferenceTypeLookups. This should be investigated.", "/lookup/ctcAdditionalReferenceType"));
                return new List<CtcAdditionalReferenceTypeLookupDto>();
            }
            else
            {
                var returnData = m_JsonToDtoContainerMapper.MapJsonResultToDto<CtcAdditionalReferenceTypeLookupDtoContainer, CtcAdditionalReferenceTypeLookupDto>(heliosResult)?.AdditionalReferences;
                // Only a populated list is cached, so an empty result is fetched again on each
                // call.
                if (returnData != null && returnData.Any())
                {
                    Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));
                    // Caches the unparsed endpoint response for 24 hours under this method's key.
                    m_CacheProvider.SaveCache(cacheKey, heliosResult, TimeSpan.FromHours(24d));
                    return returnData;
                }

                Logger.Warn(x => x.Message("No results returned from Helios for GetCtcAdditionalReferenceTypeLookups. This should be investigated."));
                // An empty list, not null, is returned when the endpoint gave data that mapped to
                // nothing.
                return new List<CtcAdditionalReferenceTypeLookupDto>();
            }
        }
    }
}

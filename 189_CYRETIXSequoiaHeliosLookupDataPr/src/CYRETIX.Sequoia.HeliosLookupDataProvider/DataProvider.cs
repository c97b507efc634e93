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

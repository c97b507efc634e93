/*
 * Serves four transport-related ICS lookups cache-first from m_CacheProvider, otherwise fetching
 * them from Helios through FetchData. Cache keys are literals, and the DtoContainers namespace is
 * reached through the HeliosFilter alias. Three getters deserialise straight into their lookup DTO
 * lists. The identification-of-means getter instead deserialises into intermediate items and
 * converts them with MapDeserialisedToDto into a list it allocates up front. In each getter, only
 * a reply that maps to a non-empty list is cached, as raw JSON, with a 24-hour TimeSpan; a failed
 * fetch or empty result returns an empty list and leaves the cache alone.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.HeliosLookupDataProvider.CacheProvider;
using CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using HeliosFilter = CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider
{
	public partial class DataProvider : IHeliosLookupsDataProvider
	{
		public IList<IcsRepresentativeStatusCodeLookupDto> GetIcsRepresentativeStatusCodeLookups()
		{
			// This is a literal key rather than nameof, and it must stay distinct from every other
			// getter's key since all share one cache.
			var cacheKey = "IIcsRepresentativeStatusCodeLookup";
			var cacheResult = m_CacheProvider.GetCache(cacheKey);
			if (!string.IsNullOrEmpty(cacheResult))
			{
				Logger.Debug(x => x.Message($"Cache returned lookup data. Returning Deserialized results"));
				// On a hit the mapped list is returned as is. If the JSON yields no container, the
				// result is null, not an empty list.
				return m_JsonToDtoContainerMapper.MapJsonResultToDto<HeliosFilter.IcsRepresentativeStatusCodeLookupDtoContainer, IcsRepresentativeStatusCodeLookupDto>(cacheResult)?.RepresentativeStatusCodes;
			}

			// cacheResult and result are kept separate, so only the fresh Helios reply is cached
			// below.
			var result = FetchData("/lookup/icsRepresentativeStatusCode");

			// A null from FetchData (after a gateway exception) and an empty reply both end here,
			// and nothing is cached.
			if (string.IsNullOrEmpty(result))
			{
				Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsRepresentativeStatusCodeLookups. This should be investigated.", "/lookup/icsRepresentativeStatusCode"));
				return new List<IcsRepresentativeStatusCodeLookupDto>();
			}

			var deserialised = m_JsonToDtoContainerMapper.MapJsonResultToDto<HeliosFilter.IcsRepresentativeStatusCodeLookupDtoContainer, IcsRepresentativeStatusCodeLookupDto>(result)?.RepresentativeStatusCodes;

			if (deserialised == null || !deserialised.Any())
			{
				Logger.Warn(x => x.Message($"No results returned from Helios for GetIcsRepresentativeStatusCodeLookups. This should be investigated."));
				return new List<IcsRepresentativeStatusCodeLookupDto>();
			}
			Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));

			// Stores the raw JSON, not the list, so later hits deserialise it again instead of
			// calling Helios.
			m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24));
			return deserialised;
		}

		/// <summary>
		/// Uses the same cache-then-fetch flow for transport modes, read from TransportModes.
		/// </summary>
		public IList<IcsTransportModeLookupDto> GetIcsTransportModeLookups()
		{
			var cacheKey = "IIcsTransportModeLookup";
			var cacheResult = m_CacheProvider.GetCache(cacheKey);
			if (!string.IsNullOrEmpty(cacheResult))
			{
				Logger.Debug(x => x.Message($"Cache returned lookup data. Returning Deserialized results"));
				return m_JsonToDtoContainerMapper.MapJsonResultToDto<HeliosFilter.IcsTransportModeLookupDtoContainer, IcsTransportModeLookupDto>(cacheResult)?.TransportModes;
			}

			var result = FetchData("/lookup/icsTransportMode");

			if (string.IsNullOrEmpty(result))
			{
				Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsTransportModeLookups. This should be investigated.", "/lookup/icsTransportMode"));
				return new List<IcsTransportModeLookupDto>();
			}

			var deserialised = m_JsonToDtoContainerMapper.MapJsonResultToDto<HeliosFilter.IcsTransportModeLookupDtoContainer, IcsTransportModeLookupDto >(result)?.TransportModes;

			if (deserialised == null || !deserialised.Any())
			{
				Logger.Warn(x => x.Message($"No results returned from Helios for GetIcsTransportModeLookups. This should be investigated."));
				return new List<IcsTransportModeLookupDto>();
			}
			Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));

			m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24));
			return deserialised;
		}

		/// <summary>
		/// Uses the same flow for types of means of transport, read from TypeOfMeansOfTransports.
		/// </summary>
		public IList<IcsTypeOfMeansOfTransportLookupDto> GetIcsTypeOfMeansOfTransportLookups()
		{
			var cacheKey = "IIcsTypeOfMeansOfTransportLookup";
			var cacheResult = m_CacheProvider.GetCache(cacheKey);
			if (!string.IsNullOrEmpty(cacheResult))
			{
				Logger.Debug(x => x.Message($"Cache returned lookup data. Returning Deserialized results"));
				return m_JsonToDtoContainerMapper.MapJsonResultToDto<HeliosFilter.IcsTypeOfMeansOfTransportLookupDtoContainer, IcsTypeOfMeansOfTransportLookupDto>(cacheResult)?.TypeOfMeansOfTransports;
			}

			var result = FetchData("/lookup/icsTypeOfMeansOfTransport");

			if (string.IsNullOrEmpty(result))
			{
				Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for GetIcsTypeOfMeansOfTransportLookups. This should be investigated.", "/lookup/icsTypeOfMeansOfTransport"));
				return new List<IcsTypeOfMeansOfTransportLookupDto>();
			}

			var deserialised = m_JsonToDtoContainerMapper.MapJsonResultToDto<HeliosFilter.IcsTypeOfMeansOfTransportLookupDtoContainer, IcsTypeOfMeansOfTransportLookupDto>(result)?.TypeOfMeansOfTransports;

			if (deserialised == null || !deserialised.Any())
			{
				Logger.Warn(x => x.Message($"No results returned from Helios for GetIcsTypeOfMeansOfTransportLookups. This should be investigated."));
				return new List<IcsTypeOfMeansOfTransportLookupDto>();
			}
			Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));

			m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24));
			return deserialised;
		}

		/// <summary>
		/// Unlike the other getters here, both the cached JSON and the Helios JSON map to
		/// intermediate items, which MapDeserialisedToDto turns into DTOs.
		/// </summary>
		public IList<IcsTypeOfIdentificationOfMeansOfTransportLookupDto> GetIcsTypeOfIdentificationOfMeansOfTransportLookups()
		{
			var cacheKey = "IIcsTypeOfIdentificationOfMeansOfTransportLookup";
			// The list is allocated before the cache check and shared by both paths. It is filled
			// only by a MapDeserialisedToDto call and is the list returned on success.
			IList<IcsTypeOfIdentificationOfMeansOfTransportLookupDto> resultList = new List<IcsTypeOfIdentificationOfMeansOfTransportLookupDto>();
			var cacheResult = m_CacheProvider.GetCache(cacheKey);
			if (!string.IsNullOrEmpty(cacheResult))
			{
				Logger.Debug(x => x.Message($"Cache returned lookup data. Returning Deserialized results"));
				var cacheDeserialised = m_JsonToDtoContainerMapper.MapJsonResultToDto<HeliosFilter.IcsTypeOfIdentificationOfMeansOfTransportLookupDtoContainer,
					HeliosFilter.IcsTypeOfIdentificationOfMeansOfTransportIntermediate>(cacheResult)?.IcsTypeOfIdentificationOfMeansOfTransports;
				// A cached reply that maps to no items does not return early. Control falls
				// through to the Helios fetch, so the data is fetched again instead.
				if (cacheDeserialised != null && cacheDeserialised.Any())
				{
					MapDeserialisedToDto(cacheDeserialised, resultList);
					return resultList;
				}
			}
			var result = FetchData("/lookup/icsTypeOfIdentificationOfMeansOfTransport");

			if (string.IsNullOrEmpty(result))
			{
				Logger.Warn(x => x.Message("Endpoint {0} returned no data from Helios for IcsTypeOfIdentificationOfMeansOfTransportLookups. This should be investigated.", "/lookup/icsTypeOfIdentificationOfMeansOfTransport"));
				return new List<IcsTypeOfIdentificationOfMeansOfTransportLookupDto>();
			}

			var deserialised = m_JsonToDtoContainerMapper.MapJsonResultToDto<HeliosFilter.IcsTypeOfIdentificationOfMeansOfTransportLookupDtoContainer,
				HeliosFilter.IcsTypeOfIdentificationOfMeansOfTransportIntermediate>(result)?.IcsTypeOfIdentificationOfMeansOfTransports;

			// This check runs before mapping, so MapDeserialisedToDto here only receives a
			// non-empty list.
			if (deserialised == null || !deserialised.Any())
			{
				Logger.Warn(x => x.Message($"No results returned from Helios for IcsTypeOfIdentificationOfMeansOfTransportLookups. This should be investigated."));
				return new List<IcsTypeOfIdentificationOfMeansOfTransportLookupDto>();
			}
			Logger.Debug(x => x.Message("About to map deserialized cached data to dtos."));

			//map deserialised to dto
			MapDeserialisedToDto(deserialised, resultList);

			Logger.Debug(x => x.Message("About to cache data returned from Helios for cache key {0}.", cacheKey));

			// The raw reply is cached after mapping, so every cache hit repeats the
			// intermediate-to-DTO mapping.
			m_CacheProvider.SaveCache(cacheKey, result, TimeSpan.FromHours(24));
			return resultList;
		}
	}
}

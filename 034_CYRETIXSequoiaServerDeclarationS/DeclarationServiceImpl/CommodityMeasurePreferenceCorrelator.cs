/*
 * Filters a commodity's tariff measures against the measures of a CPC. It reads commodity details,
 * CPC details and measure preference correlations through a read-through cache held by a cache
 * service. Each lookup first asks the cache under a key built from a value kind and a code. On a
 * miss it calls the customs tariff service client or the declaration service, throws a fault when
 * nothing comes back, and stores the result as JSON-serialized DTOs for ten minutes.
 * FilterMeasures checks its three codes and loads all three kinds of data, so any unknown code
 * ends the call with a fault. Only then does it apply the static filter, which depends only on the
 * commodity and CPC details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using Microsoft.Practices.ObjectBuilder2;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    /// <summary>
    /// Correlates a commodity detail and cpc detail
    /// </summary>
    public class CommodityMeasurePreferenceCorrelator : ICommodityMeasurePreferenceCorrelator
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found through
        /// reflection at type initialization.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IJsonSerializer m_Serializer;
        private readonly IDeclarationService m_DeclarationService;

        /// <summary>
        /// Left null by the constructor and filled on first access through the
        /// CustomsTariffServiceClient property, so the factory is only asked when a commodity
        /// lookup misses the cache.
        /// </summary>
        private ICustomsTariffServiceClient m_CustomsTariffServiceClient;
        /// <summary>
        /// Filled on first access through CacheServiceClient; every cache read and write in this
        /// class goes through that property.
        /// </summary>
        private ICacheServiceClient m_CacheServiceClient;

        /// <summary>
        /// The first placeholder is a label chosen in GetKey and the second is the looked-up code,
        /// so CpcDetail with code "1000" gives
        /// "CommodityMeasurePreferenceCorrelation_CpcDetail_1000".
        /// </summary>
        private const string KeyFormat = "CommodityMeasurePreferenceCorrelation_{0}_{1}";
        /// <summary>
        /// Expiry applied to every Put in this class; both store methods turn it into TimeSpan(0,
        /// 10, 0).
        /// </summary>
        private const int CachingTimeOutInMinute = 10;

        /// <summary>
        /// The customs tariff service client.
        /// </summary>
        protected ICustomsTariffServiceClient CustomsTariffServiceClient
        {
            get
            {
                // The null-coalescing assignment stores the client in the field, so later calls
                // reuse it and the factory is not called again while the field is non-null.
                return m_CustomsTariffServiceClient ?? (m_CustomsTariffServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsTariffServiceClient>());
            }
        }

        /// <summary>
        /// The cache service client.
        /// </summary>
        protected ICacheServiceClient CacheServiceClient
        {
            get
            {
                // Same lazy pattern as the tariff client: the field is assigned on first use and
                // returned afterwards.
                return m_CacheServiceClient ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>());
            }
        }

        /// <summary>
        /// The domain entities provider.
        /// </summary>
        protected IDomainEntitiesProvider DomainEntitiesProvider
        {
            get
            {
                return m_DomainEntitiesProvider;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommodityMeasurePreferenceCorrelator"/> class.
        /// </summary>
        public CommodityMeasurePreferenceCorrelator(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IJsonSerializer serializer, IDeclarationService declarationService)
        {
            // Only the references are kept; none is checked for null, so a null dependency fails
            // at its first use rather than here.
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_Serializer = serializer;
            m_DeclarationService = declarationService;
        }

        /// <summary>
        /// Filters the commodity measures.
        /// </summary>
        /// <param name="commodityCode">The commodity code.</param>
        /// <param name="cpcCode">The CPC code.</param>
        /// <param name="preferenceCode">The preference code.</param>
        /// <returns></returns>
        public IList<ICommodityMeasure> FilterMeasures(string commodityCode, string cpcCode, string preferenceCode)
        {
            // All three codes are checked before any cache or service call is made.
            Check.ArgumentNotNullString(commodityCode, "commodityCode");
            Check.ArgumentNotNullString(cpcCode, "cpcCode");
            Check.ArgumentNotNullString(preferenceCode, "preferenceCode");

            // Order matters for callers: an unknown commodity code faults first, then an unknown
            // CPC code, then a preference code with no correlations.
            ICommodityDetail commodityDetail = GetCommodityDetail(commodityCode);
            ICpcDetail cpcDetail = GetCpcDetail(cpcCode);
            // Called for its checks: it throws MeasurePreferenceCorrelationNotFoundFault when no
            // correlation exists, and on success it leaves the list in the cache for later calls.
            GetMeasurePreferenceCorrelation(preferenceCode);
            // Every earlier lookup has either returned a non-null value or thrown, so both details
            // are present here.
            IList<ICommodityMeasure> measures = GetFilteredMeasures(commodityDetail, cpcDetail);

            return measures;
        }

        /// <summary>
        /// Gets the filtered measures.
        /// </summary>
        /// <param name="commodityDetail">The commodity detail.</param>
        /// <param name="cpcDetail">The cpc detail.</param>
        /// <returns></returns>
        private static IList<ICommodityMeasure> GetFilteredMeasures(ICommodityDetail commodityDetail, ICpcDetail cpcDetail)
        {
          // Keeps a commodity measure only if no CPC measure with the same group and type code
          // knocks it out, in three passes. Pass one removes matches with relationship "E" and
          // relief allowed "A", and only when the measure's own codes are non-empty. Pass two
          // removes matches with "E", relief "C" and a non-null document code. Pass three removes
          // any match with relationship "P", whatever its relief. Letter checks ignore case, but
          // group and type codes are compared with == and so are case-sensitive. For example, a
          // measure with group X1 and type T2 is dropped by a CPC measure X1/T2 with indicator "e"
          // and relief "a". A CPC with no measures drops nothing.
          return commodityDetail.Measures.Where(y=> 
                !cpcDetail.CpcMeasures.Any(z => z.CpcMeasureGroup != null && 
                    z.CpcMeasureType != null && 
                    !string.IsNullOrEmpty(y.MeasureGroupCode) &&
                    !string.IsNullOrEmpty(y.MeasureTypeCode) &&
                    z.CpcMeasureGroup.Code == y.MeasureGroupCode && 
                    z.CpcMeasureType.Code == y.MeasureTypeCode && 
                    !string.IsNullOrEmpty(z.RelationshipIndicator) && 
                    z.RelationshipIndicator.Equals("E", StringComparison.InvariantCultureIgnoreCase)
                    &&
                    (z.CpcMeasureReliefAllowed != null && z.CpcMeasureReliefAllowed.Code.Equals("A", StringComparison.InvariantCultureIgnoreCase))
                 )).ToList()
                 .Where(y => !cpcDetail.CpcMeasures.Any(z => z.CpcMeasureGroup != null && 
                     z.CpcMeasureType != null && 
                     z.CpcMeasureGroup.Code == y.MeasureGroupCode && 
                     z.CpcMeasureType.Code == y.MeasureTypeCode && 
                     !string.IsNullOrEmpty(z.RelationshipIndicator) && 
                     z.RelationshipIndicator.Equals("E", StringComparison.InvariantCultureIgnoreCase) &&
                     (z.CpcMeasureReliefAllowed != null && z.CpcMeasureReliefAllowed.Code.Equals("C", StringComparison.InvariantCultureIgnoreCase)) &&
                     z.DocumentCode != null)).ToList()

                 .Where(y => !cpcDetail.CpcMeasures.Any(z => z.CpcMeasureGroup!= null && 
                     z.CpcMeasureType!=null && 
                     z.CpcMeasureGroup.Code== y.MeasureGroupCode && 
                     z.CpcMeasureType.Code == y.MeasureTypeCode && 
                     (!string.IsNullOrEmpty(z.RelationshipIndicator) && z.RelationshipIndicator.Equals("P", StringComparison.InvariantCultureIgnoreCase)))).ToList()
                 .Where(x => !string.IsNullOrEmpty(x.DutyTypeCode)).ToList();

        }

        /// <summary>
        /// Gets the measure preference correlation.
        /// </summary>
        /// <param name="preferenceCode">The preference code.</param>
        /// <returns></returns>
        public IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelation(string preferenceCode)
        {
            // A null result means the cache had no entry. A non-null list means a hit and is
            // returned without calling the declaration service.
            var returnValue = GetListFromCache<MeasurePreferenceCorrelationDto, IMeasurePreferenceCorrelation>(CommodityMeasurePreferenceCorrelationCachedValueType.MeasurePreferenceCorrelationByPreferenceCode, preferenceCode);

            if (returnValue != null)
            {
                return returnValue;
            }

            Logger.Debug(x => x.Message("Retrieving MeasurePreferenceCorrelation: [{0}] using GetMeasurePreferenceCorrelation on DeclarationServiceClient", preferenceCode));
            returnValue = GetMeasurePreferenceCorrelationFromDeclarationService(preferenceCode);

            // An empty result faults and is never cached, so the next call with the same code asks
            // the service again.
            if (returnValue.Any() == false)
            {
                throw new FaultException<MeasurePreferenceCorrelationNotFoundFault>(new MeasurePreferenceCorrelationNotFoundFault(), "Measure preference correlation does not exist");
            }

            // Stored under the preference-code key kind, separate from the measure-group entries
            // even when the two codes have the same text.
            StoreListInCache<MeasurePreferenceCorrelationDto, IMeasurePreferenceCorrelation>(CommodityMeasurePreferenceCorrelationCachedValueType.MeasurePreferenceCorrelationByPreferenceCode, preferenceCode, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Gets the measure preference correlation from a measure group
        /// </summary>
        /// <param name="measureGroupCode">Measure group code</param>
        /// <returns></returns>
        public IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelationByMeasureGroup(string measureGroupCode)
        {
            // Mirrors GetMeasurePreferenceCorrelation but is keyed by measure group code, with its
            // own cache key kind.
            var returnValue = GetListFromCache<MeasurePreferenceCorrelationDto, IMeasurePreferenceCorrelation>(CommodityMeasurePreferenceCorrelationCachedValueType.MeasurePreferenceCorrelationByMeasureGroupCode, measureGroupCode);

            if (returnValue != null)
            {
                return returnValue;
            }

            Logger.Debug(x => x.Message("Retrieving MeasurePreferenceCorrelation: [{0}] using GetMeasurePreferenceCorrelation on DeclarationServiceClient", measureGroupCode));
            returnValue = GetMeasurePreferenceCorrelationByMeasureGroupCodeFromDeclarationService(measureGroupCode);

            // Same rule as the preference path: no correlations means a fault, and nothing is
            // stored.
            if (returnValue.Any() == false)
            {
                throw new FaultException<MeasurePreferenceCorrelationNotFoundFault>(new MeasurePreferenceCorrelationNotFoundFault(), "Measure preference correlation does not exist");
            }

            StoreListInCache<MeasurePreferenceCorrelationDto, IMeasurePreferenceCorrelation>(CommodityMeasurePreferenceCorrelationCachedValueType.MeasurePreferenceCorrelationByMeasureGroupCode, measureGroupCode, returnValue);
            return returnValue;
        }


        /// <summary>
        /// Gets the measure preference correlation from the measure group.
        /// </summary>
        /// <param name="measureGroupCode">Measure group code</param>
        /// <returns>IList of measure preference correlation</returns>
        private IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelationByMeasureGroupCodeFromDeclarationService(string measureGroupCode)
        {
            // Starts empty so that a null response or a null collection comes back as an empty
            // list, which the caller turns into a fault.
            var returnValue = new List<IMeasurePreferenceCorrelation>();

            var response = m_DeclarationService.GetMeasurePreferenceCorrelationByMeasureGroup(new GetMeasurePreferenceCorrelationByMeasureGroupRequest
            {
                MeasureGroupCode = measureGroupCode
            });

            if (response != null && response.MeasurePreferenceCorrelations != null)
            {
                // The ForEach extension from ObjectBuilder2 maps each returned DTO to its domain
                // form with the shared entities provider, keeping service order.
                response.MeasurePreferenceCorrelations.ForEach(x => returnValue.Add(
                x.ToDomain(DomainEntitiesProvider)));
            }

            return returnValue;
        }

        /// <summary>
        /// Constructs the domain list based on the given dto
        /// </summary>
        /// <param name="preferenceCode">The preference code.</param>
        /// <returns>List of domain objects</returns>
        private IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelationFromDeclarationService(string preferenceCode)
        {
            // Same shape as the measure-group fetch: null response or null collection gives an
            // empty list.
            var returnValue = new List<IMeasurePreferenceCorrelation>();

            var response = m_DeclarationService.GetMeasurePreferenceCorrelation(new GetMeasurePreferenceCorrelationRequest
            {
                PreferenceCode = preferenceCode
            });

            if (response != null && response.MeasurePreferenceCorrelations != null)
            {
                response.MeasurePreferenceCorrelations.ForEach(x => returnValue.Add(
                x.ToDomain(DomainEntitiesProvider)));
            }
            
            return returnValue;
        }

        /// <summary>
        /// Gets the cpc detail.
        /// </summary>
        /// <param name="cpcCode">The cpc code.</param>
        /// <returns></returns>
        private ICpcDetail GetCpcDetail(string cpcCode)
        {
            // A cache hit is rebuilt from a CpcDetailDto. A miss returns null and falls through to
            // the declaration service.
            ICpcDetail returnValue = GetFromCache<CpcDetailDto, ICpcDetail>(CommodityMeasurePreferenceCorrelationCachedValueType.CpcDetail, cpcCode);

            if (returnValue != null)
            {
                return returnValue;
            }

            Logger.Debug(x => x.Message("Retrieving CPC detail for CPC: [{0}] using GetCpcDetails on DeclarationServiceClient", cpcCode));
            returnValue = GetCpcDetailsFromDeclarationService(cpcCode);

            // A CPC code the service doesn't know gives null here, which becomes
            // InvalidCpcCodeFault, and nothing is cached.
            if (returnValue == null)
            {
                throw new FaultException<InvalidCpcCodeFault>(new InvalidCpcCodeFault(), "Cpc detail does not exist");
            }

            // StoreInCache turns the domain object back into a DTO before serializing, so a later
            // hit goes through the same DTO-to-domain path.
            StoreInCache(CommodityMeasurePreferenceCorrelationCachedValueType.CpcDetail, cpcCode, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Gets the CPC detail using the declaration service.
        /// </summary>
        /// <param name="cpcCode">The CPC code.</param>
        /// <returns>The CPC detail.</returns>
        private ICpcDetail GetCpcDetailsFromDeclarationService(string cpcCode)
        {
            var response = m_DeclarationService.GetCpcDetails(new GetCpcDetailsRequest
            {
                CpcCode = cpcCode
            });

            // A missing detail is passed up as null so that GetCpcDetail decides which fault to
            // raise.
            if (response.CpcDetail == null)
            {
                return null;
            }

            return response.CpcDetail.ToDomain(DomainEntitiesProvider);
        }

        /// <summary>
        /// Gets the commodity detail.
        /// </summary>
        /// <param name="commodityCode">The commodity code.</param>
        /// <returns></returns>
        private ICommodityDetail GetCommodityDetail(string commodityCode)
        {
            // Cached JSON for a commodity is read back as a CommodityDetailV3Dto and rebuilt
            // through DomainToDtoConverter.
            ICommodityDetail returnValue = GetFromCache<CommodityDetailV3Dto, ICommodityDetail>(CommodityMeasurePreferenceCorrelationCachedValueType.CommodityDetail, commodityCode);

            if (returnValue != null)
            {
                return returnValue;
            }

            Logger.Debug(x => x.Message("Retrieving commodity detail for commodityCode: [{0}] using GetCommodityDetail on DeclarationServiceClient", commodityCode));
            // On a miss the commodity detail comes from the customs tariff service client, not
            // from the declaration service used for CPC and correlation data.
            var response = CustomsTariffServiceClient.GetCommodityDetail(new GetCommodityDetailRequest
            {
                CommodityCode = commodityCode
            });

            // An unknown commodity code faults before anything is written to the cache.
            if (response.CommodityDetail == null)
            {
                throw new FaultException<InvalidCommodityCodeFault>(new InvalidCommodityCodeFault(), "Commodity code detail does not exist");
            }

            // The response detail is mapped with CommodityDetailV4DtoMapper, and the domain result
            // is then cached through the generic converter.
            returnValue = CommodityDetailV4DtoMapper.ToDomain(response.CommodityDetail, DomainEntitiesProvider);
            StoreInCache(CommodityMeasurePreferenceCorrelationCachedValueType.CommodityDetail, commodityCode, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Gets a list of domain objects from cache
        /// </summary>
        /// <typeparam name="TDtoType"></typeparam>
        /// <typeparam name="TDomainType"></typeparam>
        /// <param name="cachedValueType">Cached value type</param>
        /// <param name="code">Code to search for</param>
        /// <returns>Success returns a list of deserialized objects retrieved from cache</returns>
        public IList<TDomainType> GetListFromCache<TDtoType, TDomainType>(CommodityMeasurePreferenceCorrelationCachedValueType cachedValueType, string code) where TDomainType : ISequoiaEntity
        {
            // Null is the miss signal the callers test for, so it stays null unless the cache
            // returns a non-empty string.
            IList<TDomainType> returnValue = null;
            var cachedValue = CacheServiceClient.Get(GetKey(cachedValueType, code));

            if (!string.IsNullOrEmpty(cachedValue))
            {
                // The cached text is a JSON array of DTOs. Each element is converted to its domain
                // type in order, giving a new list on every hit.
                returnValue = m_Serializer.JsonDeserialize<List<TDtoType>>(cachedValue).Select(dto =>
                                                                                        DomainToDtoConverter.GetDomainFromDto<TDomainType>(dto, DomainEntitiesProvider)).ToList();
            }

            return returnValue;
        }

        /// <summary>
        /// Stores the given list of domain object in cache
        /// </summary>
        /// <typeparam name="TDtoType"></typeparam>
        /// <typeparam name="TDomainType"></typeparam>
        /// <param name="cachedValueType">Cached value type</param>
        /// <param name="code">Code to cache under</param>
        /// <param name="valuesToStore">Domain objects to store in cache</param>
        public void StoreListInCache<TDtoType, TDomainType>(CommodityMeasurePreferenceCorrelationCachedValueType cachedValueType, string code, IList<TDomainType> valuesToStore) where TDomainType : ISequoiaEntity
        {
            // The converter's result is cast through object because the compiler cannot convert
            // its static type straight to the type parameter. If the produced DTO is not a
            // TDtoType, the cast throws InvalidCastException at runtime.
            var dtoList = valuesToStore.Select(domain => (TDtoType)(object)DomainToDtoConverter.GetDtoFromDomain(domain)).ToList();
            var valueToStore = m_Serializer.JsonSerialize(dtoList);

            // The whole list is written as one JSON string under one key, so a later read returns
            // all of it or nothing.
            CacheServiceClient.Put(GetKey(cachedValueType, code), valueToStore, new TimeSpan(0, CachingTimeOutInMinute, 0));
        }

        /// <summary>
        /// Gets a domain object from cache for a given code
        /// </summary>
        /// <typeparam name="TDtoType"></typeparam>
        /// <typeparam name="TDomainType"></typeparam>
        /// <param name="cachedValueType">Cached value type</param>
        /// <param name="code">Code of the object to search for</param>
        /// <returns>Success returns the domain object from cache</returns>
        public TDomainType GetFromCache<TDtoType, TDomainType>(CommodityMeasurePreferenceCorrelationCachedValueType cachedValueType, string code) where TDomainType : ISequoiaEntity
        {
            // For reference domain types the default is null, which callers read as a cache miss.
            TDomainType returnValue = default(TDomainType);
            var cachedValue = CacheServiceClient.Get(GetKey(cachedValueType, code));

            if (!string.IsNullOrEmpty(cachedValue))
            {
                // Deserializes a single DTO, not a list, then converts it to the requested domain
                // type with the entities provider.
                returnValue = DomainToDtoConverter.GetDomainFromDto<TDomainType>(m_Serializer.JsonDeserialize<TDtoType>(cachedValue), DomainEntitiesProvider);
            }

            return returnValue;
        }

        /// <summary>
        /// Stores a domain object in cache
        /// </summary>
        /// <typeparam name="TDomainType"></typeparam>
        /// <param name="cachedValueType">Cached value type</param>
        /// <param name="code">Code to store in cache</param>
        /// <param name="valueToStore">Domain object to store</param>
        public void StoreInCache<TDomainType>(CommodityMeasurePreferenceCorrelationCachedValueType cachedValueType, string code, TDomainType valueToStore) where TDomainType : ISequoiaEntity
        {
            // The DTO type is chosen by the converter from the domain object, so this method needs
            // no DTO type parameter, unlike StoreListInCache.
            var dto = DomainToDtoConverter.GetDtoFromDomain(valueToStore);
            var valueToCache = m_Serializer.JsonSerialize(dto);

            CacheServiceClient.Put(GetKey(cachedValueType, code), valueToCache, new TimeSpan(0, CachingTimeOutInMinute, 0));
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <param name="cachedValueType">Type of the cached value.</param>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        private string GetKey(CommodityMeasurePreferenceCorrelationCachedValueType cachedValueType, string code)
        {
            // Each value kind gets its own label inside the key, so the same code stored as a
            // commodity detail and as a CPC detail lands in two separate entries.
            switch (cachedValueType)
            {
                case CommodityMeasurePreferenceCorrelationCachedValueType.DutyTypeCorrelation:
                    return string.Format(KeyFormat, "DutyType", code);

                case CommodityMeasurePreferenceCorrelationCachedValueType.TaxCorrelation:
                    return string.Format(KeyFormat, "TaxCorrelation", code);

                case CommodityMeasurePreferenceCorrelationCachedValueType.OtherRevenueCorrelation:
                    return string.Format(KeyFormat, "OtherRevenueCorrelation", code);

                case CommodityMeasurePreferenceCorrelationCachedValueType.CommodityDetail:
                    return string.Format(KeyFormat, "CommodityDetail", code);

                case CommodityMeasurePreferenceCorrelationCachedValueType.CpcDetail:
                    return string.Format(KeyFormat, "CpcDetail", code);

                case CommodityMeasurePreferenceCorrelationCachedValueType.MeasurePreferenceCorrelationByPreferenceCode:
                    return string.Format(KeyFormat, "MeasurePreferenceCorrelationByPreferenceCode", code);

                case CommodityMeasurePreferenceCorrelationCachedValueType.MeasurePreferenceCorrelationByMeasureGroupCode:
                    return string.Format(KeyFormat, "MeasurePreferenceCorrelationByMeasureGroupCode", code);

                default:
                    // Any enum value without a case, including an undefined numeric value, is
                    // rejected here, so no cache call is made with an unlabelled key.
                    throw new ArgumentOutOfRangeException("cachedValueType");
            }
        }
    }
}

/*
 * Wraps the customs tariff service client so callers pass a commodity code and get plain values
 * back instead of request and response DTOs. Each method builds a request from the code and calls
 * the service, and a null response gives a default result instead of an error. Any exception from
 * the call or the mapping is logged and then rethrown with the original stack trace.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;

namespace CYRETIX.Sequoia.Client.Customs.UK.CustomsTariff
{
    public class CustomsTariffServiceClientProxyFacade : ICustomsTariffServiceClientProxyFacade
    {
        /// <summary>
        /// A single logger is shared by every instance and keyed to the declaring type, which is
        /// found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICustomsTariffServiceClient m_CustomsTariffServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public CustomsTariffServiceClientProxyFacade(ICustomsTariffServiceClient customsTariffServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_CustomsTariffServiceClient = customsTariffServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }
    
        public string[] GetCommoditySupplementaryUnits(string commodityCode)
        {
            try
            {
                // Index 0 holds the second quantity units and index 1 the third. Both stay null
                // when the service returns nothing, so a successful call always returns a
                // two-element array.
                var result = new string[2];
                var response = m_CustomsTariffServiceClient.GetCommoditySupplementaryUnits(new GetCommoditySupplementaryUnitsRequest { CommodityCode = commodityCode });
                if (response == null)
                {
                    return result;
                }
                var commoditySupplementaryUnitsDto = response.CommoditySupplementaryUnits;
                if (commoditySupplementaryUnitsDto != null)
                {
                    // The DTO is mapped to a domain object through the entities provider before
                    // its unit fields are read. A null result from the mapper leaves both slots
                    // null.
                    var commoditySupplementaryUnits = CommoditySupplementaryUnitsDtoMapper.ToDomain(commoditySupplementaryUnitsDto, m_DomainEntitiesProvider);
                    if (commoditySupplementaryUnits != null)
                    {
                        result[0] = commoditySupplementaryUnits.SecondQuantityUnits;
                        result[1] = commoditySupplementaryUnits.ThirdQuantityUnits;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unable to get commodity supplementary units").Exception(ex));
                throw;
            }
        }

        public bool IsValidCommodityCode(string commodityCode)
        {
            try
            {
                var response = m_CustomsTariffServiceClient.IsCommodityCodeValid(new IsValidCommodityCodeRequest { CommodityCode = commodityCode });
                // A null response counts as an invalid code, not as an error.
                return response != null && response.IsValidCommodityCode;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so callers can tell a service failure
                // apart from an invalid code.
                Logger.Error(x => x.Message("Unable to get commodity details in IsValidCommodityCode").Exception(ex));
                throw;
            }
        }
    }
}

/*
 * Fills a DeclarationItem's supplementary unit and third quantity fields from tariff data for a
 * commodity code. SetSupplementaryUnits clears both units of measure and skips codes shorter than
 * eight characters. For other codes it gets a unit array from GetSupplementaryUnitsForCommodity.
 * Non-export declarations read that array through the proxy facade, and export declarations read
 * it through a tariff service client that the factory creates on first use. Element 0 of the array
 * drives the supplementary units fields and element 1 drives the third quantity fields.
 * IsValidCommodityCode pads eight-character codes to ten before delegating to the facade, and
 * failures throughout are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

namespace CYRETIX.Sequoia.Client.Customs.UK.CustomsTariff
{
    public class CommoditySupplementaryUnitsSetter : ICommoditySupplementaryUnitsSetter
    {
        private readonly ICustomsTariffServiceClientProxyFacade m_ProxyFacade;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Stays null until TariffServiceClientServiceClient is first read, and is then reused for
        /// the life of this instance.
        /// </summary>
        private ICustomsTariffServiceClient m_CustomsTariffServiceClient;
        /// <summary>
        /// Static, so one logger keyed on the declaring type is shared by every instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private ICustomsTariffServiceClient TariffServiceClientServiceClient
        {
            get
            {
                // On the first read the factory creates the client and stores it, and later reads
                // return that same stored client.
                return m_CustomsTariffServiceClient
                       ?? (m_CustomsTariffServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsTariffServiceClient>());
            }
        }

        public CommoditySupplementaryUnitsSetter(ICustomsTariffServiceClientProxyFacade proxyFacade, IServiceClientFactory serviceClientFactory)
        {
            m_ProxyFacade = proxyFacade;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// The item must be a DeclarationItem, otherwise an ArgumentException is thrown. A null
        /// quantity or thirdQuantity leaves the item's existing value unchanged, and only the
        /// required flags and units of measure are updated.
        /// </summary>
        public void SetSupplementaryUnits(object item, string commodityCode, decimal? quantity, decimal? thirdQuantity)
        {
            var declarationItem = item as DeclarationItem;
            if (declarationItem == null)
            {
                Logger.Error((object)"DeclarationItem object not passed to SetSupplementaryUnits method");
                throw new ArgumentException("DeclarationItem object not passed to SetSupplementaryUnits method");
            }
            // Both units of measure are cleared before any check, so the early return and the
            // not-required branches leave them empty rather than holding values from a previous
            // commodity.
            declarationItem.SupplementaryUnitOfMeasure = string.Empty;
            declarationItem.ThirdQuantityUnitOfMeasure = string.Empty;

            // Codes shorter than eight characters, such as "0101", never reach a lookup, and both
            // quantities are marked not required. Longer codes pass through as they are.
            if (string.IsNullOrEmpty(commodityCode) || commodityCode.Length < 8)
            {
                declarationItem.SupplementaryUnitsRequired = false;
                declarationItem.ThirdQuantityRequired = false;
                return;
            }
            try
            {
                string[] supplementaryUnits = GetSupplementaryUnitsForCommodity(declarationItem, commodityCode);

                // A missing, empty or blank first element means supplementary units are not
                // required.
                if (supplementaryUnits != null && supplementaryUnits.Length > 0 && !string.IsNullOrEmpty(supplementaryUnits[0]))
                {
                    if (quantity != null)
                    {
                        // The decimal is converted to double because that is how the item stores
                        // it.
                        declarationItem.SupplementaryUnits = Convert.ToDouble(quantity.Value);
                    }
                    declarationItem.SupplementaryUnitsRequired = true;
                    declarationItem.SupplementaryUnitOfMeasure = supplementaryUnits[0];
                }
                else
                {
                    declarationItem.SupplementaryUnitsRequired = false;
                }

                // A second element is needed for the third quantity. The export path returns at
                // most one element, so export declarations always end with ThirdQuantityRequired
                // false.
                if (supplementaryUnits != null && supplementaryUnits.Length > 1 && !string.IsNullOrEmpty(supplementaryUnits[1]))
                {
                    if (thirdQuantity != null)
                    {
                        declarationItem.ThirdQuantity = Convert.ToDouble(thirdQuantity.Value);
                    }
                    declarationItem.ThirdQuantityRequired = true;
                    declarationItem.ThirdQuantityUnitOfMeasure = supplementaryUnits[1];
                }
                else
                {
                    declarationItem.ThirdQuantityRequired = false;
                }
            }
            catch (Exception ex)
            {
                // The units of measure cleared earlier stay cleared when the exception propagates.
                Logger.Error(x => x.Message("Error occured when set supplementary units invoked").Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Chooses the lookup source from SadHeader.Declaration.DeclarationType.IsExport, so that
        /// chain must be populated on the item.
        /// </summary>
        private string[] GetSupplementaryUnitsForCommodity(DeclarationItem declarationItem, string commodityCode)
        {
            var declaration = declarationItem.SadHeader.Declaration;
            var isExportDeclaration = declaration.DeclarationType.IsExport;
            if (!isExportDeclaration)
            {
                return m_ProxyFacade.GetCommoditySupplementaryUnits(commodityCode);
            }
            // since we are exporting get commodity detail else where.
            return GetCommodityDetailFromTariffServiceForExportDeclaration(commodityCode);
        }

        /// <summary>
        /// Returns an empty array when the response lacks supplementary units, measures or
        /// SecondQuantityUnits, or when the supplementary unit measure is not marked as export.
        /// Otherwise it returns a one-element array holding SecondQuantityUnits.
        /// </summary>
        private string[] GetCommodityDetailFromTariffServiceForExportDeclaration(string commodityCode)
        {
            try
            {
                // ExportDeclaration, so query tariff service
                Logger.Debug(x => x.Message("Invoking Tariff Service to get commodity details for commodity code matching: [{0}]", commodityCode));
                // The request carries the full code as given, and the service matches it as a
                // partial commodity code.
                var getMatchingPartialCommodityCodeWithApplicableDutyResponse = TariffServiceClientServiceClient.GetMatchingPartialCommodityCodeWithApplicableDuty(
                    new GetMatchingPartialCommodityCodeWithApplicableDutyRequest
                        {
                            CommodityCode = commodityCode
                        });

                // A null anywhere in the response chain, or empty SecondQuantityUnits, yields an
                // empty array, which the caller reads as "not required".
                if (getMatchingPartialCommodityCodeWithApplicableDutyResponse?.CommodityDetail?.CommoditySupplementaryUnits == null
                    || getMatchingPartialCommodityCodeWithApplicableDutyResponse.CommodityDetail?.Measures == null
                    || string.IsNullOrEmpty(getMatchingPartialCommodityCodeWithApplicableDutyResponse.CommodityDetail?.CommoditySupplementaryUnits.SecondQuantityUnits))
                {
                    Logger.Debug(x => x.Message("No SecondQuantityUnits exist for commodity code matching: [{0}]", commodityCode));
                    return new string[0];
                }
                if (!IsExportSupplementaryUnit(getMatchingPartialCommodityCodeWithApplicableDutyResponse.CommodityDetail.Measures))
                {
                    Logger.Debug(x => x.Message("SecondQuantityUnits is not Export type for commodity code matching: [{0}]", commodityCode));
                    return new string[0];
                }
                Logger.Debug(x => x.Message("Tariff Service returned SecondQuantityUnits: {0}", getMatchingPartialCommodityCodeWithApplicableDutyResponse.CommodityDetail.CommoditySupplementaryUnits.SecondQuantityUnits));
                // Because there is only one element, the caller fills just the supplementary units
                // fields from SecondQuantityUnits.
                return new[]
                           {
                               getMatchingPartialCommodityCodeWithApplicableDutyResponse.CommodityDetail?.CommoditySupplementaryUnits.SecondQuantityUnits
                           };
            }
            catch (Exception e)
            {
                // Logged here at Warn and rethrown, and SetSupplementaryUnits then logs the same
                // exception again at Error.
                Logger.Warn(x => x.Message("An unexpected error occurred weh fetching Commodity Details. Error error logs").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Takes the first measure whose lower-cased description begins with "supplementary unit"
        /// and returns its IsExport flag. If no measure matches, FirstOrDefault gives false.
        /// </summary>
        private bool IsExportSupplementaryUnit(IList<CommodityMeasureV4Dto> commodityMeasureV4Dtos)
        {
            var exportSupplementaryUnitOfMeasure = commodityMeasureV4Dtos
                .Where(measure => measure.Description.ToLower().StartsWith("supplementary unit"))
                .Select(measure => measure.IsExport)
                .FirstOrDefault();
            return exportSupplementaryUnitOfMeasure;
        }

        /// <summary>
        /// Returns false for null or empty input. An eight-character code gets "00" appended, so
        /// "01012100" becomes "0101210000". Any code that is not ten characters after that step,
        /// for example nine characters, returns false without calling the facade.
        /// </summary>
        public bool IsValidCommodityCode(string commodityCode)
        {
            if (string.IsNullOrEmpty(commodityCode))
            {
                return false;
            }

            string codeToCheck = commodityCode;
            if (commodityCode.Length == 8)
            {
                codeToCheck = string.Format("{0}00", commodityCode);
            }

            if (codeToCheck.Length != 10)
            {
                return false;
            }

            try
            {
                return m_ProxyFacade.IsValidCommodityCode(codeToCheck);
            }
            catch (Exception ex)
            {
                // Facade failures are logged and rethrown instead of being reported as an invalid
                // code.
                Logger.Error(x => x.Message("Error occured when IsValidCommodityCode called").Exception(ex));

                throw;
            }
        }
    }
}

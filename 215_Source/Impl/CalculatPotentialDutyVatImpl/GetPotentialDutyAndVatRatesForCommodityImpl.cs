/*
 * Works out the potential duty and VAT percentages for one commodity code and returns them, along
 * with any warnings, in a DutyVatRateData. The entry method fetches the commodity detail from the
 * customs tariff service and caches each result per code. It then fills the duty rate from the
 * detail's standard-duty measures and the VAT rate from its VAT measures. The tariff client is
 * created on first use, and the standard VAT rate is looked up once and then kept for the life of
 * the instance. Missing or unparsable data gives a null rate or an early return with a warning
 * rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;

namespace CYRETIX.Sequoia.NctsService.Impl.CalculatPotentialDutyVatImpl
{
    internal class GetPotentialDutyAndVatRatesForCommodityImpl {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Set only through the CustomsTariffServiceClient property, which asks the factory for a
        /// client the first time it is read.
        /// </summary>
        private ICustomsTariffServiceClient m_CustomsTariffServiceClient;

        private ICustomsTariffServiceClient CustomsTariffServiceClient {
            get {
                return m_CustomsTariffServiceClient ?? (m_CustomsTariffServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsTariffServiceClient>());
            }
        }

        /// <summary>
        /// Keyed by the exact code passed in; null results are stored too, so a code with no tariff
        /// match is not requested again by this instance.
        /// </summary>
        private readonly IDictionary<string, ICommodityDetail> m_CommodityDetails = new Dictionary<string, ICommodityDetail>();

        /// <summary>
        /// Filled on the first standard-rate VAT lookup; if the lookup returns nothing it stays
        /// null and is tried again on the next call.
        /// </summary>
        private IVatRateLookup m_StandardVatRate;

        internal GetPotentialDutyAndVatRatesForCommodityImpl(IServiceClientFactory serviceClientFactory,
            ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider) {

            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// A null or empty code returns a result with no warnings and both rates left at their
        /// defaults.
        /// </summary>
        internal DutyVatRateData GetPotentialoDutyAndVatRatesForCommodityCode(string commodityCode) {

            Logger.Debug(x => x.Message("Invoking Customs Tariff service to Get potential Duty and Vatv rates for commodity code: [{0}] and export date...", commodityCode));

            var result = new DutyVatRateData();

            if (!string.IsNullOrEmpty(commodityCode)) {
                var commodityDetail = GetCommodityDetailForCommodityCode(commodityCode);
                // A missing detail and a detail with no measures are treated alike: one warning,
                // and neither rate is set.
                if (commodityDetail == null || !commodityDetail.Measures.Any()) {

                    Logger.Debug(x => x.Message($"No commodity detail found in tariff for commodity code: [{commodityCode}]"));

                    result.Warnings.Add($"Commodity details could not be found for commodity code [{commodityCode}]");
                    return result;
                }

                Logger.Debug(x => x.Message($"Found commodity detail in tariff for commodity code: [{commodityCode}]. Fetching Duty and Vat Rates"));

                // Duty is worked out before VAT, and each step adds its own warnings to the same
                // result.
                GetDutyRatePercentage(result, commodityDetail);
                GetVatRatePercentage(result, commodityDetail);
            }

            return result;
        }

        private ICommodityDetail GetCommodityDetailForCommodityCode(string commodityCode) {
            if (string.IsNullOrEmpty(commodityCode)) {
                return null;
            }

            // A cached null is returned here as well, skipping the service call.
            if (m_CommodityDetails.ContainsKey(commodityCode)) {
                return m_CommodityDetails[commodityCode];
            }

            Logger.Debug(x => x.Message($"Invoking Customs Tariff service to Get Commodity detail for commodity code: [{commodityCode}]"));

            // Either a null response or a null CommodityDetail yields null through the ?. chain,
            // and that null is then cached.
            ICommodityDetail result = CustomsTariffServiceClient.GetMatchingPartialCommodityCodeWithApplicableDuty(
                new GetMatchingPartialCommodityCodeWithApplicableDutyRequest {
                    CommodityCode = commodityCode, GetCommodityWithHighestStandardDuty = true
                })?.CommodityDetail?.ToDomain(m_DomainEntitiesProvider);
            m_CommodityDetails.Add(commodityCode, result);

            return result;
        }

        private void GetDutyRatePercentage(DutyVatRateData dutyVatRateData, ICommodityDetail commodityDetail) {

            var standardDuties = commodityDetail.Measures.Where(x => x.Description.ToUpper().Trim().Equals("STANDARD DUTY")).ToList();
            // The first eight characters are used only in warning texts, so CommodityCode must be
            // at least eight characters long.
            string formattedCommodityCode = commodityDetail.CommodityCode.Substring(0, 8);

            if (!standardDuties.Any()) {
                dutyVatRateData.Warnings.Add($"The customs tariff contains no standard duty measures for commodity code: [{formattedCommodityCode}]");
                return;
            }

            if (standardDuties.Count > 1) {
                Logger.Debug(x => x.Message("More than 1 standard duty measure found. Identifying the highest duty rate"));
                // The pairwise fold keeps the larger number, and a value that fails to parse loses
                // to the other one. For "5%", "FREE", "12%": 5 against FREE keeps 5, then 5
                // against 12 keeps 12, giving 12.
                ICommodityMeasure highestStandardDuty = standardDuties.Aggregate((x, y) => {
                                                                                     decimal dutyValueX;
															 if (!decimal.TryParse(x.Duty?.Trim().Replace("%", string.Empty), out dutyValueX)) {
																return y;
															 }
															 decimal dutyValueY;
															 if (!decimal.TryParse(y.Duty?.Trim().Replace("%", string.Empty), out dutyValueY)) {
																return x;
															 }
															 return dutyValueX > dutyValueY ? x : y;
				                                                                    });

				decimal highestDutyRate;
				if (decimal.TryParse(highestStandardDuty.Duty?.Trim().Replace("%", string.Empty), out highestDutyRate)) {

					Logger.Debug(x => x.Message("Returning duty with the highest duty rate of {0}", highestDutyRate));

					dutyVatRateData.DutyRatePercentage = highestDutyRate;
					return;
				}
				// Reached when the surviving measure is not numeric; a FREE value gives a rate of
				// 0.
				if ("FREE".Equals(highestStandardDuty.Duty?.ToUpper().Trim().Replace("%", string.Empty))) {

					Logger.Debug(x => x.Message("Commodity is Duty Free, setting Duty Rate to 0.00"));

					dutyVatRateData.DutyRatePercentage = new decimal(0.00);
					return;
				}
			}
			// Reached with a single standard duty, or when the multi-measure winner was neither
			// numeric nor FREE. In that second case the first measure is checked, not the winner.
			ICommodityMeasure standardDutyMeasure = standardDuties[0];
            if (string.IsNullOrEmpty(standardDutyMeasure.Duty)) {
                dutyVatRateData.Warnings.Add($"The customs tariff has no standard duty rate specified for commodity code: [{formattedCommodityCode}]. Potential duty requires manual calculation.");
                return;
            }

            // Stripping "%" lets "12.5%" parse as 12.5, so the rate stays in percent and is not
            // turned into a fraction.
            var dutyRate = standardDutyMeasure.Duty.ToUpper().Trim().Replace("%", string.Empty);

            if (dutyRate.Equals("FREE")) {

                Logger.Debug(x => x.Message("Commodity is Duty Free, setting Duty Rate to 0.00"));

                dutyVatRateData.DutyRatePercentage = new decimal(0.00);
                return;
            }

            Logger.Debug(x => x.Message($"Commodity Duty value for commodity [{formattedCommodityCode}] is {dutyRate}"));

            decimal dutyPercent;
            // Any text other than a plain number or FREE ends here, with a warning and a null duty
            // rate.
            if (!decimal.TryParse(dutyRate, out dutyPercent)) {

                Logger.Debug(x => x.Message("Duty value [{0}] could not be parsed into a decimal", dutyRate));

                dutyVatRateData.Warnings.Add($"Potential duty for commodity code: [{formattedCommodityCode}] requires manual calculation");
                dutyVatRateData.DutyRatePercentage = null;

                return;
            }
            dutyVatRateData.DutyRatePercentage = dutyPercent;
        }

        private void GetVatRatePercentage(DutyVatRateData dutyVatRateData, ICommodityDetail commodityDetail) {

            // A standard-rate measure takes priority, so a commodity that lists both standard and
            // zero-rated VAT gets the standard rate.
            if (commodityDetail.Measures.Any(x => x.Description.ToUpper().Trim().Equals("VAT - STANDARD RATE"))) {

                Logger.Debug(x => x.Message("Commodity VAT Standard rate found. Looking up Standard rate in System.VatRate"));

                if (m_StandardVatRate == null) {
                    // The filter string is passed to the lookup service as is; only the rate from
                    // the returned row is used.
                    m_StandardVatRate = m_LookupService.GetSingleLookup<IVatRateLookup>("Code = 'S'");

                    if (m_StandardVatRate == null) {

                        Logger.Warn(x => x.Message("Database does not contain Vat Rate for Standard VAT. Check table System.VatRate for data"));

                        dutyVatRateData.Warnings.Add("Unable to determine Standard VAT rate. Manual calculation required.");
                        dutyVatRateData.VatRatePercentage = null;
                        return;
                    }
                }

                Logger.Debug(x => x.Message($"Rate to use is: [{m_StandardVatRate.Rate}]"));

                // The stored rate is used without conversion.
                dutyVatRateData.VatRatePercentage = m_StandardVatRate.Rate;
            } else if (commodityDetail.Measures.Any(x => x.Description.ToUpper().Trim().Equals("VAT - ZERO RATED"))) {

                Logger.Debug(x => x.Message("Commodity is VAT Free, setting VAT rate to 0.00"));

                dutyVatRateData.VatRatePercentage = new decimal(0.00);
            } else {

                // No recognised VAT measure means the VAT rate is null and a warning is added,
                // while the duty result is left unchanged.
                Logger.Debug(x => x.Message("Commodity VAT could not be determined, setting potential VAT to null"));

                dutyVatRateData.VatRatePercentage = null;
                dutyVatRateData.Warnings.Add($"Could not determine VAT Rate for commodity code: [{commodityDetail.CommodityCode.Substring(0, 8)}]");
            }
        }
    }
}

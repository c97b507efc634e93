/*
 * Estimates the duty and VAT that could become payable on a declared amount for one commodity
 * code. The public method gets the commodity's tariff detail from the customs tariff service and
 * caches it per code for the life of the instance. It then picks a standard duty rate from the
 * detail's measures and resolves the VAT rate from those measures plus a standard-rate lookup.
 * Finally it computes duty on the amount and VAT on the amount plus duty. Rates pass between these
 * steps in a private holder, and both the tariff client and the standard VAT lookup are fetched
 * lazily on first use and then reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CTC.PotentialDutyAndVat
{
    public class PotentialDutyAndVatCalculator: IPotentialDutyAndVatCalculator
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Created on first access through the property below, then reused.
        /// </summary>
        private ICustomsTariffServiceClient m_CustomsTariffServiceClient;
        /// <summary>
        /// Fetched at most once after it first succeeds, and only when a commodity carries a
        /// standard-rate VAT measure. If the lookup returns null the field stays null, so a later
        /// call tries again.
        /// </summary>
        private IVatRateLookup m_StandardVatRate;

        private ICustomsTariffServiceClient CustomsTariffServiceClient { get { return m_CustomsTariffServiceClient ?? (m_CustomsTariffServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsTariffServiceClient>()); } }
        /// <summary>
        /// Null results are cached as well, so a code with no tariff detail is not requested from
        /// the service again. Entries are never removed.
        /// </summary>
        private readonly IDictionary<string, ICommodityDetail> m_CommodityDetails = new Dictionary<string, ICommodityDetail>();

        public PotentialDutyAndVatCalculator(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Returns null when the code is empty, the amount is missing, or the tariff has no detail
        /// or no measures for the code. Otherwise any rate that could not be determined counts as
        /// zero in the result.
        /// </summary>
        public DutyVatCalculation CalculatePotentialDutyAndVatForCommodity(string commodityCode, decimal? amount)
        {
            if (string.IsNullOrEmpty(commodityCode) || !amount.HasValue)
                return null;

            var dutyAndVatRates = new DutyVatRateData();
            var commodityDetail = GetCommodityDetailForCommodityCode(commodityCode);
            if (commodityDetail == null || !commodityDetail.Measures.Any())
            {
                Logger.Debug(x => x.Message("No commodity detail found in tariff for commodity code: [{0}]", commodityCode));
                return null;
            }

            Logger.Debug(x => x.Message("Found commodity detail in tariff for commodity code: [{0}]. Fetching Duty and Vat Rates", commodityCode));
            // Duty must be known before the calculation, because VAT is charged on the amount plus
            // duty.
            PopulateDutyRatePercentage(dutyAndVatRates, commodityDetail);
            PopulateVatRatePercentage(dutyAndVatRates, commodityDetail);

            return CalculatePotentialGuaranteeAmount(amount.Value,dutyAndVatRates);
        }

        /// <summary>
        /// VAT is only computed for a positive rate. For example, a value of 1000 with 2.5% duty
        /// gives 25.00 duty, and 20% VAT then applies to 1025, giving 205.00. The returned VAT rate
        /// is 0 when it is unknown.
        /// </summary>
        private DutyVatCalculation CalculatePotentialGuaranteeAmount(decimal value, DutyVatRateData dutyAndVatRates)
        {
            //calculate PotentiallyPayableDuty
            var potentiallyPayableDuty = GetPotentiallyPayableDuty(dutyAndVatRates, value);
            var potentiallyPayableVat = (decimal)0;
            if (dutyAndVatRates.VatRatePercentage != null && dutyAndVatRates.VatRatePercentage > 0)
                potentiallyPayableVat = GetPotentiallyPayableVat(value + potentiallyPayableDuty, dutyAndVatRates.VatRatePercentage.Value);
            return new DutyVatCalculation(potentiallyPayableDuty, potentiallyPayableVat, dutyAndVatRates.VatRatePercentage ?? 0);
        }

        private decimal GetPotentiallyPayableVat(decimal value, decimal vatRatePercentage)
        {
            // Math.Round with no mode uses banker's rounding, so 0.125 becomes 0.12 and 0.135
            // becomes 0.14.
            return Math.Round(value * (vatRatePercentage / 100), 2);
        }

        private decimal GetPotentiallyPayableDuty(DutyVatRateData dutyAndVatRates, decimal value)
        {
            // A null or non-positive rate yields zero duty rather than null, so an unknown duty
            // rate does not block the VAT part.
            var potentiallyPayableDuty = dutyAndVatRates.DutyRatePercentage == null || !(dutyAndVatRates.DutyRatePercentage.Value > 0) ? 0 : Math.Round(value * (dutyAndVatRates.DutyRatePercentage.Value / 100), 2);
            return potentiallyPayableDuty;
        }

        private ICommodityDetail GetCommodityDetailForCommodityCode(string commodityCode)
        {
            if (m_CommodityDetails.ContainsKey(commodityCode))
                return m_CommodityDetails[commodityCode];
            Logger.Debug(x => x.Message("Invoking Customs Tariff service to Get Commodity detail for commodity code: [{0}]", commodityCode));
            // The service is asked for a partially matching code and, among the matches, the one
            // with the highest standard duty.
            var response = CustomsTariffServiceClient.GetMatchingPartialCommodityCodeWithApplicableDuty(new GetMatchingPartialCommodityCodeWithApplicableDutyRequest { CommodityCode = commodityCode, GetCommodityWithHighestStandardDuty = true });
            // A null response or a response with no commodity detail gives null, and that null is
            // cached below.
            var commodityDetail = response == null ? null : response.CommodityDetail?.ToDomain(m_DomainEntitiesProvider);
            m_CommodityDetails.Add(commodityCode, commodityDetail);
            return commodityDetail;
        }

        private void PopulateDutyRatePercentage(DutyVatRateData dutyVatRateData, ICommodityDetail commodityDetail)
        {
            var standardDuties = commodityDetail.Measures.Where(x=> x.Description.ToUpper().Trim().Equals("STANDARD DUTY")).ToList();
            // Used only in log messages.
            var commodityCode = commodityDetail.CommodityCode.Substring(0,8);
            if (!standardDuties.Any())
            {
                Logger.Debug(x => x.Message("The customs tariff contains no standard duty measures for commodity code: [{0}]", commodityCode));
                return;
            }
            ICommodityMeasure standardDuty;
            // Aggregate keeps the higher of each pair of parseable rates, and an unparseable rate
            // loses to the other one. For "2%", "FREE", "4.5%" the winner is 4.5. A winner that is
            // neither numeric nor "FREE" falls through to the first measure below.
            if (standardDuties.Count > 1)
            {
                Logger.Debug(x=> x.Message("More than 1 standard duty measure found. Identifying the highest duty rate"));
                var highestStandardDuty = standardDuties.Aggregate((measure1, measure2) =>
                {
                    decimal duty1;
                    if (!decimal.TryParse(measure1.Duty?.Trim().Replace("%", string.Empty), out duty1))
                        return measure2;
                    decimal duty2;
                    if (!decimal.TryParse(measure2.Duty?.Trim().Replace("%", string.Empty), out duty2))
                        return measure1;
                    return duty1 > duty2 ? measure1 : measure2;
                });
                decimal highestDutyRate;
                if (decimal.TryParse(highestStandardDuty.Duty?.Trim().Replace("%", string.Empty), out highestDutyRate))
                {
                    Logger.Debug(x => x.Message("Returning duty with the highest duty rate of {0}", highestDutyRate));
                    dutyVatRateData.DutyRatePercentage = highestDutyRate;
                    return;
                }
                if ("FREE".Equals(highestStandardDuty.Duty?.ToUpper().Trim().Replace("%", string.Empty)))
                {
                    Logger.Debug(x => x.Message("Commodity is Duty Free, setting Duty Rate to 0.00"));
                    dutyVatRateData.DutyRatePercentage = (decimal)0.00;
                    return;
                }
            }

            // Reached when there is a single measure, or when the multi-measure winner could not
            // be interpreted.
            standardDuty = standardDuties[0];

            if (string.IsNullOrEmpty(standardDuty.Duty))
            {
                Logger.Debug(x => x.Message("The customs tariff has no standard duty rate specified for commodity code: [{0}]. Potential duty requires manual calculation.", commodityCode));
                return;
            }
            var dutyRate = standardDuty.Duty.ToUpper().Trim().Replace("%", string.Empty);
            if (dutyRate.Equals("FREE"))
            {
                Logger.Debug(x => x.Message("Commodity is Duty Free, setting Duty Rate to 0.00"));
                dutyVatRateData.DutyRatePercentage = (decimal)0.00;
                return;
            }
            Logger.Debug(x => x.Message("Commodity Duty value for commodity [{0}] is {1}", commodityCode, dutyRate));
            decimal potentialDutyPercentage;
            // Any rate text that is not a plain number after the percent sign is removed cannot be
            // parsed here.
            if (!decimal.TryParse(dutyRate, out potentialDutyPercentage))
            {
                Logger.Debug(x => x.Message("Potential duty for commodity code: [{0}] requires manual calculation", commodityCode));
                // Null marks the duty as unknown, and GetPotentiallyPayableDuty then treats it as
                // zero.
                dutyVatRateData.DutyRatePercentage = null;
                return;
            }
            dutyVatRateData.DutyRatePercentage = potentialDutyPercentage;
        }

        private void PopulateVatRatePercentage(DutyVatRateData dutyVatRateData, ICommodityDetail commodityDetail)
        {
            // A standard-rate measure takes precedence over a zero-rated one when both are
            // present.
            if (commodityDetail.Measures.Any(x => x.Description.ToUpper().Trim().Equals("VAT - STANDARD RATE")))
            {
                Logger.Debug(x => x.Message("Commodity VAT Standard rate found. Looking up Standard rate in System.VatRate"));
                if(m_StandardVatRate == null)
                {
                    // The standard VAT rate is looked up by the filter Code = 'S'.
                    m_StandardVatRate = m_LookupService.GetSingleLookup<IVatRateLookup>("Code = 'S'");
                    if (m_StandardVatRate == null)
                    {
                        Logger.Warn(x => x.Message("Database does not contain VAT Rate for Standard VAT. Check table System.VatRate for data"));
                        dutyVatRateData.VatRatePercentage = null;
                        return;
                    }
                }
                Logger.Debug(x => x.Message("Rate to use is: [{0}]", m_StandardVatRate.Rate));
                dutyVatRateData.VatRatePercentage = m_StandardVatRate.Rate;
                return;
            }

            if (commodityDetail.Measures.Any(x => x.Description.ToUpper().Trim().Equals("VAT - ZERO RATED")))
            {
                Logger.Debug(x => x.Message("Commodity is VAT Free, setting VAT rate to 0.00"));
                dutyVatRateData.VatRatePercentage = (decimal)0.00;
                return;
            }
            
            Logger.Debug(x => x.Message("Commodity VAT could not be determined, setting potential VAT to null"));
            // An unknown VAT rate produces zero VAT and a reported rate of 0 in the calculation.
            dutyVatRateData.VatRatePercentage = null;
        }

        /// <summary>
        /// Carries the resolved rates from the populate methods to the calculation. Null means the
        /// rate could not be determined.
        /// </summary>
        private class DutyVatRateData
        {
            internal decimal? DutyRatePercentage { get; set; }
            internal decimal? VatRatePercentage { get; set; }
        }
    }
}

/*
 * Works out duty, VAT and anti-dumping figures for each duty/VAT liability report row, and records
 * on the row a note for every problem or fallback met along the way. For each row it converts the
 * remaining value with a currency exchange rate, then loads the commodity's tariff detail. It
 * picks a duty measure from the row's preference code, country and quota, and parses a duty
 * percentage from it. VAT is then charged on value plus duty, using a rate chosen from the
 * commodity's VAT measures. Exchange rates, commodity details and measure/preference correlations
 * are cached in the instance, so one calculator reused across rows avoids repeated service calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    internal class DutyVatLiabilityReportRowCalculator
    {
        /// <summary>
        /// The logger is named after the type that declares this static initializer, found through
        /// reflection on the current method.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used to create the two tariff and declaration service clients lazily, on first use.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private ICustomsTariffServiceClient m_CustomsTariffServiceClient;
        /// <summary>
        /// Built on first access and then reused for the life of this calculator, so rows that need
        /// no commodity lookup never create the client.
        /// </summary>
        private ICustomsTariffServiceClient CustomsTariffServiceClient
        {
            get { return m_CustomsTariffServiceClient ?? (m_CustomsTariffServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsTariffServiceClient>()); }
        }

        private IDeclarationServiceClient m_DeclarationServiceClient;
        private IDeclarationServiceClient DeclarationServiceClient
        {
            get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); }
        }

        /// <summary>
        /// Holds only rates that were found and were non-zero, keyed by the row's currency string
        /// exactly as given. Failed lookups are not stored, so they are retried for each later row.
        /// </summary>
        private readonly IDictionary<string, decimal> m_ExchangeRateDictionary = new Dictionary<string, decimal>();
        /// <summary>
        /// Shared by the commodity-detail and preference-correlation helpers, so both kinds of
        /// lookup are reused across every row this instance processes.
        /// </summary>
        private readonly IDictionary<string, object> m_Cache = new Dictionary<string, object>();

        public DutyVatLiabilityReportRowCalculator(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Each row gets a fresh notes buffer, and Notes is overwritten even when nothing was
        /// noted, so it ends up as an empty string for a row with no problems.
        /// </summary>
        internal void SetDutyVatLiabilityValues(IList<IDutyVatLiabilityReportRow> reportRows)
        {
            foreach (var reportRow in reportRows)
            {
                var notesStringBuilder = new StringBuilder();
                DoSetDutyVatLiabilityValues(reportRow, notesStringBuilder);
                reportRow.Notes = notesStringBuilder.ToString();
            }
        }

        /// <summary>
        /// The steps run in a fixed order: exchange rate, then value for duty, then commodity
        /// detail, then customs duty, then VAT, then anti-dumping. VAT is charged on the duty that
        /// the step before it sets.
        /// </summary>
        private void DoSetDutyVatLiabilityValues(IDutyVatLiabilityReportRow reportRow, StringBuilder notesStringBuilder)
        {
            var exchangeRate = GetLatestExchangeRate(reportRow, notesStringBuilder);
            // Any note at this point comes from a failed exchange-rate lookup. Calculation stops
            // so that no figure is built from an unconverted foreign value. A null rate with no
            // note means a blank or GBP currency, where the value needs no conversion.
            if (notesStringBuilder.Length > 0)
            {
                return;
            }

            reportRow.ExchangeRateUsed = exchangeRate;
            // The remaining value is divided by the rate. For example, ValueRemaining 1000 at rate
            // 1.25 gives ValueForDuty 800. The zero check in the rate lookup keeps this division
            // from ever seeing zero.
            reportRow.ValueForDuty = exchangeRate == null ? reportRow.ValueRemaining : reportRow.ValueRemaining / exchangeRate;
            
            var commodityDetail = GetCommodityDetail(reportRow.CommodityCode, notesStringBuilder);
            if (commodityDetail == null)
            {
                return;
            }

            // Notes from customs duty do not stop VAT. If no duty is set, VAT falls back to
            // treating the duty as 0.
            SetCustomsDuty(reportRow, notesStringBuilder, commodityDetail);
            SetVat(reportRow, notesStringBuilder, commodityDetail);
            SetAntiDumpingDuty(reportRow);
        }

        /// <summary>
        /// With ValueForDuty 800 and AntiDumpingDutyPercent 10, this gives 800 × 0.10 = 80. When
        /// the percent is null, AntiDumpingDuty is not assigned.
        /// </summary>
        private void SetAntiDumpingDuty(IDutyVatLiabilityReportRow reportRow)
        {
            if (reportRow.AntiDumpingDutyPercent == null)
            {
                return;    
            }
            reportRow.AntiDumpingDuty = reportRow.ValueForDuty * ConvertToPercentage(reportRow.AntiDumpingDutyPercent.Value);
        }

        private void SetVat(IDutyVatLiabilityReportRow reportRow, StringBuilder notesStringBuilder, ICommodityDetail commodityDetail)
        {
            // ValueForDuty is assigned in DoSetDutyVatLiabilityValues before this runs. The guard
            // enforces that order for any other caller.
            if (reportRow.ValueForDuty == null) throw new InvalidOperationException("The value for duty should have been set before this method was invoked.");
            // VAT is charged on the duty-inclusive value. For example, 800 plus duty 100 gives
            // ValueForVat 900, and at 20% the VAT is 180.
            reportRow.ValueForVat = reportRow.ValueForDuty.Value + (reportRow.CustomsDuty ?? 0);
            // The row's VAT rate code is only used when the commodity has several VAT measures. It
            // is trimmed so that padded codes still match the lookup.
            var vatRateCode = string.IsNullOrEmpty(reportRow.VatRate) ? string.Empty : reportRow.VatRate.Trim();
            var vatRate = GetVatRate(commodityDetail, vatRateCode, notesStringBuilder);
            reportRow.Vat = vatRate * reportRow.ValueForVat.Value;
        }

        /// <summary>
        /// Returns a fraction, not a percent. The path taken depends on how many measures fall in
        /// the "VT" group: exactly one, several, or none. Every path that finds no rate ends at the
        /// standard rate.
        /// </summary>
        private decimal GetVatRate(ICommodityDetail commodityDetail, string vatRateCode, StringBuilder notesStringBuilder)
        {
            var vatMeasures = commodityDetail.Measures.Where(x => "VT".Equals(x.MeasureGroupCode, StringComparison.InvariantCultureIgnoreCase)).ToList();
            // With a single VAT measure, its measure type code identifies the rate directly, so
            // the row's own VAT code is ignored.
            if (vatMeasures.Count() == 1)
            {
                var vatRate = FindMatchingVatRateFromSingleMatchingMeasure(vatMeasures, notesStringBuilder);
                if (vatRate != null)
                {
                    return vatRate.Value;
                }
            }
            else if (vatMeasures.Count > 1)
            {
                var vatRate = FindMatchingVatRateFromMultipleMatchingMeasures(vatMeasures, vatRateCode, notesStringBuilder);
                if (vatRate != null)
                {
                    return vatRate.Value;
                }
            }
            else
            {
                UpdateNotes(notesStringBuilder, "No measure records found for this commodity code; calculating VAT using standard rate.");
            }
            // Reached both when there are no VT measures and when either matching helper returned
            // null. Those helpers have already noted why.
            return FindStandardRate(notesStringBuilder);
        }

        /// <summary>
        /// Looks up the rate with code "S". If that lookup data is absent, it falls back to a fixed
        /// 20%, returned as 0.2, and notes this.
        /// </summary>
        private decimal FindStandardRate(StringBuilder notesStringBuilder)
        {
            var standardVatRate = m_LookupService.GetSingleLookup<IVatRateLookup>("Code = '{0}'", "S");
            if (standardVatRate == null)
            {
                UpdateNotes(notesStringBuilder, "Did not find a VAT rate for code [S]. It is likely some standing data is missing. Using default rate of 20% instead.");
                return ConvertToPercentage(20);
            }

            Logger.Debug(x => x.Message("Using rate {0} for code [S]", standardVatRate.Rate));
            return ConvertToPercentage(standardVatRate.Rate);
        }

        private decimal? FindMatchingVatRateFromSingleMatchingMeasure(IList<ICommodityMeasure> vatMeasures, StringBuilder notesStringBuilder)
        {
            Logger.Debug("Single vat measure record was found...");
            // The single measure's type code is matched against the TariffCode column of the VAT
            // rate lookup, not against its Code.
            var vatRate = m_LookupService.GetSingleLookup<IVatRateLookup>("TariffCode = '{0}'", vatMeasures[0].MeasureTypeCode);
            if (vatRate == null)
            {
                UpdateNotes(notesStringBuilder, "Did not find a VAT rate for TariffCode [{0}]; calculating VAT using standard rate.", vatMeasures[0].MeasureTypeCode);
                return null;
            }

            Logger.Debug(x => x.Message("Using rate {0} for code {1}", vatRate.Rate, vatRate.Code));
            return ConvertToPercentage(vatRate.Rate);
        }

        /// <summary>
        /// With several VAT measures, the rate must come from the row's VAT code. It is also only
        /// accepted when one of the commodity's VT measures carries that rate's tariff code.
        /// Otherwise the caller falls back to the standard rate.
        /// </summary>
        private decimal? FindMatchingVatRateFromMultipleMatchingMeasures(IList<ICommodityMeasure> vatMeasures, string vatRateCode, StringBuilder notesStringBuilder)
        {
            if (string.IsNullOrEmpty(vatRateCode))
            {
                UpdateNotes(notesStringBuilder, "No VAT rate specified on stock item; calculating VAT using standard rate.");
                return null;
            }

            Logger.Debug("Multiple vat measure records were found...");
            var vatRate = m_LookupService.GetSingleLookup<IVatRateLookup>("Code = '{0}'", vatRateCode);
            if (vatRate == null)
            {
                UpdateNotes(notesStringBuilder, "Did not find a VAT rate for code [{0}]; calculating VAT using standard rate.", vatRateCode);
                return null;
            }

            // The tariff code comparison ignores case, so a rate whose TariffCode is "a" matches a
            // measure type "A".
            if (vatMeasures.FirstOrDefault(x => x.MeasureTypeCode.Equals(vatRate.TariffCode, StringComparison.InvariantCultureIgnoreCase)) == null)
            {
                UpdateNotes(notesStringBuilder, "Did not find measure record for [VT{0}]; calculating VAT using standard rate.", vatRate.TariffCode);
                return null;
            }
            Logger.Debug(x => x.Message("Using rate {0} for code {1} (VT{2})", vatRate.Rate, vatRate.Code, vatRate.TariffCode));
            return ConvertToPercentage(vatRate.Rate);
        }

        /// <summary>
        /// Turns a percent into a fraction, so 20 becomes 0.2 and 12.5 becomes 0.125. The zero
        /// branch returns the same value the division would.
        /// </summary>
        private decimal ConvertToPercentage(decimal rate)
        {
            if(rate == 0)
            {  
                return 0;
            }

            return rate / 100;
        }

        /// <summary>
        /// The percent is worked out first and stored on the row. Duty is then ValueForDuty ×
        /// percent / 100, so 800 at 12.5 gives 100. When no percent can be found, CustomsDuty is
        /// not assigned here.
        /// </summary>
        private void SetCustomsDuty(IDutyVatLiabilityReportRow reportRow, StringBuilder notesStringBuilder, ICommodityDetail commodityDetail)
        {
            if(reportRow.ValueForDuty == null) throw new InvalidOperationException("The value for duty should have been set before this method was invoked.");
            SetCustomsDutyPercentage(reportRow, notesStringBuilder, commodityDetail);
            if (reportRow.CustomsDutyPercent != null)
            {
                reportRow.CustomsDuty = reportRow.ValueForDuty.Value * (reportRow.CustomsDutyPercent.Value / 100);
            }
            else
            {
                UpdateNotes(notesStringBuilder, "Duty not calculated as duty percent is empty/invalid");
            }
        }

        /// <summary>
        /// Each early return leaves CustomsDutyPercent unassigned and adds a note explaining why.
        /// SetCustomsDuty then adds its own note on top.
        /// </summary>
        private void SetCustomsDutyPercentage(IDutyVatLiabilityReportRow reportRow, StringBuilder notesStringBuilder, ICommodityDetail commodityDetail)
        {
            if (string.IsNullOrEmpty(reportRow.CountryIsoCode))
            {
                UpdateNotes(notesStringBuilder, "Unable to build up duty because country code not specified.");
                return;
            }

            // An unknown or empty preference on the row falls back to code "100". The default note
            // is only added when that fallback code actually exists in the lookup data.
            var preferenceCodeLookup = m_LookupService.GetSingleLookup<IPreferenceCodeLookup>("Code = '{0}'", reportRow.Preference);
            if (preferenceCodeLookup == null)
            {
                preferenceCodeLookup = m_LookupService.GetSingleLookup<IPreferenceCodeLookup>("Code = '{0}'", "100");
                if(preferenceCodeLookup != null) 
                    UpdateNotes(notesStringBuilder, "Preference Code not set - using default of 100.");
            }
            if(preferenceCodeLookup == null)
            {
                UpdateNotes(notesStringBuilder, "Unable to build up duty because preference code not specified.");
                return;
            }

            var commodityMeasurePreferenceCorrelation = GetCommodityMeasurePreferenceCorrelation(commodityDetail, preferenceCodeLookup, reportRow, notesStringBuilder);

            if(commodityMeasurePreferenceCorrelation == null)
            {
                return;
            }

            // A duty of "FREE", compared without regard to case, yields no percent, so no duty
            // amount is set for a duty-free commodity.
            if("FREE".Equals(commodityMeasurePreferenceCorrelation.CommodityMeasure.Duty, StringComparison.InvariantCultureIgnoreCase))
            {
                UpdateNotes(notesStringBuilder, "Commodity is duty free.");
                return;
            }

            // Only the leading run of digits and dots is kept. "12.5% + 3 EUR" becomes "12.5",
            // while "EUR 3" leaves nothing, and that case is reported next.
            var dutyCharacters = commodityMeasurePreferenceCorrelation.CommodityMeasure.Duty != null ? commodityMeasurePreferenceCorrelation.CommodityMeasure.Duty.TakeWhile(c => char.IsDigit(c) || c == '.').ToList() : new List<char>();
            if (!dutyCharacters.Any())
            {
                UpdateNotes(notesStringBuilder, "Unable to build up duty because measure record does not specify a duty to rate.");
                return;
            }

            decimal dutyPercent;
            // A run such as "1.2.3" passes the character filter but fails to parse, which leads to
            // the note below. Parsing follows the current culture's number format.
            if (decimal.TryParse(new string(dutyCharacters.ToArray()), out dutyPercent))
            {
                reportRow.CustomsDutyPercent = dutyPercent;
                return;
            }
            UpdateNotes(notesStringBuilder, "Unable to build up duty; unable to parse duty rate from measure record.");            
        }

        /// <summary>
        /// Preference "100" goes straight to the standard duty measure. Every other preference
        /// first looks for a country-specific measure among the correlated duty measures, and only
        /// falls back to the standard measure when none applies.
        /// </summary>
        private ICommodityMeasurePreferenceCorrelation GetCommodityMeasurePreferenceCorrelation(ICommodityDetail commodityDetail, IPreferenceCodeLookup preferenceCodeLookup, IDutyVatLiabilityReportRow reportRow, StringBuilder notesStringBuilder)
        {
            Logger.Debug("Getting measure records that should be considered for building up duty tax lines");

            if("100".Equals(preferenceCodeLookup.Code, StringComparison.InvariantCultureIgnoreCase))
            {
                Logger.Debug("This should use the standard duty rate!");
                return GetStandardDutyRateCommodityMeasurePreferenceCorrelation(
                    commodityDetail, notesStringBuilder, reportRow.CountryIsoCode);
            }

            var measuresToConsiderForDuty = GetMeasuresToConsiderForDuty(commodityDetail, preferenceCodeLookup, reportRow.Quota);

            return GetApplicableCommodityMeasure(commodityDetail, measuresToConsiderForDuty, reportRow, notesStringBuilder);
        }
        
        private ICommodityMeasurePreferenceCorrelation GetStandardDutyRateCommodityMeasurePreferenceCorrelation(
            ICommodityDetail commodityDetail, StringBuilder notesStringBuilder, string countryIsoCode)
        {
            // The standard rate comes from measures in group "DS" with type "001", correlated
            // against preference "100" with no quota filter. The result keeps only measures that
            // list the row's country.
            var commodityMeasuresWhereDS001 =
                commodityDetail.Measures.Where(x => 
                    "DS".Equals(x.MeasureGroupCode, StringComparison.InvariantCultureIgnoreCase) 
                    && "001".Equals(x.MeasureTypeCode, StringComparison.InvariantCultureIgnoreCase)).ToList();

            var applicableDS100Measures = GetMeasureCorrelationBasedOnCommodityMeasuresPassedIn("100", string.Empty, commodityMeasuresWhereDS001)
                .Where(commodityMeasurePreferenceCorrelation => commodityMeasurePreferenceCorrelation.CommodityMeasure.RelatedCountries.Any(x => !string.IsNullOrEmpty(x.IsoCountryCode) && x.IsoCountryCode.Equals(countryIsoCode))).ToList();

            // When several standard measures apply to the country, the one with the highest
            // numeric duty wins. No note is added in that case, unlike the single-match case.
            if (applicableDS100Measures.Count > 1)
            {
                return GetHighestDutyRateApplicable(applicableDS100Measures);
            }
            if (applicableDS100Measures.Count == 1)
            {                
                UpdateNotes(notesStringBuilder, "Calculated using standard duty rate (DS100)");
                return applicableDS100Measures[0];
            }
            UpdateNotes(notesStringBuilder, "Unable to ascertain standard duty rate for commodity {0}", commodityDetail.CommodityCode);
            return null;
        }

        /// <summary>
        /// Reduces the measures pairwise, keeping the larger parsed duty after removing "%". An
        /// unparsable side loses to the other side. With "FREE", "5%" and "3.5%", FREE loses to 5,
        /// and 5 beats 3.5. On a tie, the later measure is kept.
        /// </summary>
        private ICommodityMeasurePreferenceCorrelation GetHighestDutyRateApplicable(IList<ICommodityMeasurePreferenceCorrelation> results)
        {
            var measures = results.Select(x => x.CommodityMeasure).ToList();
            var highestDutyMeasure = measures.Aggregate((x,y) =>
                                                            {
                                                                decimal xDuty;
                                                                if (!decimal.TryParse(x.Duty?.Trim().Replace("%", string.Empty), out xDuty))
                                                                {
                                                                    return y;
                                                                }

                                                                decimal yDuty;
                                                                if (!decimal.TryParse(y.Duty?.Trim().Replace("%", string.Empty), out yDuty))
                                                                {
                                                                    return x;
                                                                }

                                                                return xDuty > yDuty ? x : y;
                                                            });

            decimal highestDutyRate;
            // If no duty parsed at all, the aggregate is the last measure. In that case the first
            // correlation whose duty reads "FREE" is returned instead, or null when there is none.
            if (decimal.TryParse(highestDutyMeasure.Duty?.Trim().Replace("%", string.Empty), out highestDutyRate))
            {
                Logger.Debug(x=>x.Message("Returning duty with the highest duty rate of {0}", highestDutyRate));
                return results.First(x=>x.CommodityMeasure == highestDutyMeasure);
            }
        
            return results.FirstOrDefault(x => "FREE".Equals(x.CommodityMeasure.Duty?.ToUpper().Trim().Replace("%", string.Empty)));
        }

        /// <summary>
        /// Only measures that carry a duty type code are candidates. The preference and quota
        /// filters are then applied by the correlation helper.
        /// </summary>
        private IList<ICommodityMeasurePreferenceCorrelation> GetMeasuresToConsiderForDuty(ICommodityDetail commodityDetail, IPreferenceCodeLookup preferenceCodeLookup, string quota)
        {
            var measuresForDuty = commodityDetail.Measures.Where(x => !string.IsNullOrEmpty(x.DutyTypeCode)).ToList();
            return GetMeasureCorrelationBasedOnCommodityMeasuresPassedIn(preferenceCodeLookup.Code, quota,
                                                                         measuresForDuty);
        }

        /// <summary>
        /// Pairs every given measure with every measure/preference correlation for the preference
        /// code. A pair is kept when group and type codes match exactly, including case. It is then
        /// kept only if the correlation is a tariff measure in a group starting with "D". An empty
        /// quota keeps all measures; otherwise the measure's quota must match, ignoring case.
        /// </summary>
        private IList<ICommodityMeasurePreferenceCorrelation> GetMeasureCorrelationBasedOnCommodityMeasuresPassedIn(string preferenceCode, string quota,
                                                                                                IList<ICommodityMeasure> measuresForDuty)
        {
            Logger.Debug("looking for measure/preference correlation records...");
            var measurePreferenceCorrelation = GetMeasurePreferenceCorrelation(preferenceCode);
            Logger.Debug("Amalgamating Commodity measure and measure / preference correlation records");
            var measureCorrelations = measuresForDuty.SelectMany(
                x => measurePreferenceCorrelation.Select(
                    y =>
                    {
                        var mpz = m_DomainEntitiesProvider.CreateSequoiaEntity<ICommodityMeasurePreferenceCorrelation>();
                        mpz.CommodityMeasure = x;
                        mpz.MeasurePreferenceCorrelation = y;
                        return mpz;
                    }).
                        Where(z => z.CommodityMeasure.MeasureGroupCode == z.MeasurePreferenceCorrelation.CpcMeasureGroup.Code
                                   && z.CommodityMeasure.MeasureTypeCode == z.MeasurePreferenceCorrelation.CpcMeasureType.Code)).ToList();
            Logger.Debug("Filtering out records that do not apply to duty");
            return measureCorrelations.Where(
                                    x =>
                                    x.MeasurePreferenceCorrelation.IsTariffMeasure &&
                                    x.MeasurePreferenceCorrelation.CpcMeasureGroup.Code.StartsWith("D", StringComparison.InvariantCultureIgnoreCase)
                                    && (string.IsNullOrEmpty(quota) || quota.Equals(x.CommodityMeasure.Quota, StringComparison.InvariantCultureIgnoreCase))).ToList();
        }
        
        /// <summary>
        /// Takes the first candidate whose related countries are all the row's country, which is
        /// treated as a measure exception. If there is none, it takes the first candidate listing
        /// that country among others. If still none, it uses the standard DS rate.
        /// </summary>
        private ICommodityMeasurePreferenceCorrelation GetApplicableCommodityMeasure(ICommodityDetail commodityDetail, IList<ICommodityMeasurePreferenceCorrelation> measuresToConsider, IDutyVatLiabilityReportRow reportRow, StringBuilder notesStringBuilder)
        {
            Logger.Debug("Looking for a measure which is applicable to a single country (a measure exception)");
            // The Any check is needed because All returns true on an empty list. Without it, a
            // measure with no countries would count as an exception for every country.
            var keyCommodityMeasureRecord =
                measuresToConsider.FirstOrDefault(
                    x =>
                    x.CommodityMeasure.RelatedCountries.Any() &&
                    x.CommodityMeasure.RelatedCountries.All(y => reportRow.CountryIsoCode.Equals(y.IsoCountryCode)));

            if (keyCommodityMeasureRecord == null)
            {
                Logger.Debug("Did not find a measure exception. Now Looking for a measure applicable to the country");
                keyCommodityMeasureRecord =
                    measuresToConsider.FirstOrDefault(
                        x => x.CommodityMeasure.RelatedCountries.Any(y => y.IsoCountryCode == reportRow.CountryIsoCode));

                if(keyCommodityMeasureRecord == null)
                {
                    return GetStandardDutyRateCommodityMeasurePreferenceCorrelation(commodityDetail, notesStringBuilder, reportRow.CountryIsoCode);
                }
    
                Logger.Debug("Found a general purpose measure record - this will be used to build a duty line.");
            }
            else
            {
                Logger.Debug("Found a measure exception record - this will be used to build a duty line.");
            }
            return keyCommodityMeasureRecord;
        }
        
        /// <summary>
        /// Only 8- or 10-character codes are looked up. Any other length gets the same note as a
        /// missing code, and returns null, which stops the row's calculation.
        /// </summary>
        private ICommodityDetail GetCommodityDetail(string commodityCode, StringBuilder notesStringBuilder)
        {
            if(string.IsNullOrEmpty(commodityCode) || (commodityCode.Length != 8 && commodityCode.Length != 10))
            {
                UpdateNotes(notesStringBuilder, "Unable to calculate liability as commodity code not populated.");
                return null;
            }

            // Uses the cache first. On a miss, the result from the tariff service is converted to
            // a domain entity and stored, so later rows with the same code skip the call.
            var commodityDetail = m_Cache.GetCommodityDetail(commodityCode);
            if(commodityDetail == null)
            {
                try
                {
                    Logger.Debug(x => x.Message("Retrieving commodity detail for commodityCode: [{0}] using GetCommodityDetail on DeclarationServiceClient", commodityCode));
                    var response = CustomsTariffServiceClient.GetCommodityDetail(new GetCommodityDetailRequest { CommodityCode = commodityCode });
                    if(null == response.CommodityDetail)
                    {
                        UpdateNotes(notesStringBuilder, "Unable to calculate liability as commodity code {0} not recognised", commodityCode);
                        return null;
                    }
                    commodityDetail = response.CommodityDetail.ToDomain(m_DomainEntitiesProvider);
                    m_Cache.SetCommodityDetail(commodityDetail);
                }
                catch(Exception ex)
                {
                    Logger.Debug(x => x.Message("An exception occured when attempting to get the commodity code").Exception(ex));
                    UpdateNotes(notesStringBuilder, "Commodity code detail does not exist or could not be retrieved");
                }
            }
            return commodityDetail;
        }

        /// <summary>
        /// Correlations are fetched once per preference code and cached under that code. The same
        /// list then serves both the standard-rate path and the country-specific path.
        /// </summary>
        private IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelation(string preferenceCode)
        {
            var measurePreferenceCorrelation = m_Cache.GetMeasurePreferenceCorrelation(preferenceCode);
            if (null == measurePreferenceCorrelation)
            {
                Logger.Debug(x => x.Message("Retrieving MeasurePreferenceCorrelation: [{0}] using GetMeasurePreferenceCorrelation on DeclarationServiceClient", preferenceCode));
                measurePreferenceCorrelation = DeclarationServiceClient.GetMeasurePreferenceCorrelation(preferenceCode, m_DomainEntitiesProvider);
                m_Cache.SetMeasurePreferenceCorrelation(measurePreferenceCorrelation, preferenceCode);
            }

            return measurePreferenceCorrelation;
        }

        /// <summary>
        /// Returns null without a note for a blank or GBP currency, meaning no conversion. It
        /// returns null with a note when no usable rate exists. The caller tells the two cases
        /// apart by whether the notes buffer is empty.
        /// </summary>
        private decimal? GetLatestExchangeRate(IDutyVatLiabilityReportRow reportRow, StringBuilder notesStringBuilder)
        {
            if (string.IsNullOrEmpty(reportRow.Currency) || "GBP".Equals(reportRow.Currency, StringComparison.InvariantCultureIgnoreCase))
            {
                return null;
            }              
            
            decimal exchangeRate;

            if (m_ExchangeRateDictionary.TryGetValue(reportRow.Currency, out exchangeRate))
            {
                return exchangeRate;
            }
            
            // Finds rates for the upper-cased currency that are valid on today's date, with an
            // open-ended ValidTo allowed. Single quotes in the currency are doubled, so they stay
            // inside the query's string literal.
            var list = m_LookupService.Lookup(typeof(IExchangeRateLookup), new SequoiaQuery(string.Format("CurrencyCode = '{0}' AND ValidFrom <= '{1}' AND (ValidTo IS NULL OR ValidTo >= '{2}')", reportRow.Currency.ToUpper().Replace("'", "''"), DateTime.Now.Date, DateTime.Now.Date))).ToArray();
            if (!list.Any())
            {
                UpdateNotes(notesStringBuilder, "Duty not calculated as ExchangeRate not available for Currency {0}", reportRow.Currency);
                return null;
            }
            
            // Only the first returned rate is used. If that row does not cast to an exchange-rate
            // lookup, the step is reported as having no valid rate.
            var exchangeRateResult = list.Cast<IExchangeRateLookup>().FirstOrDefault();

            if (exchangeRateResult == null)
            {
                UpdateNotes(notesStringBuilder, "Duty not calculated as no valid ExchangeRate available for Currency {0}", reportRow.Currency);
                return null;
            }

            // A zero rate is rejected here because the caller divides the remaining value by it.
            if (exchangeRateResult.Rate == 0)
            {
                UpdateNotes(notesStringBuilder, "Duty not calculated as ExchangeRate for Currency {0} is zero", reportRow.Currency);
                return null;
            }

            m_ExchangeRateDictionary.Add(reportRow.Currency, exchangeRateResult.Rate);

            return exchangeRateResult.Rate;
        }

        /// <summary>
        /// string.Format is only applied when arguments are passed, so messages without arguments
        /// are appended verbatim. Every note is also logged at debug level and goes on its own line
        /// of the row's Notes.
        /// </summary>
        private void UpdateNotes(StringBuilder allNotes, string notes, params object[] formatParameters)
        { 
            var tempNotes = formatParameters == null || formatParameters.Length == 0 ? notes : string.Format(notes, formatParameters);
            Logger.Debug(tempNotes);
            allNotes.AppendLine(tempNotes);
        }
    }
}

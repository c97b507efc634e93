/*
 * Builds duty, VAT and other-revenue tax lines for each declaration item in a request, along with
 * the messages that explain why a line could not be built. For each item the public entry point
 * runs three independent stages in a fixed order. Each stage checks the item's mandatory data,
 * resolves the CPC and preference lookups, asks the declaration service for the applicable
 * commodity measures and turns each chosen measure into a taxline entity. Code lookups go through
 * the entity lookup service and are cached per instance, keyed by the code exactly as supplied,
 * and the declaration service client is created on first use and then reused. Service faults
 * raised while fetching measures become item messages, so a failure in one stage does not stop the
 * others. The method of payment on each line comes from an explicit request value or is derived
 * from the rate, the override code, the postponed VAT and deferment flags and the CPC's excluded
 * payment methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Data;
using CYRETIX.Sequoia.DeclarationBuilderService.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl
{
    /// <summary>
    /// Holds the lookup caches as instance state, so one instance reuses lookups across all items
    /// and all calls it serves.
    /// </summary>
    public class GenerateTaxlinesForDeclarationItemsImpl
    {
        #region Private Members

        /// <summary>
        /// Shared by all instances; every call in this class logs at debug level, either exception
        /// detail or a note about missing data.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates the new taxline entities and is also passed to the declaration service whenever
        /// CPC details are fetched.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Null until the first declaration service call made through the property below.
        /// </summary>
        private IDeclarationServiceClient m_DeclarationServiceClient;

        /// <summary>
        /// Creates the client through the factory on first access and returns the same instance
        /// afterwards, so the constructor never touches the factory.
        /// </summary>
        private IDeclarationServiceClient DeclarationServiceClient
        {
            get
            {
                return m_DeclarationServiceClient ??
                       (m_DeclarationServiceClient =
                        m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>());
            }
        }

        /// <summary>
        /// Uses the ISO code exactly as supplied as the key; codes that differ only in letter case
        /// are looked up and cached separately, and codes that find nothing are not stored.
        /// </summary>
        private readonly IDictionary<string, ICountryLookup> m_CachedCountryLookups = new Dictionary<string, ICountryLookup>();

        /// <summary>
        /// Keyed by the raw CPC code; the duty, VAT and Other stages of one item share it, as do
        /// later items, and misses are not stored.
        /// </summary>
        private readonly IDictionary<string, ICpcCodeLookup> m_CachedCpcCodeLookups = new Dictionary<string, ICpcCodeLookup>();

        /// <summary>
        /// Keyed by the effective preference code, so a substituted "100" is cached like any
        /// supplied code; misses are not stored.
        /// </summary>
        private readonly IDictionary<string, IPreferenceCodeLookup> m_CachedPreferenceCodeLookups = new Dictionary<string, IPreferenceCodeLookup>();

        /// <summary>
        /// Unlike the other caches, this one also stores null results, so an unknown VAT rate code
        /// is queried only once per instance.
        /// </summary>
        private readonly IDictionary<string, IVatRateLookup> m_CachedVatRateLookups = new Dictionary<string, IVatRateLookup>();

        #endregion

        #region Constructors

        /// <summary>
        /// Only stores the dependencies; no lookup, service client or cache entry is created here.
        /// </summary>
        public GenerateTaxlinesForDeclarationItemsImpl(
            IServiceClientFactory serviceClientFactory,
            ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns one response per request item in input order, each with that item's taxlines and
        /// messages; an empty request list gives an empty result. The flag reaches only the VAT and
        /// Other stages. When it is false, those stages refuse ambiguous cases and report why. When
        /// it is true, they attempt a line for each returned measure.
        /// </summary>
        public List<GeneratedItemTaxlineResponseData> GenerateTaxlinesForDeclarationItems(List<GeneratedItemTaxlineBuildRequestData> buildRequestDataItems, bool suppressDuplicateTaxTypeNotifications)
        {
            List<GeneratedItemTaxlineResponseData> responseData = new List<GeneratedItemTaxlineResponseData>();
                       
            foreach (GeneratedItemTaxlineBuildRequestData buildRequestData in buildRequestDataItems)
            {
                // Fresh collections for each item, filled in place by the three stages, so an
                // item's lines appear in the order Duty, VAT, Other.
                IList<IGbDeclarationTaxline> generatedTaxLines = new List<IGbDeclarationTaxline>();
                IList<string> builderMessages = new List<string>();

                // Duty
                GetDutyLineData(buildRequestData, builderMessages, generatedTaxLines);

                // VAT
                GetVatLineData(buildRequestData, builderMessages, generatedTaxLines, suppressDuplicateTaxTypeNotifications);

                // Other Tax Line
                GetOtherLineData(buildRequestData, builderMessages, generatedTaxLines, suppressDuplicateTaxTypeNotifications);
                                
                // Messages are returned even when lines were built, so warnings such as
                // manual-calculation notes travel with the taxlines.
                var itemResponseData = new GeneratedItemTaxlineResponseData
                        {
                                Messages = builderMessages,
                                Taxlines = generatedTaxLines,
                                DeclarationItemNumber = buildRequestData.DeclarationItemNumber
                        };

                responseData.Add(itemResponseData);
            }

            return responseData;
        }

        #endregion

        #region Private Methods

        #region Duty

        /// <summary>
        /// Resolves the origin country, checks the mandatory data, asks the service for the single
        /// duty measure and builds at most one line from it. A caught fault leaves the measure
        /// null, so no line is built. Exceptions thrown while building the line itself, for example
        /// from the CPC details call, are not caught here and leave the whole request.
        /// </summary>
        private void GetDutyLineData(
            GeneratedItemTaxlineBuildRequestData buildRequestData, 
            IList<string> messages, 
            IList<IGbDeclarationTaxline> gbTaxLines)
        {
            // Pre-requisites
            ICountryLookup originCountryLookup = GetCountryLookup(buildRequestData.Country);

            // A country code with no matching lookup counts as missing, the same as an empty code.
            if (!CheckMandatoryDataRequirementsForDuty(originCountryLookup, buildRequestData.CommodityCode, buildRequestData.CustomsProcedureCode, 
                                                               buildRequestData.DeclarationItemNumber, messages))
            {
                return;
            }

            ICommodityMeasurePreferenceCorrelation measureToUse = null;

            try
            {
                // Comes from the instance cache, so the later VAT and Other stages of the same
                // item reuse this lookup.
                ICpcCodeLookup cpcCodeLookup = GetCpcCodeLookup(buildRequestData.CustomsProcedureCode);
                // When no preference is given and the CPC lookup says one is required, the code
                // "100" is used instead. If the CPC code has no lookup, the supplied preference is
                // kept even when it is empty. Example: with Preference null and a CPC that
                // requires one, "100" is used; with Preference "300", "300" is used whatever the
                // CPC says.
                string effectivePreference = string.IsNullOrEmpty(buildRequestData.Preference) && cpcCodeLookup != null && cpcCodeLookup.IsPreferenceRequired ? "100" : buildRequestData.Preference;
                IPreferenceCodeLookup preferenceCodeLookup = GetPreferenceCodeLookup(effectivePreference);
                // Only the duty request passes the origin country and quota; the VAT and Other
                // requests send just the commodity, CPC and preference.
                measureToUse = DeclarationServiceClient.GetCommodityMeasureForDuty(buildRequestData.CommodityCode, cpcCodeLookup, preferenceCodeLookup, originCountryLookup,
                    buildRequestData.Quota);
            }
            catch (FaultException<MeasurePreferenceCorrelationNotFoundFault>)
            {
                // Each known fault detail type maps to a resource message formatted with the item
                // number and the stage name, and measureToUse stays null.
                messages.Add(string.Format(Resources.UnableToBuildTaxlineForItemXMissingMeasurePreferenceCorrelationMessage, buildRequestData.DeclarationItemNumber, "Duty"));
            }
            catch (FaultException<InvalidCpcCodeFault>)
            {
                messages.Add(string.Format(Resources.UnableToBuildTaxlineForItemXMissingCpcMessage, buildRequestData.DeclarationItemNumber, "Duty"));                
            }
            catch (FaultException<InvalidCommodityCodeFault>)
            {
                messages.Add(string.Format(Resources.UnableToBuildTaxlineForItemXMissingCommodityCodeMessage, buildRequestData.DeclarationItemNumber, "Duty"));
            }
            catch (Exception e)
            {
                // Any other exception, including faults with other detail types, gives a generic
                // message, and its detail is logged only at debug level.
                messages.Add(string.Format("Item {0}: Unable to build Duty Taxline due to unexpected error. Contact CYRETIX Helpdesk if this problem persists.", buildRequestData.DeclarationItemNumber));
                Logger.Debug(x => x.Message("Exception detail", new object[] {}).Exception(e));
            }

            if (measureToUse != null)
            {
                BuildDutyLine(buildRequestData, messages, gbTaxLines, measureToUse);
            }
        }

        /// <summary>
        /// Returns true only when all three values are present. Otherwise it adds one message
        /// naming each missing value. Example for item 3: with all three missing the message is
        /// "Item 3: Unable to determine if Duty Taxline required. No Origin Country, Commodity Code
        /// or CPC specified"; with only the country and CPC missing it ends "No Origin Country or
        /// CPC specified".
        /// </summary>
        private bool CheckMandatoryDataRequirementsForDuty(ICountryLookup originCountryLookup, string commodityCode, string customsProcedureCode, int declarationItemNumber, IList<string> messages)
        {
            if (originCountryLookup != null && !string.IsNullOrEmpty(commodityCode) && !string.IsNullOrEmpty(customsProcedureCode))
            {
                return true;
            }

            StringBuilder messageStringBuilder = new StringBuilder(string.Format("Item {0}: Unable to determine if Duty Taxline required. No ", declarationItemNumber));
            StringBuilder builder = new StringBuilder();

            if (originCountryLookup == null)
            {
                builder.Append("Origin Country");
            }

            if (string.IsNullOrEmpty(commodityCode))
            {
                // A comma is used when CPC is also missing and will follow; otherwise " or " is
                // used, because Commodity Code is then the last missing name.
                builder.Append(builder.Length > 0
                                       ? string.IsNullOrEmpty(customsProcedureCode) ? ", Commodity Code" : " or Commodity Code"
                                       : "Commodity Code");
            }

            if (string.IsNullOrEmpty(customsProcedureCode))
            {
                builder.Append(builder.Length > 0 ? " or CPC" : "CPC");
            }

            messageStringBuilder.AppendFormat(string.Format("{0} specified", builder));

            messages.Add(messageStringBuilder.ToString());

            Logger.Debug(x => x.Message("Unable to build Duty Taxline - missing Origin, commodity or CPC data"));
            return false;
        }

        /// <summary>
        /// Gathering fails with a message when the measure lacks its parts, its tax type or its
        /// rate. A FREE duty whose rate is anything other than G or A produces no line and no
        /// message.
        /// </summary>
        private void BuildDutyLine(GeneratedItemTaxlineBuildRequestData buildRequestData, IList<string> messages,
                                   IList<IGbDeclarationTaxline> gbTaxLines, ICommodityMeasurePreferenceCorrelation measureToUse)
        {
            TaxlineToBuildData dataToBuild = GatherDataToBuildTaxline(measureToUse, buildRequestData.DeclarationItemNumber, messages, "Duty");
            
            if (dataToBuild == null)
            {
                return;
            }

            // The gathered rate cannot be null at this point, so the test comes down to this: a
            // FREE duty (any case) with a rate code other than G or A is skipped. Example: Duty
            // "free" with rate B gives no line; Duty "FREE" with rate G builds the line.
            if ("FREE".Equals(measureToUse.CommodityMeasure.Duty, StringComparison.InvariantCultureIgnoreCase) && 
                dataToBuild.TaxRate != null &&
                (!dataToBuild.TaxRate.Code.Equals("G", StringComparison.InvariantCultureIgnoreCase)) &&
                (!dataToBuild.TaxRate.Code.Equals("A", StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            // Created before the branch so that both the potential-duty path and the normal path
            // fill the same entity.
            IGbDeclarationTaxline taxline = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationTaxline>();

            // For measure group DS with measure type 001, the CPC's own measures decide whether a
            // potential-duty line replaces the normal one. It does when any CPC measure in the
            // same group as the commodity measure has PotentialDutyRequired set.
            if (measureToUse.MeasurePreferenceCorrelation.CpcMeasureGroup.Code == "DS" && measureToUse.MeasurePreferenceCorrelation.CpcMeasureType.Code == "001")
            {
                bool belongsInCpc = DeclarationServiceClient.GetCpcDetails(buildRequestData.CustomsProcedureCode, m_DomainEntitiesProvider).CpcMeasures.Where(
                cpcMeasure => cpcMeasure.CpcMeasureGroup.Code == measureToUse.CommodityMeasure.MeasureGroupCode).Any(
                    cpcMeasure => cpcMeasure.PotentialDutyRequired);

                // If no CPC measure in that group requires potential duty, the normal path below
                // still builds the line.
                if (belongsInCpc)
                {
                    // The potential-duty line keeps the gathered tax type but uses the rate looked
                    // up as F and the override PDY. It gets no method of payment, and the early
                    // return skips the normal rate and payment logic.
                    var potentialDutyOverride = m_LookupService.GetSingleLookup<ITaxOverrideCodeLookup>("Code = 'PDY'");
                    var taxRate = m_LookupService.GetSingleLookup<ITaxRateLookup>("Code = 'F'");

                    taxline.TaxType = dataToBuild.TaxType;
                    taxline.TaxRate = taxRate;
                    taxline.OverrideCode = potentialDutyOverride;

                    gbTaxLines.Add(taxline);
                    return;
                }
            }

            // Normal path: the gathered type and rate are used as they are.
            taxline.TaxType = dataToBuild.TaxType;
            taxline.TaxRate = dataToBuild.TaxRate;

            // An explicit duty payment method takes priority: NPD, in any case, clears it, and any
            // other code is looked up by code. With no explicit method, a FREE duty line gets no
            // method of payment and any other duty line gets a derived one.
            if (!string.IsNullOrEmpty(buildRequestData.DutyMethodOfPayment))
            {
                taxline.MethodOfPayment = buildRequestData.DutyMethodOfPayment.Equals("NPD", StringComparison.InvariantCultureIgnoreCase) ? null
                                                  : m_LookupService.GetSingleLookup<ITaxPaymentMethodLookup>(
                                                    string.Format("Code = '{0}'", EscapeLookupValue(buildRequestData.DutyMethodOfPayment)));
            }
            else
            {
                if (!"FREE".Equals(measureToUse.CommodityMeasure.Duty, StringComparison.InvariantCultureIgnoreCase))
                {
                    taxline.MethodOfPayment = GetMethodOfPayment(taxline, buildRequestData);
                }
            }

            gbTaxLines.Add(taxline);
        }

        #endregion

        #region VAT

        /// <summary>
        /// Needs only the commodity code and the CPC. The request's VAT rate is resolved before the
        /// service call and is used only to choose among several VAT measures.
        /// </summary>
        private void GetVatLineData(GeneratedItemTaxlineBuildRequestData buildRequestData,
                                    IList<string> businessMessages, 
                                    IList<IGbDeclarationTaxline> gbTaxLines, bool suppressDuplicateTaxTypeNotifications)
        {
            if (!CheckMandatoryDataRequirements(buildRequestData.CommodityCode, buildRequestData.CustomsProcedureCode, buildRequestData.DeclarationItemNumber, businessMessages, "VAT"))
            {
                return;
            }

            // Resolved even when the service call later fails; an empty rate, or a code with no
            // lookup, gives null here.
            IVatRateLookup vatRate = GetVatRateLookups(buildRequestData.VatRate);
            
            IList<ICommodityMeasurePreferenceCorrelation> measuresToUse = null;

            try
            {
                ICpcCodeLookup cpcCodeLookup = GetCpcCodeLookup(buildRequestData.CustomsProcedureCode);
                string effectivePreference = string.IsNullOrEmpty(buildRequestData.Preference) && cpcCodeLookup != null && cpcCodeLookup.IsPreferenceRequired ? "100" : buildRequestData.Preference;
                IPreferenceCodeLookup preferenceCodeLookup = GetPreferenceCodeLookup(effectivePreference);
                // A list comes back here rather than a single measure, and an empty list is
                // handled downstream.
                measuresToUse = DeclarationServiceClient.GetCommodityMeasuresForVat(buildRequestData.CommodityCode, cpcCodeLookup,
                                                                                        preferenceCodeLookup);
            }
            catch (FaultException<MeasurePreferenceCorrelationNotFoundFault>)
            {
                businessMessages.Add(string.Format(Resources.UnableToBuildTaxlineForItemXMissingMeasurePreferenceCorrelationMessage, buildRequestData.DeclarationItemNumber, "VAT"));
            }
            catch (FaultException<InvalidCpcCodeFault>)
            {
                businessMessages.Add(string.Format(Resources.UnableToBuildTaxlineForItemXMissingCpcMessage, buildRequestData.DeclarationItemNumber, "VAT"));
            }
            catch (FaultException<InvalidCommodityCodeFault>)
            {
                businessMessages.Add(string.Format(Resources.UnableToBuildTaxlineForItemXMissingCommodityCodeMessage, buildRequestData.DeclarationItemNumber, "VAT"));
            }
            catch (Exception e)
            {
                // As in the duty stage, a fault leaves measuresToUse null, and the call below then
                // returns without building anything.
                businessMessages.Add(string.Format("Item {0}: Unable to build VAT Taxline due to unexpected error. Contact CYRETIX Helpdesk if this problem persists.", buildRequestData.DeclarationItemNumber));
                Logger.Debug(x => x.Message("Exception detail", new object[] {}).Exception(e));
            }

            GenerateVatTaxLines(buildRequestData, businessMessages, gbTaxLines, suppressDuplicateTaxTypeNotifications, measuresToUse, vatRate);
        }

        /// <summary>
        /// With the flag false, one measure gives one line. Several measures give only the line
        /// whose correlation rate code matches the request's VAT rate, ignoring case. With the flag
        /// true, BuildVatLine runs for each measure. Example: measures with rates S and Z and VAT
        /// rate "z" use only the Z measure; VAT rate "R" adds a message and builds no line.
        /// </summary>
        private void GenerateVatTaxLines(GeneratedItemTaxlineBuildRequestData buildRequestData, IList<string> messages, IList<IGbDeclarationTaxline> gbTaxLines,
            bool suppressDuplicateTaxTypeNotifications, IList<ICommodityMeasurePreferenceCorrelation> measuresToUse, IVatRateLookup vatRate)
        {
            // A null result (after a fault) or an empty one adds no line and no further message.
            if (measuresToUse == null || !measuresToUse.Any())
            {
                return;
            }

            if (suppressDuplicateTaxTypeNotifications == false)
            {
                if (measuresToUse.Count == 1)
                {
                    BuildVatLine(buildRequestData, messages, gbTaxLines, measuresToUse.First());
                }
                else
                {
                    // Several measures with no usable VAT rate code, because none was given or the
                    // code had no lookup, cannot be narrowed down, so a message is added instead.
                    if (string.IsNullOrEmpty(vatRate?.Code))
                    {
                        messages.Add(string.Format(Resources.UnableToBuildTaxlineForItemXUnableToDetermineTaxRateMessage,
                                                   buildRequestData.DeclarationItemNumber, "VAT"));
                        return;
                    }

                    // Measures without a correlation or rate are passed over; if several share the
                    // code, the first one wins.
                    var measureToUse =
                      measuresToUse.FirstOrDefault(
                          x => x.MeasurePreferenceCorrelation?.TaxRate != null && x.MeasurePreferenceCorrelation.TaxRate.Code.Equals(vatRate.Code, StringComparison.InvariantCultureIgnoreCase));

                    if (measureToUse == null)
                    {
                        messages.Add($"Item {buildRequestData.DeclarationItemNumber}: Unable to generate VAT Tax line as Vat rate [{vatRate.Code}] is not applicable to this Measure preference correlation.");
                        return;
                    }

                    BuildVatLine(buildRequestData, messages, gbTaxLines, measureToUse);
                }

                return;
            }

            foreach (ICommodityMeasurePreferenceCorrelation measureToUse in measuresToUse)
            {
                BuildVatLine(buildRequestData, messages, gbTaxLines, measureToUse);
            }
        }

        /// <summary>
        /// Builds one VAT line. Unlike duty there is no FREE check, and when no explicit payment
        /// method is given the method is always derived.
        /// </summary>
        private void BuildVatLine(GeneratedItemTaxlineBuildRequestData buildRequestData, IList<string> messages,
                                  IList<IGbDeclarationTaxline> gbTaxLines, ICommodityMeasurePreferenceCorrelation measureToUse)
        {
            TaxlineToBuildData dataToBuild = GatherDataToBuildTaxline(measureToUse, buildRequestData.DeclarationItemNumber, messages, "VAT");

            if (dataToBuild == null)
            {
                return;
            }

            IGbDeclarationTaxline taxline = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationTaxline>();
            taxline.TaxType = dataToBuild.TaxType;
            taxline.TaxRate = dataToBuild.TaxRate;

            if (!string.IsNullOrEmpty(buildRequestData.VatMethodOfPayment))
            {
                // NPD clears the method of payment; any other code is looked up with its single
                // quotes doubled.
                taxline.MethodOfPayment = buildRequestData.VatMethodOfPayment.Equals("NPD", StringComparison.InvariantCultureIgnoreCase) ? null
                                                  : m_LookupService.GetSingleLookup<ITaxPaymentMethodLookup>(
                                                    string.Format("Code = '{0}'", EscapeLookupValue(buildRequestData.VatMethodOfPayment)));
            }
            else
            {
                taxline.MethodOfPayment = GetMethodOfPayment(taxline, buildRequestData);
            }

            gbTaxLines.Add(taxline);
        }

        #endregion

        #region Other

        /// <summary>
        /// Fetches the other-revenue measures and collapses measures that share a tax type to one
        /// per type, using the item's country. When the flag is false, it refuses if several
        /// excise-style types remain. It then attempts one line per remaining measure.
        /// </summary>
        private void GetOtherLineData(GeneratedItemTaxlineBuildRequestData buildRequestData, IList<string> messages, IList<IGbDeclarationTaxline> gbTaxLines, bool suppressDuplicateTaxTypeNotifications)
        {
            if (!CheckMandatoryDataRequirements(buildRequestData.CommodityCode, buildRequestData.CustomsProcedureCode, buildRequestData.DeclarationItemNumber, messages, "Other"))
            {
                return;
            }

            IList<ICommodityMeasurePreferenceCorrelation> measuresToUse = null;

            try
            {
                ICpcCodeLookup cpcCodeLookup = GetCpcCodeLookup(buildRequestData.CustomsProcedureCode);
                string effectivePreference = string.IsNullOrEmpty(buildRequestData.Preference) && cpcCodeLookup != null && cpcCodeLookup.IsPreferenceRequired ? "100" : buildRequestData.Preference;
                IPreferenceCodeLookup preferenceCodeLookup = GetPreferenceCodeLookup(effectivePreference);
                measuresToUse = DeclarationServiceClient.GetCommodityMeasureForOtherRevenue(buildRequestData.CommodityCode,
                                                                                            cpcCodeLookup,
                                                                                            preferenceCodeLookup);

                // When any tax type occurs more than once, measures with a unique type are kept
                // and each repeated type is replaced by one measure. That measure is the one of
                // that type that lists the item's country in RelatedCountries and has the fewest
                // related countries. A repeated type with no such measure is dropped. Example: A,
                // B1 (FR, DE) and B2 (FR) with country FR give A and B2; with country US they give
                // only A.
                if (measuresToUse != null && measuresToUse.GroupBy(x => x.CommodityMeasure.TaxType).Any(c => c.Count() > 1))
                {
                    // One representative for each repeated tax type, used only to drive the
                    // replacement loop.
                    var duplicateMeasures = measuresToUse.GroupBy(x => x.CommodityMeasure.TaxType)
                                                         .Where(g => g.Count() > 1)
                                                         .SelectMany(x => x.Take(1))
                                                         .ToList();

                    var duplicateMeasureTaxCodes = duplicateMeasures.Select(x => x.CommodityMeasure.TaxType)
                                                                    .ToList();

                    // Starts the new list with the measures whose tax type is not repeated, in
                    // their original order; the chosen replacements are appended after them.
                    var newMeasureList = measuresToUse.Where(x => !duplicateMeasureTaxCodes.Contains(x.CommodityMeasure.TaxType)).ToList();

                    foreach (var duplicate in duplicateMeasures)
                    {
                        // The country match is an exact, case-sensitive string comparison. OrderBy
                        // is stable, so on a tie the earlier measure wins. Because this runs
                        // inside the try block, any exception here is reported as the generic
                        // unexpected-error message.
                        ICommodityMeasurePreferenceCorrelation correctMeasure = measuresToUse.Where(
                            x => x.CommodityMeasure.TaxType == duplicate.CommodityMeasure.TaxType &&
                                 x.CommodityMeasure.RelatedCountries.Any(c => c.IsoCountryCode == buildRequestData.Country)).OrderBy(c => c.CommodityMeasure.RelatedCountries.Count()).FirstOrDefault();

                        if (correctMeasure != null)
                        {
                            newMeasureList.Add(correctMeasure);
                        }
                    }

                    measuresToUse = newMeasureList;
                }
            }
            catch (FaultException<MeasurePreferenceCorrelationNotFoundFault>)
            {
                messages.Add(string.Format(Resources.UnableToBuildTaxlineForItemXMissingMeasurePreferenceCorrelationMessage, buildRequestData.DeclarationItemNumber, "Other"));
            }
            catch (FaultException<InvalidCpcCodeFault>)
            {
                messages.Add(string.Format(Resources.UnableToBuildTaxlineForItemXMissingCpcMessage, buildRequestData.DeclarationItemNumber, "Other"));
            }
            catch (FaultException<InvalidCommodityCodeFault>)
            {
                messages.Add(string.Format(Resources.UnableToBuildTaxlineForItemXMissingCommodityCodeMessage, buildRequestData.DeclarationItemNumber, "Other"));
            }
            catch (Exception e)
            {
                messages.Add(string.Format("Item {0}: Unable to build Other Taxline due to unexpected error. Contact CYRETIX Helpdesk if this problem persists.", buildRequestData.DeclarationItemNumber));
                Logger.Debug(x => x.Message("Exception detail", new object[] {}).Exception(e));
            }

            // Null means a fault was already reported above; an empty list simply builds nothing.
            if (measuresToUse == null)
            {
                return;
            }

            if (suppressDuplicateTaxTypeNotifications == false)
            {
                // Tax types starting with a digit are grouped here. If there is more than one and
                // the flag is false, a single message is added and the method returns, so the item
                // gets no Other line at all, not even for non-matching types. Example: types 1X0,
                // 2X0 and A30 give the message and no lines.
                var testForMultipleExciseDuty = measuresToUse.Where(x => x.CommodityMeasure != null && Regex.IsMatch(x.CommodityMeasure.TaxType,"^[0-9]")).ToList();

                if (testForMultipleExciseDuty.Count > 1)
                {
                    messages.Add(
                        string.Format(
                            "Item {0}: Excise duty tax line not added. Manual calculation required.",
                            buildRequestData.DeclarationItemNumber));
                    return;
                }
            }

            foreach (ICommodityMeasurePreferenceCorrelation measureToUse in measuresToUse)
            {
                BuildOtherRevenueLine(buildRequestData, messages, gbTaxLines, measureToUse);
            }
        }

        /// <summary>
        /// Same pattern as the duty check, without the country. Example for item 5 in the VAT stage
        /// with both values missing: "Item 5: Unable to determine if VAT Taxline required. No
        /// Commodity Code or CPC specified". The identifier appears in both the message and the
        /// debug log.
        /// </summary>
        private bool CheckMandatoryDataRequirements(string commodityCode, string customsProcedureCode, int declarationItemNumber, IList<string> messages, string requirementIdentifier)
        {
            if (!string.IsNullOrEmpty(commodityCode) && !string.IsNullOrEmpty(customsProcedureCode))
            {
                return true;
            }

            StringBuilder messageStringBuilder = new StringBuilder(string.Format("Item {0}: Unable to determine if {1} Taxline required. No ", declarationItemNumber, requirementIdentifier));
            StringBuilder builder = new StringBuilder();

            if (string.IsNullOrEmpty(commodityCode))
            {
                builder.Append("Commodity Code");
            }

            if (string.IsNullOrEmpty(customsProcedureCode))
            {
                builder.Append(builder.Length > 0
                                       ? " or CPC"
                                       : "CPC");
            }


            messageStringBuilder.Append(string.Format("{0} specified", builder));

            messages.Add(messageStringBuilder.ToString());

            Logger.Debug(x => x.Message(string.Format("Unable to build {0} Taxline - missing commodity or CPC data", requirementIdentifier)));
            return false;
        }

        /// <summary>
        /// The rate may be null here, because the other-revenue gathering step does not require
        /// one, and the payment method is always derived. A Manual Calculation duty still gets its
        /// line, plus a message naming the tax type code.
        /// </summary>
        private void BuildOtherRevenueLine(GeneratedItemTaxlineBuildRequestData buildRequestData, IList<string> messages,
                                           IList<IGbDeclarationTaxline> gbTaxLines, ICommodityMeasurePreferenceCorrelation measureToUse)
        {
            TaxlineToBuildData dataToBuild = GatherDataToBuildOtherRevenueTaxline(measureToUse, buildRequestData.DeclarationItemNumber, messages);

            if (dataToBuild == null)
            {
                return;
            }

            IGbDeclarationTaxline taxline = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationTaxline>();
            taxline.TaxType = dataToBuild.TaxType;
            taxline.TaxRate = dataToBuild.TaxRate;
            taxline.MethodOfPayment = GetMethodOfPayment(taxline, buildRequestData);

            if ("Manual Calculation".Equals(measureToUse.CommodityMeasure?.Duty, StringComparison.InvariantCultureIgnoreCase))
            {
                messages.Add($"Item {buildRequestData.DeclarationItemNumber}: TaxType: {taxline.TaxType.Code} - Manual calculation required");
            }

            gbTaxLines.Add(taxline);
        }

        /// <summary>
        /// Works like GatherDataToBuildTaxline, except that the stage name is fixed to Other and a
        /// missing tax rate is accepted; only a tax type with no lookup rejects the measure.
        /// </summary>
        private TaxlineToBuildData GatherDataToBuildOtherRevenueTaxline(ICommodityMeasurePreferenceCorrelation measureToUse, int declarationItemNumber, IList<string> messages)
        {
            if (measureToUse.CommodityMeasure == null || measureToUse.MeasurePreferenceCorrelation == null)
            {
                StringBuilder messageSegmentStringBuilder = new StringBuilder();

                if (measureToUse.CommodityMeasure == null)
                {
                    messageSegmentStringBuilder.Append("Commodity Measure");
                }

                if (measureToUse.MeasurePreferenceCorrelation == null)
                {
                    messageSegmentStringBuilder.Append(messageSegmentStringBuilder.Length > 0
                                            ? " and Measure Preference Correlation"
                                            : "Measure Preference Correlation");
                }

                messages.Add(string.Format("Item {0}: Unable to build Other Taxline - missing required {1}", declarationItemNumber, messageSegmentStringBuilder));
                return null;
            }
            
            // The tax type is looked up by the commodity measure's TaxType code with quotes
            // doubled, while the rate is read directly from the correlation without a lookup.
            var taxType = m_LookupService.GetSingleLookup<ITaxTypeLookup>(string.Format("[Code] = '{0}'", EscapeLookupValue(measureToUse.CommodityMeasure.TaxType)));

            var taxRate = measureToUse.MeasurePreferenceCorrelation.TaxRate;

            if (taxType == null)
            {
                messages.Add(string.Format("Item {0}: Unable to build Other Taxline - missing Tax Type", declarationItemNumber));
                return null;
            }

            return new TaxlineToBuildData { TaxType = taxType, TaxRate = taxRate };
        }

        #endregion

        /// <summary>
        /// Shared by the duty and VAT stages. It returns null after adding one message when the
        /// measure lacks its commodity measure or correlation, or when the tax type lookup or the
        /// correlation's rate is missing. Each missing part is named, joined with "and". Example
        /// for item 2 in VAT with both missing: "Item 2: Unable to build VAT Taxline - missing Tax
        /// Type and Tax Rate".
        /// </summary>
        private TaxlineToBuildData GatherDataToBuildTaxline(ICommodityMeasurePreferenceCorrelation measureToUse, int declarationItemNumber, IList<string> messages, string taxlineIdentifier)
        {
            // Both parts are checked first because the tax type and rate below are read from them.
            if (measureToUse.CommodityMeasure == null || measureToUse.MeasurePreferenceCorrelation == null)
            {
                StringBuilder messageSegmentStringBuilder = new StringBuilder();

                if (measureToUse.CommodityMeasure == null)
                {
                    messageSegmentStringBuilder.Append("Commodity Measure");
                }

                if (measureToUse.MeasurePreferenceCorrelation == null)
                {
                    messageSegmentStringBuilder.Append(messageSegmentStringBuilder.Length > 0
                                            ? " and Measure Preference Correlation"
                                            : "Measure Preference Correlation");
                }

                messages.Add(string.Format("Item {0}: Unable to build {1} Taxline - missing required {2}", declarationItemNumber, taxlineIdentifier, messageSegmentStringBuilder));
                return null;
            }
            
            var taxType = m_LookupService.GetSingleLookup<ITaxTypeLookup>(string.Format("[Code] = '{0}'", EscapeLookupValue(measureToUse.CommodityMeasure.TaxType)));

            var taxRate = measureToUse.MeasurePreferenceCorrelation.TaxRate;

            if (taxType == null || taxRate == null)
            {
                StringBuilder messageSegmentStringBuilder = new StringBuilder();

                if (taxType == null)
                {
                    messageSegmentStringBuilder.Append("Tax Type");
                }

                if (taxRate == null)
                {
                    messageSegmentStringBuilder.Append(messageSegmentStringBuilder.Length > 0
                                            ? " and Tax Rate"
                                            : "Tax Rate");
                }

                messages.Add(string.Format("Item {0}: Unable to build {1} Taxline - missing {2}", declarationItemNumber, taxlineIdentifier, messageSegmentStringBuilder));
                return null;
            }

            return new TaxlineToBuildData {TaxType = taxType, TaxRate = taxRate};
        }

        #region Shared Methods

        /// <summary>
        /// Carries the resolved tax type and rate from a gathering step to the code that fills the
        /// taxline; the gathering methods return null instead of an instance when a measure is
        /// rejected.
        /// </summary>
        internal class TaxlineToBuildData
        {
            internal ITaxTypeLookup TaxType { get; set; }

            internal ITaxRateLookup TaxRate { get; set; }
        }

        /// <summary>
        /// Doubles each single quote so that the value can sit inside the quoted literals of the
        /// lookup filters built in this class; null stays null. Example: O'B becomes O''B, giving
        /// Code = 'O''B'.
        /// </summary>
        private static string EscapeLookupValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The checks run in a fixed order and the first that applies decides. Rate Z or E gives
        /// null, and override PDY gives null. Postponed VAT on tax type B00 gives G, which is
        /// returned before the exclusion check. Otherwise a deferred item gets F and any other item
        /// gets D, cleared to null when the CPC excludes that code. Example: a deferred item with
        /// rate S whose CPC excludes F gets null.
        /// </summary>
        private ITaxPaymentMethodLookup GetMethodOfPayment(IGbDeclarationTaxline taxline,
                                                         GeneratedItemTaxlineBuildRequestData buildRequestData)
        {
            if (taxline.TaxRate != null)
            {
                if (taxline.TaxRate.Code.Equals("Z", StringComparison.InvariantCultureIgnoreCase) ||
                    taxline.TaxRate.Code.Equals("E", StringComparison.InvariantCultureIgnoreCase))
                {
                    return null;
                }
            }

            if (taxline.OverrideCode != null)
            {
                if (taxline.OverrideCode.Code.Equals("PDY", StringComparison.InvariantCultureIgnoreCase))
                {
                    return null;
                }
            }

            //  Need to sort out if the VAT line has been marked as Postponed VAT - if it has set method of payment to G (Postponed VAT)
            if (buildRequestData.UsePostponedVat && taxline.TaxType.Code.Equals("B00", StringComparison.InvariantCultureIgnoreCase))
            {
                return m_LookupService.GetSingleLookup<ITaxPaymentMethodLookup>("Code = 'G'");
            }

            ITaxPaymentMethodLookup taxPaymentMethod = buildRequestData.IsDeferred ? m_LookupService.GetSingleLookup<ITaxPaymentMethodLookup>("Code = 'F'")
                                                     : m_LookupService.GetSingleLookup<ITaxPaymentMethodLookup>("Code = 'D'");

            // CPC details are fetched from the declaration service on each call rather than
            // cached, and payment codes are compared ignoring case.
            if (DeclarationServiceClient.GetCpcDetails(buildRequestData.CustomsProcedureCode, m_DomainEntitiesProvider).ExcludedMethodOfPayments.Any(
                    emp => emp.TaxPaymentMethod.Code.Equals(taxPaymentMethod.Code, StringComparison.InvariantCultureIgnoreCase)))
            {
                return null;
            }

            return taxPaymentMethod;
        }

        /// <summary>
        /// An empty code returns null without a query. Found lookups are cached and misses are not,
        /// so an unknown code is queried again each time it is used.
        /// </summary>
        private ICountryLookup GetCountryLookup(string countryCode)
        {
            if (string.IsNullOrEmpty(countryCode))
            {
                return null;
            }

            if (m_CachedCountryLookups.ContainsKey(countryCode))
            {
                return m_CachedCountryLookups[countryCode];
            }

            var countryLookup = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", EscapeLookupValue(countryCode)));

            if (countryLookup != null)
            {
                m_CachedCountryLookups.Add(countryCode, countryLookup);
            }

            return countryLookup;
        }

        /// <summary>
        /// Same caching rule as for countries: an empty code gives null, and only found lookups are
        /// stored.
        /// </summary>
        private ICpcCodeLookup GetCpcCodeLookup(string cpcCode)
        {
            if (string.IsNullOrEmpty(cpcCode))
            {
                return null;
            }

            if (m_CachedCpcCodeLookups.ContainsKey(cpcCode))
            {
                return m_CachedCpcCodeLookups[cpcCode];
            }

            var cpcLookup = m_LookupService.GetSingleLookup<ICpcCodeLookup>(string.Format("Code = '{0}'", EscapeLookupValue(cpcCode)));

            if (cpcLookup == null)
            {
                return null;
            }

            m_CachedCpcCodeLookups.Add(cpcCode, cpcLookup);

            return cpcLookup;
        }

        /// <summary>
        /// Receives the effective preference, so an empty supplied preference on a CPC that does
        /// not require one returns null here with no query.
        /// </summary>
        private IPreferenceCodeLookup GetPreferenceCodeLookup(string preferenceCode)
        {
            if (string.IsNullOrEmpty(preferenceCode))
            {
                return null;
            }

            if (m_CachedPreferenceCodeLookups.ContainsKey(preferenceCode))
            {
                return m_CachedPreferenceCodeLookups[preferenceCode];
            }

            var preferenceLookup = m_LookupService.GetSingleLookup<IPreferenceCodeLookup>(string.Format("Code = '{0}'", EscapeLookupValue(preferenceCode)));

            if (preferenceLookup == null)
            {
                return null;
            }

            m_CachedPreferenceCodeLookups.Add(preferenceCode, preferenceLookup);

            return preferenceLookup;
        }

        /// <summary>
        /// An empty rate returns null without a query. Any other code is queried once, and the
        /// result is cached even when it is null.
        /// </summary>
        private IVatRateLookup GetVatRateLookups(string vatRate)
        {
            if (string.IsNullOrEmpty(vatRate))
            {
                return null;
            }

            if (m_CachedVatRateLookups.ContainsKey(vatRate))
            {
                return m_CachedVatRateLookups[vatRate];
            }

            var vatRateLookup = m_LookupService.GetSingleLookup<IVatRateLookup>(string.Format("Code = '{0}'", EscapeLookupValue(vatRate)));

            // Storing the null result makes later calls for an unknown code return the cached null
            // without another query.
            m_CachedVatRateLookups.Add(vatRate, vatRateLookup);

            return vatRateLookup;
        }

        #endregion

        #endregion
    }
}

/*
 * Builds customs declaration report records from stored declaration data, enriched through job,
 * entity-linking, agent inventory, shipment, CRM, user and lookup services. GetReportDetails
 * drives everything: for each requested declaration it loads the data, then fills one report
 * object through mapping steps for linked entities, entry type, header fields, value build-up,
 * parties, tax totals and items. Import-only sections run only when the internal declaration type
 * tests as import. The latest tax notification is fetched once per declaration and shared by the
 * header and item tax mapping. Repeated list fields are flattened into strings such as "[a], [b]".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.UserService;

namespace CYRETIX.Sequoia.CdsDeclarationService.Impl
{
    /// <summary>
    /// Holds service clients and providers, all readonly and set once in the constructor, and keeps
    /// no per-call state, so each call to GetReportDetails works only on the report objects it
    /// creates.
    /// </summary>
    public class GetCdsDeclarationReportImpl
    {
        private readonly IJobServiceClient m_JobServiceClient;
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private readonly IAgentInventoryServiceClient m_AgentInventoryServiceClient;
        private readonly IShipmentServiceClient m_ShipmentServiceClient;
        private readonly IUserServiceClient m_UserServiceClient;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly ICdsDeclarationDataProvider m_DataProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ICrmServiceClient m_CrmServiceClient;

        /// <summary>
        /// Static logger named after the declaring type, found by reflection on the method running
        /// the initializer, and shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Every client is resolved here rather than on first use, so the factory must be able to
        /// supply all six client types when this object is created; the providers and lookup
        /// service are stored as passed.
        /// </summary>
        public GetCdsDeclarationReportImpl(IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider, ICdsDeclarationDataProvider dataProvider,
            ISequoiaEntityLookupService lookupService)
        {
            m_JobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();
            m_EntityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            m_AgentInventoryServiceClient = serviceClientFactory.GetServiceClient<IAgentInventoryServiceClient>();
            m_ShipmentServiceClient = serviceClientFactory.GetServiceClient<IShipmentServiceClient>();
            m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();

            m_DomainEntitiesProvider = domainEntitiesProvider;

            m_DataProvider = dataProvider;
            m_LookupService = lookupService;
            m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();
        }

        /// <summary>
        /// Returns one report per declaration the data provider can find, in input order.
        /// Identifiers with no stored declaration are skipped with a warning, so the list can be
        /// shorter than the input, and empty input gives an empty list. Exceptions from the linked
        /// job, agent inventory or shipment lookups are rethrown, which ends the whole batch rather
        /// than a single declaration.
        /// </summary>
        public IList<CdsDeclarationReportDetails> GetReportDetails(
            IEnumerable<IEntityIdentifier> declarationsToRetrieveReportFor)
        {
            IList<CdsDeclarationReportDetails> result = new List<CdsDeclarationReportDetails>();

            foreach (IEntityIdentifier cdsDeclarationIdentifier in declarationsToRetrieveReportFor)
            {
                Logger.Debug(x =>
                    x.Message("About to invoke data provider to get declaration with ID: [{0}] to begin generating declaration reports",
                        cdsDeclarationIdentifier.Id));
                // The declaration is read by Id only; every later step in the loop depends on this
                // object, hence the null check before any mapping.
                ICdsDeclarationData declarationData = m_DataProvider.GetDeclaration(cdsDeclarationIdentifier.Id);

                if (declarationData == null)
                {
                    Logger.Warn(x =>
                        x.Message("Data provider returned no result for CDS Declaration with ID: [{0}]. Unable to provide report data. This would indicate that the data warehouse database has become out of sync with SequoiaDB",
                            cdsDeclarationIdentifier.Id));
                    continue;
                }

                Logger.Debug(x =>
                    x.Message("CDS Declaration with ID: [{0}] has been returned by the data provider with LRN: [{1}]",
                        cdsDeclarationIdentifier.Id, declarationData.LocalReferenceNumber));

                var declarationReport = new CdsDeclarationReportDetails();

                // Linked job, agent inventory or shipment details are mapped first; this step
                // calls remote services and can throw.
                MapDeclarationReportFromAssociatedEntities(declarationReport, cdsDeclarationIdentifier);
                // MapEntryType needs both the declaration type code and the internal type Id; its
                // order of checks decides which entry type wins.
                MapEntryType(declarationReport, declarationData);
                MapHeaderInformation(declarationReport, declarationData);
                // Value build-up (freight, insurance, discounts and their exchange rates) is only
                // mapped for import-type declarations; other declarations leave those report
                // fields unset.
                if (CdsDeclarationTypeFunctions.IsDeclarationImportType(declarationData.InternalDeclarationTypeId))
                {
                    MapValueBuildUpData(declarationReport, declarationData);
                }
                MapHeaderParties(declarationReport, declarationData);

                Logger.Debug(x =>
                    x.Message("Invoking data provider to get last TAX notification message for CDS Declaration with LRN: [{0}]",
                        declarationData.LocalReferenceNumber));
                // The notification is fetched for every declaration, exports included, because
                // MapItems always receives it; only the import paths read it. A null result is
                // allowed and handled inside MapTaxDetails and MapItemTaxInformation.
                ICdsMessageNotificationData latestTaxNotification =
                    m_DataProvider.GetLastTaxNotificationMessage(cdsDeclarationIdentifier.Id);

                // Header totals and item tax figures come from this same notification, so both
                // levels of the report reflect one message.
                if (CdsDeclarationTypeFunctions.IsDeclarationImportType(declarationData.InternalDeclarationTypeId))
                {
                    MapTaxDetails(declarationReport, declarationData, latestTaxNotification);
                }
                MapItems(declarationReport, declarationData, latestTaxNotification);

                result.Add(declarationReport);
            }

            return result;
        }

        /// <summary>
        /// Builds ItemsDetails afresh with one entry per declaration item, in ascending ItemNumber
        /// order whatever the stored order. Shared fields are mapped for every type; quota,
        /// preference, item tax and exporter/seller/buyer parties only for import types; consignee
        /// and consignor parties only for export types. A type that tests as neither gets only the
        /// shared fields.
        /// </summary>
        private void MapItems(CdsDeclarationReportDetails declarationReport, ICdsDeclarationData declarationData,
            ICdsMessageNotificationData latestTaxNotification)
        {
            Logger.Debug(x => x.Message("Mapping items for report for CDS Declaration with LRN: [{0}]",
                declarationData.LocalReferenceNumber));
            declarationReport.ItemsDetails = new List<CdsDeclarationItemReportDetails>();
            foreach (ICdsDeclarationItemData declarationItemData in declarationData.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                var itemReport = new CdsDeclarationItemReportDetails();

                itemReport.ItemNumber = declarationItemData.ItemNumber;
                itemReport.CommodityCode = declarationItemData.CommodityCode;
                // The first additional commodity code in stored order goes in its own field and
                // the rest, after Skip(1), are joined into a bracketed string: codes X1, X2, X3
                // give "X1" and "[X2], [X3]". A single code leaves the second field null.
                itemReport.AdditionalCommodityCode = declarationItemData.CommodityAdditionalCodes?.FirstOrDefault()?.Code;
                itemReport.AdditionalCommodityCodes =
                    BuildAdditionalCommodityCodeString(declarationItemData.CommodityAdditionalCodes?.Skip(1).ToList());
                itemReport.Description = declarationItemData.GoodsDescription;
                itemReport.OriginCountry = declarationItemData.CountryOfOrigin;
                // Unlike commodity codes, additional procedure codes are sorted by Order first,
                // and the lowest-ordered code is appended straight onto the procedure code:
                // procedure "4000" with codes ordered P1, P2, P3 gives Procedure "4000P1" and
                // AdditionalProcedureCodes "[P2], [P3]". With no additional codes the null
                // concatenates as empty, leaving just the procedure code.
                itemReport.Procedure = declarationItemData.ProcedureCode +
                    declarationItemData.AdditionalProcedureCodes?.OrderBy(x => x.Order).FirstOrDefault()?.Code;
                itemReport.AdditionalProcedureCodes =
                    BuildProcedureAdditionalCodeString(declarationItemData.AdditionalProcedureCodes?.OrderBy(x => x.Order)
                        .Skip(1)
                        .ToList());
                itemReport.NetMass = declarationItemData.NetMass;
                itemReport.PreviousDocuments = BuildPreviousDocumentString(declarationItemData.PreviousDocuments);
                itemReport.AdditionalInformation = BuildAdditionalInformationString(declarationItemData.AdditionalInformation);
                itemReport.Documents =
                    BuildDocumentString(declarationItemData.DocumentCertificateAuthorisationReferences);
                itemReport.Containers = BuildContainerString(declarationItemData.Containers);
                itemReport.StatisticalValue = declarationItemData.StatisticalValue;
                itemReport.ItemDispatchCountry = declarationItemData.DispatchCountry;
                itemReport.ItemDestinationCountry = declarationItemData.DestinationCountry;
                itemReport.SupplementaryUnits = declarationItemData.SupplementaryUnits;

                // The price is only copied when present; otherwise the item's property keeps its
                // initial value.
                if (declarationItemData.ItemPrice.HasValue)
                {
                    itemReport.ItemPrice = declarationItemData.ItemPrice;
                }

                if (CdsDeclarationTypeFunctions.IsDeclarationImportType(declarationData.InternalDeclarationTypeId))
                {
                    itemReport.Quota = declarationItemData.Quota;
                    // Item tax values come from the latest notification, matched by item number;
                    // with no notification or no matching item they keep their initial values.
                    MapItemTaxInformation(itemReport, declarationItemData.ItemNumber, latestTaxNotification);
                    itemReport.PreferentialOriginCountry = declarationItemData.CountryPreferentialOrigin;
                    itemReport.Preference = declarationItemData.Preference;
                }

                itemReport.ValuationMethod = declarationItemData.ValuationMethod;
                itemReport.ValuationIndicators = declarationItemData.ValuationIndicators;
                itemReport.GrossMass = declarationItemData.GrossMass;
                itemReport.FiscalReferences = BuildFiscalReferencesString(declarationItemData.FiscalReferences);
                itemReport.Packages = BuildPackagesString(declarationItemData.Packages);
                // Quantities and amounts in these strings are formatted with two decimals by the
                // helper builders.
                itemReport.Taxlines = BuildTaxlinesString(declarationItemData.Taxlines);

                // The import and export tests are separate conditions, so which party set is
                // mapped depends only on what each type test returns.
                if (CdsDeclarationTypeFunctions.IsDeclarationImportType(declarationData.InternalDeclarationTypeId))
                {
                    MapImportItemParties(itemReport, declarationItemData);
                }

                if (CdsDeclarationTypeFunctions.IsDeclarationExportType(declarationData.InternalDeclarationTypeId))
                {
                    MapExportItemParties(itemReport, declarationItemData);
                }

                declarationReport.ItemsDetails.Add(itemReport);
            }
        }

        /// <summary>
        /// Matches the item-level tax entry by ItemNumber, taking the first if several share a
        /// number. Duty fields come from the first duty/VAT line whose type code starts with "A",
        /// VAT fields from the first starting with "B", in list order. A missing line leaves the
        /// amounts null but the rates 0 through the ?? fallback.
        /// </summary>
        private void MapItemTaxInformation(CdsDeclarationItemReportDetails itemReport, int itemNumber,
            ICdsMessageNotificationData latestTaxNotification)
        {
            if (latestTaxNotification == null)
            {
                Logger.Debug(x => x.Message("No TAX notification was found to map to item level report"));
                return;
            }

            ICdsItemLevelTaxData itemLevelTax =
                latestTaxNotification.TaxDetails?.ItemLevelTax?.FirstOrDefault(x => x.ItemNumber == itemNumber);
            if (itemLevelTax == null)
            {
                Logger.Debug(x => x.Message("Unable to find item level tax information for item number [{0}]", itemNumber));
                return;
            }

            // Any code starting with "A" qualifies here, not only "A00", so list order decides
            // which line supplies the customs value, duty and rate.
            ICdsMessageDutyVatData customsDuty =
                itemLevelTax.DutyVat.FirstOrDefault(x => !string.IsNullOrEmpty(x.TypeCode) && x.TypeCode.StartsWith("A"));

            ICdsMessageDutyVatData vat =
                itemLevelTax.DutyVat.FirstOrDefault(x => !string.IsNullOrEmpty(x.TypeCode) && x.TypeCode.StartsWith("B"));

            itemReport.ItemCustomsValue = customsDuty?.AdValoremTaxBaseAmount;
            itemReport.ItemValueForVat = vat?.AdValoremTaxBaseAmount;
            itemReport.ItemDuty = customsDuty?.PaymentTaxAssessedAmount;
            itemReport.ItemDutyRate = customsDuty?.TaxRate ?? 0;
            itemReport.ItemVat = vat?.PaymentTaxAssessedAmount;
            itemReport.ItemVatRate = vat?.TaxRate ?? 0;

            // Other revenue sums lines whose type code is empty, or starts with neither "A00" nor
            // "B00" and has no tax type description starting "Security - ". Lines A00=100, A50=20,
            // B00=30 and C10=5 (not security) give 20 + 5 = 25. The && order means "A00" and "B00"
            // lines never reach the lookup call; every other non-empty code costs one lookup.
            IEnumerable<ICdsMessageDutyVatData> otherDutyVatList =
                itemLevelTax.DutyVat.Where(x => string.IsNullOrEmpty(x.TypeCode) || (!x.TypeCode.StartsWith("A00") && !x.TypeCode.StartsWith("B00") && !TypeDescriptionStartsWithSecurity(x.TypeCode)));

            itemReport.ItemOtherRevenue = otherDutyVatList.Sum(x => x.PaymentTaxAssessedAmount);
        }

        /// <summary>
        /// True only when a tax type lookup row exists for the code and its description starts with
        /// "Security - ", ignoring case; empty codes return false without a lookup, and a missing
        /// row or description returns false.
        /// </summary>
        private bool TypeDescriptionStartsWithSecurity(string taxTypeCode)
        {
            if (string.IsNullOrEmpty(taxTypeCode))
            {
                return false;
            }

            ICdsTaxTypeLookup taxTypeLookup = m_LookupService.GetSingleLookup<ICdsTaxTypeLookup>("Code = '{0}'", taxTypeCode);

            return !string.IsNullOrEmpty(taxTypeLookup?.Description) &&
                   taxTypeLookup.Description.StartsWith("Security - ", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Each entry becomes code and description separated by one space, skipping whichever part
        /// is empty, and entries are wrapped as "[..], [..]". Code "C1" with description "Text"
        /// plus a second entry with only code "D2" gives "[C1 Text], [D2]"; an entry with neither
        /// part yields "[]". Null or empty input returns null.
        /// </summary>
        private string BuildAdditionalInformationString(IList<ICdsAdditionalInformationData> additionalInformation)
        {
            if (additionalInformation == null || !additionalInformation.Any())
            {
                Logger.Debug(x => x.Message("No AI Statements exist."));
                return null;
            }

            IList<string> values = new List<string>();
            foreach (ICdsAdditionalInformationData ai in additionalInformation)
            {
                var stringBuilder = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(ai.Code))
                {
                    stringBuilder.Append(ai.Code);
                }
                if (!string.IsNullOrEmpty(ai.Description))
                {
                    // The separator is added only when something precedes it, so a description
                    // with no code starts the entry instead of following a leading space; the
                    // later builders use the same pattern.
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append(ai.Description);
                }

                values.Add(stringBuilder.ToString());
            }

            // string.Join puts "], [" between entries and the outer brackets close the ends, so
            // one entry "A" becomes "[A]".
            var finalString = new System.Text.StringBuilder("[");
            finalString.Append(string.Join("], [", values));
            finalString.Append("]");

            return finalString.ToString();
        }

        /// <summary>
        /// Each document renders as type, status and identifier separated by single spaces with
        /// empty parts omitted; type "T1", no status and identifier "REF" give "T1 REF". Null or
        /// empty input returns null.
        /// </summary>
        private string BuildDocumentString(IList<ICdsDocumentCertificateAuthorisationReferenceData> documents)
        {
            if (documents == null || !documents.Any())
            {
                Logger.Debug(x => x.Message("No Documents exist."));
                return null;
            }

            IList<string> values = new List<string>();
            foreach (ICdsDocumentCertificateAuthorisationReferenceData document in documents)
            {
                var stringBuilder = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(document.Type))
                {
                    stringBuilder.Append(document.Type);
                }
                if (!string.IsNullOrEmpty(document.Status))
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append(document.Status);
                }
                if (!string.IsNullOrEmpty(document.Identifier))
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append(document.Identifier);
                }

                values.Add(stringBuilder.ToString());
            }

            var finalString = new System.Text.StringBuilder("[");
            finalString.Append(string.Join("], [", values));
            finalString.Append("]");

            return finalString.ToString();
        }

        /// <summary>
        /// Previous documents render as category, type and reference in that order, space-separated
        /// with empty parts omitted, then bracketed, e.g. "[Z T2 R9]". Used for both header and
        /// item previous documents; null or empty input returns null.
        /// </summary>
        private string BuildPreviousDocumentString(IList<ICdsPreviousDocumentData> previousDocuments)
        {
            if (previousDocuments == null || !previousDocuments.Any())
            {
                Logger.Debug(x => x.Message("No Previous Documents exist."));
                return null;
            }

            IList<string> values = new List<string>();
            foreach (ICdsPreviousDocumentData document in previousDocuments)
            {
                var stringBuilder = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(document.Category))
                {
                    stringBuilder.Append(document.Category);
                }
                if (!string.IsNullOrEmpty(document.Type))
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append(document.Type);
                }
                if (!string.IsNullOrEmpty(document.Reference))
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append(document.Reference);
                }

                values.Add(stringBuilder.ToString());
            }

            var finalString = new System.Text.StringBuilder("[");
            finalString.Append(string.Join("], [", values));
            finalString.Append("]");

            return finalString.ToString();
        }

        /// <summary>
        /// Joins codes in the order received with no per-code filtering, so a null or empty code
        /// still occupies a "[]" slot. Returns null for null or empty input, which is what a
        /// one-code list becomes after the caller's Skip(1).
        /// </summary>
        private string BuildProcedureAdditionalCodeString(IList<ICdsProcedureCodeData> procedureCodes)
        {
            if (procedureCodes == null || !procedureCodes.Any())
            {
                return null;
            }

            var modes = new System.Text.StringBuilder("[");
            modes.Append(string.Join("], [", procedureCodes.Select(x => x.Code)));
            modes.Append("]");

            return modes.ToString();
        }

        /// <summary>
        /// Same shape as the procedure code builder: codes in received order, bracketed and joined,
        /// null when nothing remains after the caller's Skip(1).
        /// </summary>
        private string BuildAdditionalCommodityCodeString(IList<ICdsCommodityAdditionalCodeData> commodityAdditionalCodes)
        {
            if (commodityAdditionalCodes == null || !commodityAdditionalCodes.Any())
            {
                return null;
            }

            var modes = new System.Text.StringBuilder("[");
            modes.Append(string.Join("], [", commodityAdditionalCodes.Select(x => x.Code)));
            modes.Append("]");

            return modes.ToString();
        }

        /// <summary>
        /// Sets declaration-level totals from every item-level tax line of the latest notification;
        /// with no notification or no item-level tax all totals stay unset. Customs value and VAT
        /// value sum the tax base of "A" and "B" lines. Duty and duty paid count only
        /// "A00"/"A50"-prefixed lines, while VAT and VAT paid take all "B" lines. The "other"
        /// totals are derived afterwards from header-level tax.
        /// </summary>
        private void MapTaxDetails(CdsDeclarationReportDetails declarationReport, ICdsDeclarationData declarationData,
            ICdsMessageNotificationData latestTaxNotification)
        {
            if (latestTaxNotification == null)
            {
                Logger.Debug(x => x.Message("No TAX notification has been received for declaration with LRN: [{0}]", declarationData.LocalReferenceNumber));
                return;
            }

            IList<ICdsItemLevelTaxData> itemLevelTaxes = latestTaxNotification.TaxDetails?.ItemLevelTax;
            if (itemLevelTaxes == null || !itemLevelTaxes.Any())
            {
                Logger.Debug(x => x.Message("Latest TAX notification does not contain any item level tax"));
                return;
            }

            // Lines with null or empty type codes fall into neither list; they only reach the
            // figures through the item-level branch of MapTotalOther and MapTotalOtherPaid.
            List<ICdsMessageDutyVatData> taxDataCustomsDuty = itemLevelTaxes.SelectMany(x =>
                    x.DutyVat.Where(y => !string.IsNullOrEmpty(y.TypeCode) && y.TypeCode.StartsWith("A")))
                .ToList();

            List<ICdsMessageDutyVatData> taxDataVat = itemLevelTaxes.SelectMany(x =>
                    x.DutyVat.Where(y => !string.IsNullOrEmpty(y.TypeCode) && y.TypeCode.StartsWith("B")))
                .ToList();

            declarationReport.TotalCustomsValue = taxDataCustomsDuty.Sum(x => x.AdValoremTaxBaseAmount);
            declarationReport.TotalVatValue = taxDataVat.Sum(x => x.AdValoremTaxBaseAmount);

            // Matches codes beginning "A00" or "A50" regardless of case: "A00" and "a50X" match,
            // "A35" does not. Other "A" lines still count toward TotalCustomsValue but not
            // TotalDuty.
            var normalDutyRegex = new Regex("^A(00|50).*", RegexOptions.IgnoreCase);
            declarationReport.TotalDuty = taxDataCustomsDuty.Where(x => normalDutyRegex.IsMatch(x.TypeCode))
                .Sum(x => x.PaymentTaxAssessedAmount);
            declarationReport.TotalVat = taxDataVat.Sum(x => x.PaymentTaxAssessedAmount);
            // Must run after TotalDuty and TotalVat are set, because it subtracts them from the
            // header-level total.
            MapTotalOther(declarationReport, latestTaxNotification);

            declarationReport.TotalDutyPaid = taxDataCustomsDuty.Where(x => normalDutyRegex.IsMatch(x.TypeCode))
                .Sum(x => x.PaymentAmount);
            declarationReport.TotalVatPaid = taxDataVat.Sum(x => x.PaymentAmount);
            // Must follow TotalDutyPaid and TotalVatPaid for the same reason: it subtracts them.
            MapTotalOtherPaid(declarationReport, latestTaxNotification);
        }

        /// <summary>
        /// When header-level payment amounts sum above zero, other paid is that sum minus duty paid
        /// minus VAT paid, nulls counting as zero: header 200, duty paid 120, VAT paid 50 gives 30.
        /// Otherwise it sums payment amounts of item-level lines that are not exactly "A00" or
        /// "A50" (ignoring case) and do not start with "B". Reads TaxDetails, HeaderLevelTax and
        /// ItemLevelTax directly, so they are expected to be present.
        /// </summary>
        private static void MapTotalOtherPaid(CdsDeclarationReportDetails declarationReport,
            ICdsMessageNotificationData latestTaxNotification)
        {
            decimal headerLevelPaymentAmountTotal = latestTaxNotification.TaxDetails.HeaderLevelTax.Sum(x => x.PaymentAmount);

            if (headerLevelPaymentAmountTotal > decimal.Zero)
            {
                declarationReport.TotalOtherPaid = headerLevelPaymentAmountTotal - (declarationReport.TotalDutyPaid ??
                                                   decimal.Zero) - (declarationReport.TotalVatPaid ?? decimal.Zero);
            }
            else
            {
                // Comparison here is exact: "A00" and "A50" are excluded, while longer codes such
                // as "A001" are included in the total, and lines with empty codes are always
                // included.
                declarationReport.TotalOtherPaid = latestTaxNotification.TaxDetails.ItemLevelTax.SelectMany(x =>
                        x.DutyVat.Where(y =>
                            string.IsNullOrEmpty(y.TypeCode) || (!y.TypeCode.Equals("A00",
                                                                      StringComparison.InvariantCultureIgnoreCase) &&
                                                                  !y.TypeCode.Equals("A50",
                                                                      StringComparison.InvariantCultureIgnoreCase) &&
                                                                  !y.TypeCode.StartsWith("B"))))
                    .Sum(data => data.PaymentAmount);
            }
        }

        /// <summary>
        /// Uses assessed rather than paid amounts: a positive header-level sum gives other = header
        /// sum − TotalDuty − TotalVat, nulls as zero, e.g. header 300, duty 180, VAT 90 gives 30. A
        /// zero or negative header sum switches to summing assessed amounts of item-level lines
        /// other than exact "A00"/"A50" and any "B" code, empty codes included.
        /// </summary>
        private static void MapTotalOther(CdsDeclarationReportDetails declarationReport,
            ICdsMessageNotificationData latestTaxNotification)
        {
            decimal headerLevelPaymentAmountTotal = latestTaxNotification.TaxDetails.HeaderLevelTax.Sum(x => x.PaymentTaxAssessedAmount);

            if (headerLevelPaymentAmountTotal > decimal.Zero)
            {
                declarationReport.TotalOther = headerLevelPaymentAmountTotal - (declarationReport.TotalDuty ??
                                               decimal.Zero) - (declarationReport.TotalVat ?? decimal.Zero);
            }
            else
            {
                declarationReport.TotalOther = latestTaxNotification.TaxDetails.ItemLevelTax.SelectMany(x =>
                        x.DutyVat.Where(y =>
                            string.IsNullOrEmpty(y.TypeCode) || (!y.TypeCode.Equals("A00",
                                                                      StringComparison.InvariantCultureIgnoreCase) &&
                                                                  !y.TypeCode.Equals("A50",
                                                                      StringComparison.InvariantCultureIgnoreCase) &&
                                                                  !y.TypeCode.StartsWith("B"))))
                    .Sum(data => data.PaymentTaxAssessedAmount);
            }
        }

        /// <summary>
        /// Attaches job details, then Master/House details: an agent inventory linked to the
        /// declaration wins, and the job's shipment is only consulted when no inventory exists and
        /// a job was found. Both sources write Master and House, so this precedence decides which
        /// values appear; with neither found those fields stay unset.
        /// </summary>
        private void MapDeclarationReportFromAssociatedEntities(CdsDeclarationReportDetails declarationReport,
            IEntityIdentifier cdsDeclarationIdentifier)
        {
            IJobHeader jobHeader = GetAssociatedJobHeader(cdsDeclarationIdentifier);
            if (jobHeader != null)
            {
                MapJobInformationToDeclarationReport(declarationReport, jobHeader);
            }

            IAgentInventory agentInventoryAssociatedToCdsDeclaration =
                GetAgentInventoryAssociatedToCdsDeclaration(cdsDeclarationIdentifier);

            if (agentInventoryAssociatedToCdsDeclaration != null)
            {
                MapAgentInventoryDetailsToDeclarationReport(declarationReport, agentInventoryAssociatedToCdsDeclaration);
            }
            else if (jobHeader != null)
            {
                IShipment shipmentToMapToReport = GetShipmentAssociatedToJob(jobHeader);
                if (shipmentToMapToReport != null)
                {
                    MapShipmentDetailsToDeclarationReport(declarationReport, shipmentToMapToReport);
                }
            }
        }

        /// <summary>
        /// Two remote calls: entity linking finds the job Id linked to the declaration, then the
        /// job service loads it. Returns null when no link exists; any exception is logged and
        /// rethrown unchanged, which stops GetReportDetails for the whole batch.
        /// </summary>
        private IJobHeader GetAssociatedJobHeader(IEntityIdentifier cdsDeclarationIdentifier)
        {
            try
            {
                Logger.Debug(
                    x => x.Message("About to invoke Entity Linking Service to GetJobLinkedToCdsDeclaration for CDS Declaration ID",
                        cdsDeclarationIdentifier.Id));
                IEntityIdentifier jobIdentifier =
                    m_EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(cdsDeclarationIdentifier);

                if (jobIdentifier == null)
                {
                    return null;
                }

                Logger.Debug(
                    x => x.Message("About to invoke Job Service to Get Job Header for JobHeaderID [{0}]",
                        jobIdentifier.Id));
                return m_JobServiceClient.GetJob(jobIdentifier.Id, m_DomainEntitiesProvider);
            }
            catch (Exception e)
            {
                Logger.Error(
                    x => x.Message("An unexpected exception occurred when attempting to get job linked to CDS Declaration ID: [{0}]", cdsDeclarationIdentifier.Id)
                        .Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Copies job fields with the reference trimmed, resolves customer, consignor and consignee
        /// accounts, and turns origin and destination location Ids into location codes through the
        /// lookup service. An absent Id, or one the lookup cannot find, leaves that field null.
        /// </summary>
        private void MapJobInformationToDeclarationReport(CdsDeclarationReportDetails declarationReport,
            IJobHeader jobHeader)
        {
            Logger.Debug(x => x.Message("Mapping Job data to declaration report"));
            declarationReport.JobReference = jobHeader.JobReference?.Trim();
            declarationReport.JobType = jobHeader.Type;
            declarationReport.JobMode = jobHeader.Mode;
            declarationReport.JobPackages = jobHeader.Packages;
            declarationReport.JobGrossWeight = jobHeader.GrossWeight;
            declarationReport.JobCreatedOn = jobHeader.CreatedOn;
            MapJobAccountDetails(declarationReport, jobHeader);

            if (jobHeader.OriginLocationId.HasValue)
            {
                IUnLocationLookup originLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>(
                    "Id = '{0}'", jobHeader.OriginLocationId.Value);
                declarationReport.JobOrigin = originLocation?.Code;
            }

            if (jobHeader.DestinationLocationId.HasValue)
            {
                IUnLocationLookup destinationLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>(
                    "Id = '{0}'", jobHeader.DestinationLocationId.Value);
                declarationReport.JobDestination = destinationLocation?.Code;
            }
        }

        /// <summary>
        /// Each account is resolved independently, so one unresolved account leaves only its own
        /// name and short code unset.
        /// </summary>
        private void MapJobAccountDetails(CdsDeclarationReportDetails declarationReport, IJobHeader jobHeader)
        {
            AccountDetails customerAccount = GetAccount(jobHeader.CustomerAccountId);
            if (customerAccount != null)
            {
                declarationReport.JobCustomer = customerAccount.Name;
                declarationReport.JobCustomerShortCode = customerAccount.ShortCode;
            }

            AccountDetails consignorAccount = GetAccount(jobHeader.ConsignorAccountId);
            if (consignorAccount != null)
            {
                declarationReport.JobShipper = consignorAccount.Name;
                declarationReport.JobShipperShortCode = consignorAccount.ShortCode;
            }

            AccountDetails consigneeAccount = GetAccount(jobHeader.ConsigneeAccountId);
            if (consigneeAccount != null)
            {
                declarationReport.JobConsignee = consigneeAccount.Name;
                declarationReport.JobConsigneeShortCode = consigneeAccount.ShortCode;
            }
        }

        /// <summary>
        /// Prefers the lookup service and calls the CRM service only when the lookup has no row for
        /// the Id, so each account costs at most one CRM call. A null Id returns null without
        /// calling either.
        /// </summary>
        private AccountDetails GetAccount(Guid? accountId)
        {
            if (!accountId.HasValue)
            {
                return null;
            }

            IAccountLookup accountLookup = m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'", accountId.Value);
            if (accountLookup != null)
            {
                return new AccountDetails(accountLookup.Name, accountLookup.ShortCode);
            }

            IAccount account = m_CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId.Value));
            if (account != null)
            {
                return new AccountDetails(account.Name, account.ShortCode);
            }

            return null;
        }

        /// <summary>
        /// The data provider reports "no link" with Guid.Empty rather than null; only a real Id
        /// leads to the remote agent inventory call, whose failures are logged and rethrown.
        /// </summary>
        private IAgentInventory GetAgentInventoryAssociatedToCdsDeclaration(
            IEntityIdentifier cdsDeclarationIdentifier)
        {
            Logger.Debug(x =>
                x.Message("About to check if CDS Declaration with ID: [{0}] is assocaited to a AgentInventory",
                    cdsDeclarationIdentifier.Id));

            Guid agentInventoryId = m_DataProvider.GetAssociatedAgentInventoryId(cdsDeclarationIdentifier.Id);

            if (agentInventoryId == Guid.Empty)
            {
                Logger.Debug(
                    x => x.Message("No AgentInventory was found associated with CDS Declaration ID: [{0}]",
                        cdsDeclarationIdentifier.Id));

                return null;
            }

            try
            {
                Logger.Debug(
                    x => x.Message("About to invoke AgentInventory service to Get Agent Inventory with AgentInventorID: [{0}]",
                        agentInventoryId));
                return m_AgentInventoryServiceClient.GetAgentInventory(agentInventoryId);
            }
            catch (Exception e)
            {
                Logger.Error(
                    x => x.Message("An unexpected error occurred when attempting to get AgentInventory with ID: [{0}]", agentInventoryId)
                        .Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Master is the trimmed prefix, a hyphen, then the trimmed master number: prefix "123" and
        /// master "4567" give "123-4567", and if both are null the result is just "-".
        /// </summary>
        private void MapAgentInventoryDetailsToDeclarationReport(CdsDeclarationReportDetails declarationReport,
            IAgentInventory agentInventory)
        {
            declarationReport.Master =
                $"{agentInventory.AirWaybillPrefix?.Trim()}-{agentInventory.AirWaybillMaster?.Trim()}";
            declarationReport.House = agentInventory.AirWaybillHouse?.Trim();
            declarationReport.SplitReferenceNumber = agentInventory.AirWaybillSplitReference?.Trim();
        }

        /// <summary>
        /// Turns the job into an entity identifier, asks entity linking for the linked shipment and
        /// loads it; returns null when no link exists, and errors are logged and rethrown.
        /// </summary>
        private IShipment GetShipmentAssociatedToJob(IJobHeader jobHeader)
        {
            try
            {
                IEntityIdentifier shipmentIdentifier =
                    m_EntityLinkingServiceClient.GetShipmentAssociatedToJob(
                        m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(jobHeader));

                if (shipmentIdentifier == null)
                {
                    Logger.Debug(x =>
                        x.Message("No shipment was found associated with JobHeaderID: [{0}]", jobHeader.Id));
                    return null;
                }

                Logger.Debug(x => x.Message("Invoking Shipment service to get Shipment with ID: [{0}]", shipmentIdentifier.Id));
                return m_ShipmentServiceClient.GetShipment(shipmentIdentifier.Id);
            }
            catch (Exception e)
            {
                Logger.Error(
                    x => x.Message("An unexpected error occurred when attempting to get shipment associated to JobHeaderID: [{0}]", jobHeader.Id)
                        .Exception(e));
                throw;
            }
        }

        private void MapShipmentDetailsToDeclarationReport(CdsDeclarationReportDetails declarationReport,
            IShipment shipment)
        {
            declarationReport.Master = shipment.Master?.Trim();
            declarationReport.House = shipment.House?.Trim();
        }

        /// <summary>
        /// Checks rules in order and the first match wins. Codes COJ/COK/IMJ/IMK with an import
        /// internal type give "ICR"; COJ/COK/EXJ/EXK with an export type give "ECR"; one specific
        /// internal type Id gives "EIDR"; three other specific Ids, or any remaining export type,
        /// take the code from the internal declaration type lookup. Because the import rule comes
        /// first, COJ and COK give "ICR" for import types. An import declaration matching none of
        /// these leaves EntryType unset.
        /// </summary>
        private void MapEntryType(CdsDeclarationReportDetails declarationReport, ICdsDeclarationData declarationData)
        {
            if ((new string[] { "COJ", "COK", "IMJ", "IMK" }).Contains(declarationData.DeclarationType) &&
                CdsDeclarationTypeFunctions.IsDeclarationImportType(declarationData.InternalDeclarationTypeId))
            {
                declarationReport.EntryType = "ICR";
            }
            else if ((new string[] { "COJ", "COK", "EXJ", "EXK" }).Contains(declarationData.DeclarationType) &&
                     CdsDeclarationTypeFunctions.IsDeclarationExportType(declarationData.InternalDeclarationTypeId))
            {
                declarationReport.EntryType = "ECR";
            }
            else if (Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20") ==
                     declarationData.InternalDeclarationTypeId)
            {
                declarationReport.EntryType = "EIDR";
            }
            else if ((new Guid[]
            {
                Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0"),
                Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D"),
                Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83")
            }).Contains(declarationData.InternalDeclarationTypeId))
            {
                // A missing lookup row yields null through ?., so EntryType can end up null even
                // when this branch is taken.
                declarationReport.EntryType =
                    m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                        "Id = '{0}'",
                        declarationData.InternalDeclarationTypeId)?.Code;
            }
            else if (CdsDeclarationTypeFunctions.IsDeclarationExportType(declarationData.InternalDeclarationTypeId))
            {
                declarationReport.EntryType =
                    m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                        "Id = '{0}'",
                        declarationData.InternalDeclarationTypeId)?.Code;
            }
        }

        /// <summary>
        /// Copies header fields, resolving the status description and user names through services.
        /// Tax point date, the exchange rate fallback and arrival transport data apply only to
        /// import types; for other types the departure transport type and identity are written into
        /// the Arrival report fields.
        /// </summary>
        private void MapHeaderInformation(CdsDeclarationReportDetails declarationReport,
            ICdsDeclarationData declarationData)
        {
            declarationReport.DeclarationStatus =
                m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>("Id = '{0}'",
                    declarationData.DeclarationStatusId)?.Description;
            declarationReport.LocalReferenceNumber = declarationData.LocalReferenceNumber;
            declarationReport.MovementReferenceNumber = declarationData.MovementReferenceNumber;
            declarationReport.DeclarationAcceptanceDate = declarationData.CdsAcceptanceDate;
            if (CdsDeclarationTypeFunctions.IsDeclarationImportType(declarationData.InternalDeclarationTypeId))
            {
                declarationReport.TaxPointDate = declarationData.AcceptanceDate;
            }

            declarationReport.DeclarationType = declarationData.DeclarationType;
            declarationReport.TraderReference = declarationData.TraderReference;
            // Zero or negative representation values map to null, so only positive values appear
            // as text, e.g. 2 becomes "2".
            declarationReport.DeclarationRepresentation = declarationData.Representation > 0
                ? declarationData.Representation.ToString()
                : null;
            declarationReport.DispatchCountry = declarationData.DispatchCountry;
            declarationReport.DestinationCountry = declarationData.DestinationCountry;
            declarationReport.InvoiceCurrency = declarationData.InvoiceCurrency;
            declarationReport.InvoiceTotal = declarationData.InvoiceTotal;
            if (CdsDeclarationTypeFunctions.IsDeclarationImportType(declarationData.InternalDeclarationTypeId))
            {
                // A stored exchange rate always wins. Without one, any currency other than "GBP"
                // (ignoring case) is looked up for the acceptance date, and no acceptance date
                // leaves the rate unset. A null currency also passes the "GBP" test, but
                // GetCurrencyExchangeRate returns null for it.
                if (declarationData.ExchangeRate != null)
                {
                    declarationReport.InvoiceExchangeRate = declarationData.ExchangeRate;
                }
                else if (!"GBP".Equals(declarationData.InvoiceCurrency, StringComparison.OrdinalIgnoreCase))
                {
                    if (declarationData.CdsAcceptanceDate.HasValue)
                    {
                        declarationReport.InvoiceExchangeRate = GetCurrencyExchangeRate(declarationData.InvoiceCurrency, declarationData.CdsAcceptanceDate.Value);
                    }
                }
            }
            // Nullable transport modes become text only when present; otherwise the report fields
            // keep their initial values.
            if (declarationData.BorderTransportMode.HasValue)
            {
                declarationReport.TransportMode = declarationData.BorderTransportMode.Value.ToString();
            }
            if (declarationData.InlandTransportMode.HasValue)
            {
                declarationReport.InlandTransportMode = declarationData.InlandTransportMode.Value.ToString();
            }
            if (CdsDeclarationTypeFunctions.IsDeclarationImportType(declarationData.InternalDeclarationTypeId))
            {
                if (declarationData.TransportTypeOnArrival.HasValue)
                {
                    declarationReport.ArrivalTransportType = declarationData.TransportTypeOnArrival.ToString();
                }
                declarationReport.ArrivalTransportIdentity = declarationData.TransportIdentityOnArrival;
                // Concatenates country, type, qualifier and detail with no separators; null parts
                // become empty, so "GB", "A", "U" and "XYZ" give "GBAUXYZ".
                declarationReport.GoodsLocation =
                    $"{declarationData.GoodsLocationCountry}{declarationData.GoodsLocationType}{declarationData.GoodsLocationQualifier}{declarationData.GoodsLocationDetail}";
            }
            else
            {
                // Departure transport values go into the Arrival report fields, so those fields
                // mean departure for non-import declarations.
                if (declarationData.TransportTypeOnDeparture.HasValue)
                {
                    declarationReport.ArrivalTransportType = declarationData.TransportTypeOnDeparture.ToString();
                }
                declarationReport.ArrivalTransportIdentity = declarationData.TransportIdentityOnDeparture;
                declarationReport.GoodsLocation =
                    $"{declarationData.GoodsLocationCountry}{declarationData.GoodsLocationType}{declarationData.GoodsLocationQualifier}{declarationData.GoodsLocationDetail}";
            }
            declarationReport.ExitOffice = declarationData.OfficeOfExit;
            declarationReport.DeclarationUcr = declarationData.DeclarationUcr;
            declarationReport.DeclarationUcrPart = declarationData.DeclarationUcrPartNumber;
            declarationReport.MasterUcr = declarationData.MasterUcr;
            declarationReport.WarehouseIdentity = declarationData.WarehouseIdentity;
            declarationReport.Containers = BuildContainerString(declarationData.Containers);
            declarationReport.FirstDeferment = declarationData.FirstDeferment;
            declarationReport.SecondDeferment = declarationData.SecondDeferment;
            declarationReport.CreationDate = declarationData.CreatedOn;
            declarationReport.ModifiedDate = declarationData.ModifiedOn;
            // GetUsername returns an empty string for a missing Id but null when the user service
            // finds no user, so either value can appear here.
            declarationReport.CreatedBy = GetUsername(declarationData.CreatedBy);
            declarationReport.ModifiedBy = GetUsername(declarationData.ModifiedBy);
            declarationReport.PreviousDocuments = BuildPreviousDocumentString(declarationData.PreviousDocuments);
            declarationReport.AdditionalFiscalReferences =
                BuildFiscalReferencesString(declarationData.AdditionalFiscalReferences);
            declarationReport.DeliveryTerms = declarationData.DeliveryTerms;
            // Falls back to the free-text location when the UN location value is null, empty or
            // whitespace.
            declarationReport.DeliveryTermsUnLocation =
                !string.IsNullOrWhiteSpace(declarationData.DeliveryTermsUnLocation)
                    ? declarationData.DeliveryTermsUnLocation
                    : declarationData.DeliveryTermsLocation;
        }

        /// <summary>
        /// Returns an empty string for a null or Guid.Empty Id without calling the user service;
        /// otherwise the user's full name, or null if no user comes back.
        /// </summary>
        private string GetUsername(Guid? userId)
        {
            if (!userId.HasValue || userId.Value == Guid.Empty)
            {
                return string.Empty;
            }

            return m_UserServiceClient.GetUserInformationById(userId.Value)?.FullName;
        }

        /// <summary>
        /// Copies the value build-up fields when present; a null build-up leaves all of them,
        /// including OtherAdditionsAndDeductions, unset. Each charge currency that is non-empty and
        /// not "GBP" gets an exchange rate for the acceptance date, and with no acceptance date no
        /// rates are looked up at all.
        /// </summary>
        private void MapValueBuildUpData(CdsDeclarationReportDetails declarationReport,
            ICdsDeclarationData declarationData)
        {
            if (declarationData.ValueBuildUp == null)
            {
                return;
            }

            declarationReport.FreightApportionment = declarationData.ValueBuildUp.ApportionmentMode;
            declarationReport.AirportOfLoading = declarationData.ValueBuildUp.AirportOfLoading;
            declarationReport.AirTransportCosts = declarationData.ValueBuildUp.AirTransportCosts;
            declarationReport.FreightChargesCurrency = declarationData.ValueBuildUp.FreightChargesCurrency;
            declarationReport.FreightCharges = declarationData.ValueBuildUp.FreightCharges;
            declarationReport.DiscountCurrency = declarationData.ValueBuildUp.AllowableDiscountCurrency;
            declarationReport.DiscountAmount = declarationData.ValueBuildUp.AllowableDiscountAmount;
            declarationReport.DiscountPercentage = declarationData.ValueBuildUp.AllowableDiscountPercentage;
            declarationReport.InsuranceCurrency = declarationData.ValueBuildUp.InsuranceCurrency;
            declarationReport.InsuranceAmount = declarationData.ValueBuildUp.Insurance;
            declarationReport.OtherCurrency = declarationData.ValueBuildUp.OtherChargesCurrency;
            declarationReport.OtherAmount = declarationData.ValueBuildUp.OtherCharges;
            declarationReport.VatAdjustmentCurrency = declarationData.ValueBuildUp.VatAdjustmentCurrency;
            declarationReport.VatAdjustmentAmount = declarationData.ValueBuildUp.VatAdjustment;
            if (declarationData.CdsAcceptanceDate.HasValue)
            {
                if (!string.IsNullOrEmpty(declarationData.ValueBuildUp.FreightChargesCurrency) &&
                    !"GBP".Equals(declarationData.ValueBuildUp.FreightChargesCurrency, StringComparison.OrdinalIgnoreCase))
                {
                    declarationReport.FreightChargesExchangeRate = GetCurrencyExchangeRate(declarationData.ValueBuildUp.FreightChargesCurrency, declarationData.CdsAcceptanceDate.Value);
                }
                if (!string.IsNullOrEmpty(declarationData.ValueBuildUp.AllowableDiscountCurrency) &&
                    !"GBP".Equals(declarationData.ValueBuildUp.AllowableDiscountCurrency, StringComparison.OrdinalIgnoreCase))
                {
                    declarationReport.DiscountExchangeRate = GetCurrencyExchangeRate(declarationData.ValueBuildUp.AllowableDiscountCurrency, declarationData.CdsAcceptanceDate.Value);
                }
                if (!string.IsNullOrEmpty(declarationData.ValueBuildUp.InsuranceCurrency) &&
                    !"GBP".Equals(declarationData.ValueBuildUp.InsuranceCurrency, StringComparison.OrdinalIgnoreCase))
                {
                    declarationReport.InsuranceExchangeRate = GetCurrencyExchangeRate(declarationData.ValueBuildUp.InsuranceCurrency, declarationData.CdsAcceptanceDate.Value);
                }
                if (!string.IsNullOrEmpty(declarationData.ValueBuildUp.OtherChargesCurrency) &&
                    !"GBP".Equals(declarationData.ValueBuildUp.OtherChargesCurrency, StringComparison.OrdinalIgnoreCase))
                {
                    declarationReport.OtherExchangeRate = GetCurrencyExchangeRate(declarationData.ValueBuildUp.OtherChargesCurrency, declarationData.CdsAcceptanceDate.Value);
                }
                if (!string.IsNullOrEmpty(declarationData.ValueBuildUp.VatAdjustmentCurrency) &&
                    !"GBP".Equals(declarationData.ValueBuildUp.VatAdjustmentCurrency, StringComparison.OrdinalIgnoreCase))
                {
                    declarationReport.VatAdjustmentExchangeRate = GetCurrencyExchangeRate(declarationData.ValueBuildUp.VatAdjustmentCurrency, declarationData.CdsAcceptanceDate.Value);
                }
            }
            // The acceptance date is passed as nullable so the entries are still listed when no
            // date is known, just without rates.
            declarationReport.OtherAdditionsAndDeductions = BuildOtherAdditionsAndDeductionsString(
                    declarationData.ValueBuildUp.OtherAdditionsAndDeductions, declarationData.CdsAcceptanceDate);
        }

        /// <summary>
        /// Renders each entry as code, currency and amount with two decimals, showing a missing
        /// amount as "0.00", then " @ rate" when a date is given, the currency is not "GBP" and a
        /// rate is found. Code "AB", currency "EUR", amount 12.5 and rate 0.85 give "AB EUR 12.50 @
        /// 0.85"; a GBP entry gives "AB GBP 12.50". Null or empty input returns null.
        /// </summary>
        private string BuildOtherAdditionsAndDeductionsString(
            IList<ICdsAdditionsDeductionsData> otherAdditionsAndDeductions, DateTime? cdsAcceptanceDate)
        {
            if (otherAdditionsAndDeductions == null || !otherAdditionsAndDeductions.Any())
            {
                Logger.Debug(x => x.Message("No other additions and deductions to map"));
                return null;
            }

            IList<string> values = new List<string>();
            foreach (ICdsAdditionsDeductionsData additionDeduction in otherAdditionsAndDeductions)
            {
                var stringBuilder = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(additionDeduction.Code))
                {
                    stringBuilder.Append(additionDeduction.Code);
                }
                if (!string.IsNullOrEmpty(additionDeduction.Currency))
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append(additionDeduction.Currency);
                }
                if (additionDeduction.Amount.HasValue)
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    // "0.00" formatting follows the current thread culture, so the decimal
                    // separator depends on it.
                    stringBuilder.Append(additionDeduction.Amount.Value.ToString("0.00"));
                }
                else
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append("0.00");
                }
                if (cdsAcceptanceDate.HasValue &&
                    !"GBP".Equals(additionDeduction.Currency, StringComparison.OrdinalIgnoreCase))
                {
                    // One lookup per entry, so a currency repeated across entries is looked up
                    // each time; an empty currency returns null and adds no suffix.
                    decimal? exchangeRate = GetCurrencyExchangeRate(additionDeduction.Currency,
                        cdsAcceptanceDate.Value);
                    if (exchangeRate.HasValue)
                        stringBuilder.Append($" @ {exchangeRate.Value}");
                }

                values.Add(stringBuilder.ToString());
            }

            var finalString = new System.Text.StringBuilder("[");
            finalString.Append(string.Join("], [", values));
            finalString.Append("]");

            return finalString.ToString();
        }

        /// <summary>
        /// Finds the rate valid on the given date: ValidFrom strictly before it and ValidTo absent
        /// or strictly after it, so a date exactly equal to either bound does not match. The filter
        /// is a format string with the currency as {0} and the date as {1}. An empty currency or no
        /// matching row returns null.
        /// </summary>
        private decimal? GetCurrencyExchangeRate(string currency, DateTime cdsAcceptanceDate)
        {
            if (string.IsNullOrEmpty(currency))
            {
                return null;
            }

            IExchangeRateLookup exchangeRateLookup = m_LookupService.GetSingleLookup<IExchangeRateLookup>(
                "CurrencyCode = '{0}' AND ValidFrom < '{1}' AND (ValidTo IS NULL OR ValidTo > '{1}')", currency,
                cdsAcceptanceDate);
            return exchangeRateLookup?.Rate;
        }

        /// <summary>
        /// Unlike the other builders, returns string.Empty rather than null when there are no
        /// containers; numbers are joined as "[C1], [C2]". Used for both header and item
        /// containers.
        /// </summary>
        private string BuildContainerString(IList<ICdsContainerData> containers)
        {
            if (containers == null || !containers.Any())
            {
                Logger.Debug(x => x.Message("No declaration containers exist for this declaration"));
                return string.Empty;
            }

            var modes = new System.Text.StringBuilder("[");
            modes.Append(string.Join("], [", containers.Select(x => x.Number)));
            modes.Append("]");
            return modes.ToString();
        }

        /// <summary>
        /// Maps each header party that is present: identification number, name and, when it has an
        /// associated account Id, the account's short code from the lookup service. Each party with
        /// an account Id costs one lookup call.
        /// </summary>
        private void MapHeaderParties(CdsDeclarationReportDetails declarationReport,
            ICdsDeclarationData declarationData)
        {
            if (declarationData.Exporter != null)
            {
                declarationReport.ExporterEori = declarationData.Exporter.IdentificationNumber;
                declarationReport.ExporterName = declarationData.Exporter.Name;
                if (declarationData.Exporter.AssociatedAccountId != null)
                {
                    IAccountLookup exporterAccountLookup =
                        m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'",
                            declarationData.Exporter.AssociatedAccountId.Value);
                    declarationReport.ExporterShortCode = exporterAccountLookup?.ShortCode;
                }
            }

            if (declarationData.Importer != null)
            {
                declarationReport.ImporterEori = declarationData.Importer.IdentificationNumber;
                declarationReport.ImporterName = declarationData.Importer.Name;
                if (declarationData.Importer.AssociatedAccountId != null)
                {
                    IAccountLookup importerAccountLookup =
                        m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'",
                            declarationData.Importer.AssociatedAccountId.Value);
                    declarationReport.ImporterShortCode = importerAccountLookup?.ShortCode;
                }
            }

            // For export-type declarations the consignee is written into the Importer report
            // fields, overwriting values taken from the Importer party above; if the consignee has
            // no account Id, an importer short code set earlier is kept.
            if (declarationData.Consignee != null &&
                CdsDeclarationTypeFunctions.IsDeclarationExportType(declarationData.InternalDeclarationTypeId))
            {
                declarationReport.ImporterEori = declarationData.Consignee.IdentificationNumber;
                declarationReport.ImporterName = declarationData.Consignee.Name;
                if (declarationData.Consignee.AssociatedAccountId != null)
                {
                    IAccountLookup importerAccountLookup =
                        m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'",
                            declarationData.Consignee.AssociatedAccountId.Value);
                    declarationReport.ImporterShortCode = importerAccountLookup?.ShortCode;
                }
            }

            if (declarationData.Declarant != null)
            {
                declarationReport.DeclarantEori = declarationData.Declarant.IdentificationNumber;
                declarationReport.DeclarantName = declarationData.Declarant.Name;
                if (declarationData.Declarant.AssociatedAccountId != null)
                {
                    IAccountLookup declarantAccountLookup =
                        m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'",
                            declarationData.Declarant.AssociatedAccountId.Value);
                    declarationReport.DeclarantShortCode = declarantAccountLookup?.ShortCode;
                }
            }

            // The representative contributes only its name and account short code to the report.
            if (declarationData.Representative != null)
            {
                declarationReport.RepresentativeName = declarationData.Representative.Name;
                if (declarationData.Representative.AssociatedAccountId != null)
                {
                    IAccountLookup representativeAccountLookup =
                        m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'",
                            declarationData.Representative.AssociatedAccountId.Value);
                    declarationReport.RepresentativeShortCode = representativeAccountLookup?.ShortCode;
                }
            }

            if (declarationData.Seller != null)
            {
                declarationReport.SellerEori = declarationData.Seller.IdentificationNumber;
                declarationReport.SellerName = declarationData.Seller.Name;
                if (declarationData.Seller.AssociatedAccountId != null)
                {
                    IAccountLookup sellerAccountLookup =
                        m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'",
                            declarationData.Seller.AssociatedAccountId.Value);
                    declarationReport.SellerShortCode = sellerAccountLookup?.ShortCode;
                }
            }

            if (declarationData.Buyer != null)
            {
                declarationReport.BuyerEori = declarationData.Buyer.IdentificationNumber;
                declarationReport.BuyerName = declarationData.Buyer.Name;
                if (declarationData.Buyer.AssociatedAccountId != null)
                {
                    IAccountLookup buyerAccountLookup =
                        m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'",
                            declarationData.Buyer.AssociatedAccountId.Value);
                    declarationReport.BuyerShortCode = buyerAccountLookup?.ShortCode;
                }
            }
        }

        /// <summary>
        /// Import items carry exporter, seller and buyer parties, each mapped like the header
        /// parties with an optional short code lookup.
        /// </summary>
        private void MapImportItemParties(CdsDeclarationItemReportDetails itemReport,
            ICdsDeclarationItemData itemData)
        {
            if (itemData.Exporter != null)
            {
                itemReport.ItemExporterEori = itemData.Exporter.IdentificationNumber;
                itemReport.ItemExporterName = itemData.Exporter.Name;
                if (itemData.Exporter.AssociatedAccountId != null)
                {
                    IAccountLookup exporterAccountLookup =
                        m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'",
                            itemData.Exporter.AssociatedAccountId.Value);
                    itemReport.ItemExporterShortCode = exporterAccountLookup?.ShortCode;
                }
            }

            if (itemData.Seller != null)
            {
                itemReport.ItemSellerEori = itemData.Seller.IdentificationNumber;
                itemReport.ItemSellerName = itemData.Seller.Name;
                if (itemData.Seller.AssociatedAccountId != null)
                {
                    IAccountLookup sellerAccountLookup =
                        m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'",
                            itemData.Seller.AssociatedAccountId.Value);
                    itemReport.ItemSellerShortCode = sellerAccountLookup?.ShortCode;
                }
            }

            if (itemData.Buyer != null)
            {
                itemReport.ItemBuyerEori = itemData.Buyer.IdentificationNumber;
                itemReport.ItemBuyerName = itemData.Buyer.Name;
                if (itemData.Buyer.AssociatedAccountId != null)
                {
                    IAccountLookup buyerAccountLookup =
                        m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'",
                            itemData.Buyer.AssociatedAccountId.Value);
                    itemReport.ItemBuyerShortCode = buyerAccountLookup?.ShortCode;
                }
            }
        }

        /// <summary>
        /// Export items carry consignee and consignor parties instead, mapped the same way.
        /// </summary>
        private void MapExportItemParties(CdsDeclarationItemReportDetails itemReport,
            ICdsDeclarationItemData itemData)
        {
            if (itemData.Consignee != null)
            {
                itemReport.ItemConsigneeEori = itemData.Consignee.IdentificationNumber;
                itemReport.ItemConsigneeName = itemData.Consignee.Name;
                if (itemData.Consignee.AssociatedAccountId != null)
                {
                    IAccountLookup consigneeAccountLookup =
                        m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'",
                            itemData.Consignee.AssociatedAccountId.Value);
                    itemReport.ItemConsigneeShortCode = consigneeAccountLookup?.ShortCode;
                }
            }

            if (itemData.Consignor != null)
            {
                itemReport.ItemConsignorEori = itemData.Consignor.IdentificationNumber;
                itemReport.ItemConsignorName = itemData.Consignor.Name;
                if (itemData.Consignor.AssociatedAccountId != null)
                {
                    IAccountLookup consignorAccountLookup =
                        m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'",
                            itemData.Consignor.AssociatedAccountId.Value);
                    itemReport.ItemConsignorShortCode = consignorAccountLookup?.ShortCode;
                }
            }
        }

        /// <summary>
        /// Each fiscal reference renders as role and identifier separated by a space, empty parts
        /// omitted, e.g. "[R1 ID9], [R2]". Used for item fiscal references and header additional
        /// fiscal references; null or empty input returns null.
        /// </summary>
        private string BuildFiscalReferencesString(IList<ICdsFiscalReferenceData> fiscalReferences)
        {
            if (fiscalReferences == null || !fiscalReferences.Any())
            {
                Logger.Debug(x => x.Message("No Fiscal References exist."));
                return null;
            }

            IList<string> values = new List<string>();
            foreach (ICdsFiscalReferenceData fiscalReference in fiscalReferences)
            {
                var stringBuilder = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(fiscalReference.Role))
                {
                    stringBuilder.Append(fiscalReference.Role);
                }
                if (!string.IsNullOrEmpty(fiscalReference.Identifier))
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append(fiscalReference.Identifier);
                }

                values.Add(stringBuilder.ToString());
            }

            var finalString = new System.Text.StringBuilder("[");
            finalString.Append(string.Join("], [", values));
            finalString.Append("]");

            return finalString.ToString();
        }

        /// <summary>
        /// The package number is always written, zero included, so every entry holds at least a
        /// number: type "BX", number 3, marks "M1" give "BX 3 M1", and no type gives "3 M1". Null
        /// or empty input returns null.
        /// </summary>
        private string BuildPackagesString(IList<ICdsPackageData> packages)
        {
            if (packages == null || !packages.Any())
            {
                Logger.Debug(x => x.Message("No Packages exist."));
                return null;
            }

            IList<string> values = new List<string>();
            foreach (ICdsPackageData package in packages)
            {
                var stringBuilder = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(package.Type))
                {
                    stringBuilder.Append(package.Type);
                }

                stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                stringBuilder.Append(package.Number.ToString());

                if (!string.IsNullOrEmpty(package.Marks))
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append(package.Marks);
                }

                values.Add(stringBuilder.ToString());
            }

            var finalString = new System.Text.StringBuilder("[");
            finalString.Append(string.Join("], [", values));
            finalString.Append("]");

            return finalString.ToString();
        }

        /// <summary>
        /// Writes each tax line as labelled pairs in fixed order: Type, MOP, MeasUnit, BaseQty,
        /// Curr, BaseAmt, Payable, Total, skipping missing ones and giving numbers two decimals.
        /// Type "T1" with payable 10 and total 10 gives "Type=T1 Payable=10.00 Total=10.00"; a line
        /// with no values becomes "[]". Null or empty input returns null.
        /// </summary>
        private string BuildTaxlinesString(IList<ICdsTaxlineData> taxlines)
        {
            if (taxlines == null || !taxlines.Any())
            {
                Logger.Debug(x => x.Message("No taxlines exist."));
                return null;
            }

            IList<string> values = new List<string>();
            foreach (ICdsTaxlineData taxline in taxlines)
            {
                var stringBuilder = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(taxline.Type))
                {
                    stringBuilder.Append($"Type={taxline.Type}");
                }
                if (!string.IsNullOrEmpty(taxline.MethodOfPayment))
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append($"MOP={taxline.MethodOfPayment}");
                }
                if (!string.IsNullOrEmpty(taxline.SpecificTaxMeasure))
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append($"MeasUnit={taxline.SpecificTaxMeasure}");
                }
                if (taxline.TaxBaseQuantity != null)
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append($"BaseQty={taxline.TaxBaseQuantity.Value.ToString("0.00")}");
                }
                if (!string.IsNullOrEmpty(taxline.TaxBaseCurrency))
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append($"Curr={taxline.TaxBaseCurrency}");
                }
                if (taxline.TaxBaseAmount != null)
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append($"BaseAmt={taxline.TaxBaseAmount.Value.ToString("0.00")}");
                }
                if (taxline.TaxPayable != null)
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append($"Payable={taxline.TaxPayable.Value.ToString("0.00")}");
                }
                if (taxline.Total != null)
                {
                    stringBuilder.Append(stringBuilder.Length > 0 ? " " : "");
                    stringBuilder.Append($"Total={taxline.Total.Value.ToString("0.00")}");
                }

                values.Add(stringBuilder.ToString());
            }

            var finalString = new System.Text.StringBuilder("[");
            finalString.Append(string.Join("], [", values));
            finalString.Append("]");

            return finalString.ToString();
        }

        /// <summary>
        /// Immutable name and short-code pair, so GetAccount returns lookup and CRM results in one
        /// shape.
        /// </summary>
        private class AccountDetails
        {
            public string Name { get; }

            public string ShortCode { get; }

            public AccountDetails(string name, string shortCode)
            {
                Name = name;
                ShortCode = shortCode;
            }
        }
    }
}

/*
 * Turns a customs declaration into per-item display data. CreateFromDeclaration sorts the items by
 * item number and builds one ImportDeclarationLoiDataSource per item. PopulateFromDeclarationItem
 * then fills that instance's ten band objects with formatted strings. Repeating groups such as
 * packages, documents, references, tax lines, additions and deductions, and containers are sorted
 * by their Order value and joined into newline-separated text, with multi-field entries written as
 * pipe-separated values. Tax columns come from the item-level tax notification when it has
 * details, otherwise from the item's own tax lines. Exchange rates live in a per-thread static
 * field that CreateFromDeclaration sets before any item is populated, because the nested
 * additions-and-deductions builder reads that field directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using Enumerable = System.Linq.Enumerable;

namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
    /// <summary>
    /// Data for one declaration item. Each Band list exposes a single band object, and the Omit
    /// flags record which sections were found empty while populating.
    /// </summary>
    [Serializable]
    public class ImportDeclarationLoiDataSource
    {
        /// <summary>
        /// Rates keyed by currency code, read by AdditionsAndDeductionsStringsBuilder while items
        /// are populated. [ThreadStatic] gives each thread its own slot, so calls on different
        /// threads do not overwrite each other's rates. On a thread that has never set it, the
        /// field is null and no exchange-rate text is produced.
        /// </summary>
        [ThreadStatic]
        private static IDictionary<string, decimal> m_ExchangeRates;

        /// <summary>
        /// Copied from the declaration only after the item is populated, so every data source built
        /// from one declaration carries the same value.
        /// </summary>
        public string MovementReferenceNumber { get; set; }
        /// <summary>
        /// The Omit flags start false. The populate methods set some of them to true when the
        /// item's matching collection is empty, or, for exporter, seller and buyer, when the party
        /// is null or has neither a name nor an identification number.
        /// </summary>
        public bool OmitDocumentCertificateAuthorisationReferences { get; set; }
        public bool OmitAdditionalInformation { get; set; }
        public bool OmitTaxlines { get; set; }
        public bool OmitFiscalReferences { get; set; }
        public bool OmitSupplyChainActors { get; set; }
        public bool OmitAdditionsAndDeductions { get; set; }
        public bool OmitContainers { get; set; }
        public bool OmitExporter { get; set; }
        public bool OmitBuyer { get; set; }
        public bool OmitSeller { get; set; }

        /// <summary>
        /// The constructor places one element in each list: the band instance from the private
        /// property of the same number. Filling that instance therefore fills what the list
        /// exposes.
        /// </summary>
        public IList<BandOneDataSource> BandOneDataSource { get; } = new List<BandOneDataSource>();
        public IList<BandTwoDataSource> BandTwoDataSource { get; } = new List<BandTwoDataSource>();
        public IList<BandThreeDataSource> BandThreeDataSource { get; } = new List<BandThreeDataSource>();
        public IList<BandFourDataSource> BandFourDataSource { get; } = new List<BandFourDataSource>();
        public IList<BandFiveDataSource> BandFiveDataSource { get; } = new List<BandFiveDataSource>();
        public IList<BandSixDataSource> BandSixDataSource { get; } = new List<BandSixDataSource>();
        public IList<BandSevenDataSource> BandSevenDataSource { get; } = new List<BandSevenDataSource>();
        public IList<BandEightDataSource> BandEightDataSource { get; } = new List<BandEightDataSource>();
        public IList<BandNineDataSource> BandNineDataSource { get; } = new List<BandNineDataSource>();
        public IList<BandTenDataSource> BandTenDataSource { get; } = new List<BandTenDataSource>();

        /// <summary>
        /// Private handles on the single band held in each list; population code writes through
        /// these rather than indexing the lists.
        /// </summary>
        private BandOneDataSource BandOne { get; } = new BandOneDataSource();
        private BandTwoDataSource BandTwo { get; } = new BandTwoDataSource();
        private BandThreeDataSource BandThree { get; } = new BandThreeDataSource();
        private BandFourDataSource BandFour { get; } = new BandFourDataSource();
        private BandFiveDataSource BandFive { get; } = new BandFiveDataSource();
        private BandSixDataSource BandSix { get; } = new BandSixDataSource();
        private BandSevenDataSource BandSeven { get; } = new BandSevenDataSource();
        private BandEightDataSource BandEight { get; } = new BandEightDataSource();
        private BandNineDataSource BandNine { get; } = new BandNineDataSource();
        private BandTenDataSource BandTen { get; } = new BandTenDataSource();

        /// <summary>
        /// Private, so instances come only from CreateFromDeclaration. Property initializers run
        /// before this body, so the lists and band objects already exist when they are linked here.
        /// </summary>
        private ImportDeclarationLoiDataSource()
        {
            BandOneDataSource.Add(BandOne);
            BandTwoDataSource.Add(BandTwo);
            BandThreeDataSource.Add(BandThree);
            BandFourDataSource.Add(BandFour);
            BandFiveDataSource.Add(BandFive);
            BandSixDataSource.Add(BandSix);
            BandSevenDataSource.Add(BandSeven);
            BandEightDataSource.Add(BandEight);
            BandNineDataSource.Add(BandNine);
            BandTenDataSource.Add(BandTen);
        }

        /// <summary>
        /// Returns a fully built list with one data source per declaration item, in ascending
        /// ItemNumber order. For each item, the first notification entry with the same ItemNumber
        /// is passed on, or null when none matches; null sends that item down the tax-line path in
        /// SetTaxLines. notificationTaxDetails must not be null because FirstOrDefault is called on
        /// it, but an empty list is accepted.
        /// </summary>
        public static IEnumerable<ImportDeclarationLoiDataSource> CreateFromDeclaration(ICdsDeclaration declarationToCreateFrom,
            IDictionary<string, decimal> exchangeRates, IList<ICdsItemLevelTax> notificationTaxDetails, bool isPva)
        {
            var declarationItems = declarationToCreateFrom.DeclarationItems.OrderBy(declarationItem => declarationItem.ItemNumber).ToList();

            // Must be assigned before any item is populated, since SetAdditionsAndDeductions
            // reaches the rates only through this field. A later call on the same thread replaces
            // the value.
            m_ExchangeRates = exchangeRates;
            IList<ImportDeclarationLoiDataSource> importDeclarationLoiDataSourcesForEachItem = new List<ImportDeclarationLoiDataSource>();
            foreach (var item in declarationItems)
            {
                var dataSourceForItem = new ImportDeclarationLoiDataSource();
                dataSourceForItem.PopulateFromDeclarationItem(item, notificationTaxDetails.FirstOrDefault(x => x.ItemNumber == item.ItemNumber),
                    declarationToCreateFrom.AdditionalFiscalReferences, isPva);
                dataSourceForItem.MovementReferenceNumber = declarationToCreateFrom.MovementReferenceNumber;
                importDeclarationLoiDataSourcesForEachItem.Add(dataSourceForItem);
            }
            return importDeclarationLoiDataSourcesForEachItem;
        }

        /// <summary>
        /// Fills all ten bands for one item. Item numbers are written first so every band carries
        /// one. The later calls each write their own band properties and none reads another's
        /// output, so their order only decides when the Omit flags are set.
        /// </summary>
        private void PopulateFromDeclarationItem(ICdsDeclarationItem declarationItem, ICdsItemLevelTax itemTaxNotifications, IList<ICdsFiscalReference> additionalFiscalReferences, bool isPva)
        {
            SetItemNumberOnAllBands(declarationItem);

            BandOne.Packages = GetPackagesAndMarks(declarationItem);
            BandOne.GoodsDescription = declarationItem.GoodsDescription;

            BandTwo.CommodityCode = GetCommodityCode(declarationItem);
            BandTwo.CommodityTaricCode = GetCommodityTaricCode(declarationItem);
            // Called twice over the same codes: true keeps only codes classed as national for one
            // field, false keeps the rest for the other.
            BandTwo.CommodityNationalAdditionalCodes = GetCommodityAdditionalCodes(declarationItem, true);
            BandTwo.CommodityEuAdditionalCodes = GetCommodityAdditionalCodes(declarationItem, false);
            // Writes BandThree.ProcedureCode directly instead of returning a value.
            GetProcedureCode(declarationItem);
            BandThree.AdditionalProcedureCodes = GetAdditionalProcedureCodes(declarationItem);
            BandFour.PreviousDocuments = GetPreviousDocuments(declarationItem);

            BandTwo.DispatchCountry = declarationItem.DispatchCountry;
            BandTwo.DestinationCountry = declarationItem.DestinationCountry;
            BandTwo.CountryOfOrigin = declarationItem.CountryOfOrigin;
            BandTwo.CountryPreferentialOrigin = declarationItem.CountryPreferentialOrigin;

            // Numbers are formatted with the invariant culture so the decimal separator is always
            // a dot. When a value is absent, the band property is left unassigned.
            if (declarationItem.GrossMass.HasValue)
            {
                BandThree.GrossMass = declarationItem.GrossMass.Value.ToString(CultureInfo.InvariantCulture);
            }
            BandThree.Preference = declarationItem.Preference;

            if (declarationItem.NetMass.HasValue)
            {
                BandThree.NetMass = declarationItem.NetMass.Value.ToString(CultureInfo.InvariantCulture);
            }
            BandThree.Quota = declarationItem.Quota;

            if (declarationItem.SupplementaryUnits.HasValue)
            {
                BandFour.SupplementaryUnits = declarationItem.SupplementaryUnits.Value.ToString(CultureInfo.InvariantCulture);
            }
            BandFour.ValuationMethod = declarationItem.ValuationMethod;
            BandFour.ItemPriceAndCurrency = GetItemPriceAndCurrency(declarationItem);
            BandFour.ValuationIndicators = declarationItem.ValuationIndicators;
            if (declarationItem.StatisticalValue.HasValue)
            {
                BandFour.StatisticalValue = declarationItem.StatisticalValue.Value.ToString(CultureInfo.InvariantCulture);
            }
            BandFour.NatureOfTransaction = declarationItem.NatureOfTransaction;

            BandFive.DocumentCertificateAuthorisationReferences = GetDocumentCertificateAuthorisationReferences(declarationItem);

            BandSix.AdditionalInformation = GetAdditionalInformation(declarationItem);

            // Fills every BandSeven tax column. A non-null notification with at least one tax
            // detail takes precedence over the item's own tax lines.
            SetTaxLines(declarationItem, itemTaxNotifications, isPva);

            BandEight.FiscalReferences = GetAdditionalFiscalReferences(declarationItem);
            BandEight.SupplyChainActors = GetSupplyChainActors(declarationItem);

            SetAdditionsAndDeductions(declarationItem);

            BandEight.Containers = GetContainers(declarationItem);

            // Also sets OmitExporter, OmitSeller and OmitBuyer when the matching party is empty.
            SetParties(declarationItem);
        }

        /// <summary>
        /// Appends the first additional procedure code by Order to the item's procedure code. For
        /// example, procedure code "4000" with additional codes ordered "000", "F15" gives
        /// "4000000". GetAdditionalProcedureCodes skips that first code, so it is not shown twice.
        /// With no additional codes, or a null collection, the procedure code is used alone.
        /// </summary>
        private void GetProcedureCode(ICdsDeclarationItem declarationItem)
        {
            var procedureCode = declarationItem.AdditionalProcedureCodes?.OrderBy(x => x.Order).FirstOrDefault();
            if (procedureCode != null)
                BandThree.ProcedureCode = declarationItem.ProcedureCode + procedureCode.Code;
            else
                BandThree.ProcedureCode = declarationItem.ProcedureCode;
        }

        private void SetItemNumberOnAllBands(ICdsDeclarationItem declarationItem)
        {
            var itemNumber = declarationItem.ItemNumber;
            BandOne.ItemNumber = itemNumber;
            BandTwo.ItemNumber = itemNumber;
            BandThree.ItemNumber = itemNumber;
            BandFour.ItemNumber = itemNumber;
            BandFive.ItemNumber = itemNumber;
            BandSix.ItemNumber = itemNumber;
            BandSeven.ItemNumber = itemNumber;
            BandEight.ItemNumber = itemNumber;
            BandNine.ItemNumber = itemNumber;
            BandTen.ItemNumber = itemNumber;
        }

        /// <summary>
        /// Exporter and seller go to BandNine and buyer to BandTen, each as an address block plus
        /// its identification number. An empty party sets its Omit flag and leaves its band fields
        /// unassigned.
        /// </summary>
        private void SetParties(ICdsDeclarationItem declarationItem)
        {
            if (IsPartyEmpty(declarationItem.Exporter))
            {
                OmitExporter = true;
            }
            else
            {
                BandNine.Exporter = GetPartyString(declarationItem.Exporter);
                BandNine.ExporterEori = declarationItem.Exporter.IdentificationNumber;
            }
            if (IsPartyEmpty(declarationItem.Seller))
            {
                OmitSeller = true;
            }
            else
            {
                BandNine.Seller = GetPartyString(declarationItem.Seller);
                BandNine.SellerEori = declarationItem.Seller.IdentificationNumber;
            }
            if (IsPartyEmpty(declarationItem.Buyer))
            {
                OmitBuyer = true;
            }
            else
            {
                BandTen.Buyer = GetPartyString(declarationItem.Buyer);
                BandTen.BuyerEori = declarationItem.Buyer.IdentificationNumber;
            }
        }

        /// <summary>
        /// A party counts as empty when it is null, or when both Name and IdentificationNumber are
        /// null, empty or whitespace after trimming. A name alone or an identifier alone is enough
        /// to keep it.
        /// </summary>
        private bool IsPartyEmpty(ICdsDeclarationParty party)
        {
            if (party == null) return true;
            if (!string.IsNullOrEmpty(party.Name?.Trim())) return false;
            return string.IsNullOrEmpty(party.IdentificationNumber?.Trim());
        }

        /// <summary>
        /// Produces three lines: name, street, then "country postcode city". A missing middle value
        /// leaves two adjacent spaces, which the final Replace collapses; for example, country
        /// "GB", no postcode and city "Leeds" give "GB  Leeds" and then "GB Leeds". SetParties only
        /// calls this for non-empty parties.
        /// </summary>
        private string GetPartyString(ICdsDeclarationParty partyToMapFrom)
        {
            if (partyToMapFrom == null) return string.Empty;
            var party = new StringBuilder(partyToMapFrom.Name?.Trim() + Environment.NewLine);
            party.Append(partyToMapFrom.Street?.Trim() + Environment.NewLine);
            party.Append($"{partyToMapFrom.Country?.Trim()} {partyToMapFrom.PostCode?.Trim()} {partyToMapFrom.City?.Trim()}");
            return party.ToString().Replace("  ", " ");
        }

        /// <summary>
        /// Container numbers in Order sequence, one per line. An empty collection sets
        /// OmitContainers and yields an empty string.
        /// </summary>
        private string GetContainers(ICdsDeclarationItem declarationItem)
        {
            if (!Enumerable.Any(declarationItem.Containers))
            {
                OmitContainers = true;
                return string.Empty;
            }
            var containers = declarationItem.Containers.OrderBy(x => x.Order).ToList();
            var containerNumbers = new StringBuilder();
            var i = 0;
            foreach (var container in containers)
            {
                // The counter puts a separator before every entry except the first, so the text
                // never starts or ends with a newline; the other list builders below use the same
                // pattern.
                if (i > 0)
                {
                    containerNumbers.Append(Environment.NewLine);
                }
                containerNumbers.Append(container.Number);
                i++;
            }
            return containerNumbers.ToString();
        }

        /// <summary>
        /// Builds the four additions-and-deductions columns side by side, one line per entry in
        /// Order sequence, so line N of every column describes the same entry. With an empty
        /// collection the flag is set and the fields are cleared; the loop then runs zero times and
        /// the assignments below write empty strings again.
        /// </summary>
        private void SetAdditionsAndDeductions(ICdsDeclarationItem declarationItem)
        {
            if (!Enumerable.Any(declarationItem.AdditionsAndDeductions))
            {
                OmitAdditionsAndDeductions = true;
                BandEight.AdditionsAndDeductionsExchangeRate = string.Empty;
                BandEight.AdditionsAndDeductionsCurrency = string.Empty;
                BandEight.AdditionsAndDeductionsAmount = string.Empty;
                BandEight.AdditionsAndDeductionsCode = string.Empty;
            }

            var additionsDeductions = declarationItem.AdditionsAndDeductions.OrderBy(x => x.Order).ToList();

            var additionsDeductionsBuilder = new AdditionsAndDeductionsStringsBuilder();

            var i = 0;
            foreach (var additionDeduction in additionsDeductions)
            {
                if (i > 0)
                {
                    // The newline goes into all four columns before each entry after the first.
                    // This keeps their lines aligned even when an entry has an empty currency,
                    // amount or rate.
                    additionsDeductionsBuilder.AppendNewLineToAdditionsAndDeductionsStrings();
                }
                additionsDeductionsBuilder.SetAdditionsAndDeductionsStrings(additionDeduction);
                i++;
            }

            BandEight.AdditionsAndDeductionsExchangeRate = additionsDeductionsBuilder.AdditionsAndDeductionsExchangeRate.ToString();
            BandEight.AdditionsAndDeductionsCurrency = additionsDeductionsBuilder.AdditionsAndDeductionsCurrency.ToString();
            BandEight.AdditionsAndDeductionsAmount = additionsDeductionsBuilder.AdditionsAndDeductionsAmount.ToString();
            BandEight.AdditionsAndDeductionsCode = additionsDeductionsBuilder.AdditionsAndDeductionsCode.ToString();
        }

        /// <summary>
        /// Each actor becomes "role|identifier" on its own line, in Order sequence. An empty
        /// collection sets OmitSupplyChainActors.
        /// </summary>
        private string GetSupplyChainActors(ICdsDeclarationItem declarationItem)
        {
            if (!Enumerable.Any(declarationItem.SupplyChainActors))
            {
                OmitSupplyChainActors = true;
                return string.Empty;
            }
            var actors = declarationItem.SupplyChainActors.OrderBy(x => x.Order).ToList();
            var supplyChainActorsValue = new StringBuilder();
            var i = 0;
            foreach (var actor in actors)
            {
                if (i > 0)
                {
                    supplyChainActorsValue.Append(Environment.NewLine);
                }
                supplyChainActorsValue.Append(CreateSupplyChainActorString(actor));
                i++;
            }
            return supplyChainActorsValue.ToString();
        }

        /// <summary>
        /// TrimEnd strips any trailing run of '|' and '-', so empty trailing fields drop out; for
        /// example, "CS|-" becomes "CS" and "CS|" becomes "CS". The other Create...String methods
        /// finish the same way.
        /// </summary>
        private string CreateSupplyChainActorString(ICdsSupplyChainActor actor)
        {
            var actorString = new StringBuilder();
            actorString.AppendFormat("{0}|{1}", actor.Role.ReplaceBlankWithHyphen(), actor.Identifier.ReplaceBlankWithHyphen());
            return actorString.ToString().TrimEnd('|', '-');
        }

        /// <summary>
        /// Reads the item's own FiscalReferences in Order sequence, one "role|identifier" per line.
        /// An empty collection sets OmitFiscalReferences.
        /// </summary>
        private string GetAdditionalFiscalReferences(ICdsDeclarationItem declarationItem)
        {
            if (!Enumerable.Any(declarationItem.FiscalReferences))
            {
                OmitFiscalReferences = true;
                return string.Empty;
            }
            var fiscalReferences = declarationItem.FiscalReferences.OrderBy(x => x.Order).ToList();
            var additionalFiscalReferencesValue = new StringBuilder();
            var i = 0;
            foreach (var reference in fiscalReferences)
            {
                if (i > 0)
                {
                    additionalFiscalReferencesValue.Append(Environment.NewLine);
                }
                additionalFiscalReferencesValue.Append(CreateAdditionalFiscalReferenceString(reference));
                i++;
            }
            return additionalFiscalReferencesValue.ToString();
        }

        private string CreateAdditionalFiscalReferenceString(ICdsFiscalReference reference)
        {
            var referenceString = new StringBuilder();
            referenceString.AppendFormat("{0}|{1}", reference.Role.ReplaceBlankWithHyphen(), reference.Identifier.ReplaceBlankWithHyphen());
            return referenceString.ToString().TrimEnd('|', '-');
        }

        /// <summary>
        /// Chooses where the tax columns come from. With notification details, measurement units
        /// still come from the item's tax lines while every other column comes from the
        /// notification. Otherwise all columns come from the item's tax lines sorted by Order. In
        /// both cases the builder's ten columns are then copied into BandSeven.
        /// </summary>
        private void SetTaxLines(ICdsDeclarationItem declarationItem, ICdsItemLevelTax itemTaxNotifications, bool isPva)
        {
            var taxLines = declarationItem.Taxlines.OrderBy(x => x.Order).ToList();
            var taxLineStringsBuilder = new TaxLineStringsBuilder();

            if (itemTaxNotifications != null && Enumerable.Any(itemTaxNotifications.TaxDetails))
            {
                MapTaxMeasurementUnitFromItemTaxlines(declarationItem, taxLineStringsBuilder);

                SetTaxlinesFromNotification(itemTaxNotifications, isPva, taxLineStringsBuilder, taxLines);
            }
            else
            {
                SetTaxlinesFromCdsTaxline(isPva, taxLines, taxLineStringsBuilder);
            }

            BandSeven.TaxType = taxLineStringsBuilder.TaxType.ToString();
            BandSeven.TaxBase = taxLineStringsBuilder.TaxBase.ToString();
            BandSeven.TaxPreference = taxLineStringsBuilder.TaxPreference.ToString();
            BandSeven.TaxMeasurementUnit = taxLineStringsBuilder.TaxMeasurementUnit.ToString();
            BandSeven.TaxRate = taxLineStringsBuilder.TaxRate.ToString();
            BandSeven.TaxCurrency = taxLineStringsBuilder.TaxCurrency.ToString();
            BandSeven.TaxPayableAmount = taxLineStringsBuilder.TaxPayableAmount.ToString();
            BandSeven.TaxMoP = taxLineStringsBuilder.TaxMoP.ToString();
            BandSeven.TaxDeductAmount = taxLineStringsBuilder.TaxDeductAmount.ToString();
            BandSeven.TotalTaxAssessed = taxLineStringsBuilder.TotalTaxAssessed.ToString();
        }

        /// <summary>
        /// Writes one measurement-unit line per item tax line, as "quantity unit", in the
        /// collection's stored order rather than the Order-sorted list. A line with no unit, or a
        /// null entry, stays blank but still takes a line. For example, quantity 12.5 with unit
        /// "KGM" followed by a line without a unit gives "12.5 KGM" and an empty second line.
        /// </summary>
        private static void MapTaxMeasurementUnitFromItemTaxlines(ICdsDeclarationItem declarationItem, TaxLineStringsBuilder taxLineStringsBuilder)
        {
            var i = 0;
            foreach (var taxLine in declarationItem.Taxlines)
            {
                if (i > 0)
                {
                    taxLineStringsBuilder.TaxMeasurementUnit.AppendLine();
                }
                if (!string.IsNullOrEmpty(taxLine?.MeasurementUnit))
                {
                    taxLineStringsBuilder.TaxMeasurementUnit.Append($"{taxLine.TaxBaseQuantity} {taxLine.MeasurementUnit}");
                }
                i++;
            }
        }

        /// <summary>
        /// One row per tax line. Passing null as the notification makes SetTaxStrings take every
        /// column, including the measurement unit, from the tax line, which is why the separator
        /// call here also covers the measurement-unit column. A B00 line under isPva gets an empty
        /// method of payment; every other line shows its own.
        /// </summary>
        private void SetTaxlinesFromCdsTaxline(bool isPva, IList<ICdsTaxline> taxLines, TaxLineStringsBuilder taxLineStringsBuilder)
        {
            var i = 0;
            foreach (var taxLine in taxLines)
            {
                if (i > 0)
                {
                    taxLineStringsBuilder.AppendNewLineToTaxStrings(true);
                }
                if (IsB00TaxlinePva(taxLine.Type, isPva))
                {
                    taxLineStringsBuilder.SetTaxStrings(taxLine, null, string.Empty);
                    i++;
                }
                else
                {
                    taxLineStringsBuilder.SetTaxStrings(taxLine, null, taxLine.MethodOfPayment);
                    i++;
                }
            }
        }

        /// <summary>
        /// Rows follow the notification details sorted by TypeCode, then Preference; for example,
        /// B00/100, A00/120, A00/100 become A00/100, A00/120, B00/100. The separator skips the
        /// measurement-unit column because MapTaxMeasurementUnitFromItemTaxlines has already filled
        /// it with one line per item tax line, so its line count can differ from the other columns.
        /// </summary>
        private void SetTaxlinesFromNotification(ICdsItemLevelTax itemTaxNotifications, bool isPva,
            TaxLineStringsBuilder taxLineStringsBuilder, IList<ICdsTaxline> taxLines)
        {
            var i = 0;
            foreach (var taxNotification in Enumerable.ThenBy(Enumerable.OrderBy(itemTaxNotifications.TaxDetails, x => x.TypeCode), x => x.Preference))
            {
                if (i > 0)
                {
                    taxLineStringsBuilder.AppendNewLineToTaxStrings(false);
                }

                // Pairs the notification with the first tax line of the same type, or failing that
                // with the first tax line whose method of payment is not the empty string. When a
                // notification is given, SetTaxStrings reads nothing else from the paired line, so
                // it only supplies the method of payment below.
                var taxLineToMapFrom = Enumerable.FirstOrDefault(taxLines, x => x.Type == taxNotification.TypeCode);
                if (taxLineToMapFrom == null)
                {
                    taxLineToMapFrom = Enumerable.FirstOrDefault(taxLines, x => x.MethodOfPayment != string.Empty);
                }

                if (IsB00TaxlinePva(taxNotification.TypeCode, isPva))
                {
                    taxLineStringsBuilder.SetTaxStrings(taxLineToMapFrom, taxNotification, string.Empty);
                    i++;
                }
                else
                {
                    // Fallback method of payment: the first tax line with a non-empty value. It is
                    // used only when the paired line is null or has none. If no line has one, the
                    // result is null and appending it adds nothing to the column.
                    var methodOfPayment = Enumerable.FirstOrDefault(taxLines, x => !string.IsNullOrEmpty(x.MethodOfPayment))?.MethodOfPayment;

                    taxLineStringsBuilder.SetTaxStrings(taxLineToMapFrom, taxNotification, !string.IsNullOrEmpty(taxLineToMapFrom?.MethodOfPayment) ? taxLineToMapFrom?.MethodOfPayment : methodOfPayment);
                    i++;
                }
            }
        }

        /// <summary>
        /// True only when isPva is set and the type code equals "B00" exactly, using a
        /// case-sensitive ordinal comparison. A null code gives false.
        /// </summary>
        private bool IsB00TaxlinePva(string taxTypeCode, bool isPva)
        {
            return isPva && "B00".Equals(taxTypeCode);
        }

        /// <summary>
        /// Each entry becomes "code|description" on its own line, in Order sequence. An empty
        /// collection sets OmitAdditionalInformation.
        /// </summary>
        private string GetAdditionalInformation(ICdsDeclarationItem declarationItem)
        {
            if (!Enumerable.Any(declarationItem.AdditionalInformation))
            {
                OmitAdditionalInformation = true;
                return string.Empty;
            }
            var additionalInformations = declarationItem.AdditionalInformation.OrderBy(x => x.Order).ToList();
            var additionalInformationValue = new StringBuilder();
            var i = 0;
            foreach (var additionalInformation in additionalInformations)
            {
                if (i > 0)
                {
                    additionalInformationValue.Append(Environment.NewLine);
                }
                additionalInformationValue.Append(CreateAdditionalInformationString(additionalInformation));
                i++;
            }
            return additionalInformationValue.ToString();
        }

        private string CreateAdditionalInformationString(ICdsAdditionalInformation information)
        {
            var informationString = new StringBuilder();
            informationString.AppendFormat("{0}|{1}", information.Code.ReplaceBlankWithHyphen(), information.Description.ReplaceBlankWithHyphen());
            return informationString.ToString().TrimEnd('|', '-');
        }

        private string GetDocumentCertificateAuthorisationReferences(ICdsDeclarationItem declarationItem)
        {
            if (!Enumerable.Any(declarationItem.DocumentCertificateAuthorisationReferences))
            {
                OmitDocumentCertificateAuthorisationReferences = true;
                return string.Empty;
            }
            var certificateAuthorisationReferences = declarationItem.DocumentCertificateAuthorisationReferences.OrderBy(x => x.Order).ToList();
            var docCertAuthRefValue = new StringBuilder();
            var i = 0;
            foreach (var reference in certificateAuthorisationReferences)
            {
                if (i > 0)
                {
                    docCertAuthRefValue.Append(Environment.NewLine);
                }
                docCertAuthRefValue.Append(CreateDocumentCertificateAuthorisationReferenceString(reference));
                i++;
            }
            return docCertAuthRefValue.ToString();
        }

        /// <summary>
        /// Eight pipe-separated fields: type, identifier, status, reason, issuing authority,
        /// validity date as yyyyMMdd, unit, and quantity with two decimals, using the invariant
        /// culture. An absent date or quantity is written as "-". The trailing trim then removes
        /// any run of empty trailing fields; for example, "T|ID|S|-|-|-|-|-" becomes "T|ID|S".
        /// </summary>
        private string CreateDocumentCertificateAuthorisationReferenceString(ICdsDocumentCertificateAuthorisationReference document)
        {
            var documentString = new StringBuilder();
            var documentValidityDate = document.ValidityDate.HasValue ? document.ValidityDate.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : "-";
            var documentQuantity = document.Quantity.HasValue ? document.Quantity.Value.ToString("F2", CultureInfo.InvariantCulture) : "-";

            documentString.AppendFormat("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}",
                document.Type.ReplaceBlankWithHyphen(),
                document.Identifier.ReplaceBlankWithHyphen(), document.Status.ReplaceBlankWithHyphen(), document.Reason.ReplaceBlankWithHyphen(),
                document.IssuingAuthority.ReplaceBlankWithHyphen(), documentValidityDate, document.Unit.ReplaceBlankWithHyphen(),
                documentQuantity);
            return documentString.ToString().TrimEnd('|', '-');
        }

        /// <summary>
        /// Currency code, a space, then the price with two decimals; for example, "USD" and 1234.5
        /// give "USD 1234.50". With no price the result is empty even when a currency is set.
        /// </summary>
        private string GetItemPriceAndCurrency(ICdsDeclarationItem declarationItem)
        {
            return declarationItem.ItemPrice != null ?
                declarationItem.ItemPriceCurrency + " " + declarationItem.ItemPrice.Value.ToString("F2", CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// Each document becomes "category|type|reference|identifier" on its own line, in Order
        /// sequence. Unlike most sections, an empty collection sets no Omit flag.
        /// </summary>
        private string GetPreviousDocuments(ICdsDeclarationItem declarationItem)
        {
            if (!Enumerable.Any(declarationItem.PreviousDocuments))
            {
                return string.Empty;
            }
            var previousDocuments = declarationItem.PreviousDocuments.OrderBy(x => x.Order).ToList();
            var previousDocumentsString = new StringBuilder();
            var i = 0;
            foreach (var document in previousDocuments)
            {
                if (i > 0)
                {
                    previousDocumentsString.Append(Environment.NewLine);
                }
                previousDocumentsString.Append(CreatePreviousDocumentString(document));
                i++;
            }
            return previousDocumentsString.ToString();
        }

        private string CreatePreviousDocumentString(ICdsPreviousDocument document)
        {
            var documentString = new StringBuilder();
            documentString.AppendFormat("{0}|{1}|{2}|{3}", document.Category.ReplaceBlankWithHyphen(), document.Type.ReplaceBlankWithHyphen(),
                document.Reference.ReplaceBlankWithHyphen(), document.Identifier.ReplaceBlankWithHyphen());
            return documentString.ToString().TrimEnd('|', '-');
        }

        /// <summary>
        /// Space-separated codes after the first by Order, since GetProcedureCode already appends
        /// the first one to the procedure code. For example, "000", "F15", "1CS" give "F15 1CS",
        /// and a single code gives an empty string.
        /// </summary>
        private string GetAdditionalProcedureCodes(ICdsDeclarationItem declarationItem)
        {
            if (!Enumerable.Any(declarationItem.AdditionalProcedureCodes))
            {
                return string.Empty;
            }
            var procedureCodes = Enumerable.Skip(declarationItem.AdditionalProcedureCodes.OrderBy(x => x.Order), 1).ToList();
            var additionalProcCodeValue = new StringBuilder();
            var i = 0;
            foreach (var code in procedureCodes)
            {
                if (i > 0)
                {
                    additionalProcCodeValue.Append(" ");
                }
                additionalProcCodeValue.AppendFormat("{0}", code.Code);
                i++;
            }
            return additionalProcCodeValue.ToString();
        }

        /// <summary>
        /// The first eight characters form the commodity code, and anything shorter yields an empty
        /// string. For example, "0101210000" gives "01012100".
        /// </summary>
        private string GetCommodityCode(ICdsDeclarationItem declarationItem)
        {
            if (string.IsNullOrEmpty(declarationItem.CommodityCode) || declarationItem.CommodityCode.Length < 8)
            {
                return string.Empty;
            }
            return declarationItem.CommodityCode.Substring(0, 8);
        }

        /// <summary>
        /// Characters nine and ten form the TARIC part; for example, "0101210000" gives "00". A
        /// code of eight or nine characters has a commodity code but an empty TARIC part, and
        /// characters beyond the tenth are ignored.
        /// </summary>
        private string GetCommodityTaricCode(ICdsDeclarationItem declarationItem)
        {
            if (string.IsNullOrEmpty(declarationItem.CommodityCode) || declarationItem.CommodityCode.Length < 10)
            {
                return string.Empty;
            }
            return declarationItem.CommodityCode.Substring(8, 2);
        }

        /// <summary>
        /// Space-separated additional codes in Order sequence, keeping either the national ones
        /// (fetchNational true) or the others. Blank codes are skipped before
        /// IsNationalAdditionalCode is called, which matters because that method reads the first
        /// character. The counter advances only for codes actually written, so a skipped code adds
        /// no extra space.
        /// </summary>
        private string GetCommodityAdditionalCodes(ICdsDeclarationItem declarationItem, bool fetchNational)
        {
            if (!Enumerable.Any(declarationItem.CommodityAdditionalCodes))
            {
                return string.Empty;
            }
            var codes = declarationItem.CommodityAdditionalCodes.OrderBy(x => x.Order).ToList();
            var additionalCodeValue = new StringBuilder();
            var i = 0;
            foreach (var code in codes)
            {
                if (!string.IsNullOrEmpty(code.Code))
                {
                    if (fetchNational)
                    {
                        if (!IsNationalAdditionalCode(code))
                        {
                            continue;
                        }
                    }
                    else if (IsNationalAdditionalCode(code))
                    {
                        continue;
                    }
                    if (i > 0)
                    {
                        additionalCodeValue.Append(" ");
                    }
                    additionalCodeValue.AppendFormat("{0}", code.Code);
                    i++;
                }
            }
            return additionalCodeValue.ToString();
        }

        /// <summary>
        /// Classifies by the first character alone: a code starting with a listed character counts
        /// as non-national, and any other as national. The code must not be empty.
        /// </summary>
        private bool IsNationalAdditionalCode(ICdsCommodityAdditionalCode code)
        {
            var euAdditionalCodes = new char[] {'3', 'D', 'A', '4', '8', '9', '2', '6', '7', 'B', 'P', 'C'};
            if (euAdditionalCodes.Contains(code.Code[0]))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each package becomes "number|type|marks" on its own line, in Order sequence. An empty
        /// collection yields an empty string and sets no Omit flag.
        /// </summary>
        private string GetPackagesAndMarks(ICdsDeclarationItem declarationItem)
        {
            if (!Enumerable.Any(declarationItem.Packages))
            {
                return string.Empty;
            }
            var packages = declarationItem.Packages.OrderBy(x => x.Order).ToList();
            var packagesListValue = new StringBuilder();
            var i = 0;
            foreach (var package in packages)
            {
                if (i > 0)
                {
                    packagesListValue.Append(Environment.NewLine);
                }
                packagesListValue.Append(CreatePackagesString(package));
                i++;
            }
            return packagesListValue.ToString();
        }

        private string CreatePackagesString(ICdsPackage package)
        {
            var packageString = new StringBuilder();
            packageString.AppendFormat("{0}|{1}|{2}", package.Number.ToString().ReplaceBlankWithHyphen(), package.Type.ReplaceBlankWithHyphen(),
                package.Marks.ReplaceBlankWithHyphen());
            return packageString.ToString().TrimEnd('|', '-');
        }

        /// <summary>
        /// Ten columns, one StringBuilder each, filled one row at a time. Callers call
        /// AppendNewLineToTaxStrings before each row after the first and then SetTaxStrings, so
        /// line N of every column belongs to the same tax row.
        /// </summary>
        internal class TaxLineStringsBuilder
        {
            public StringBuilder TaxType { get; }
            public StringBuilder TaxBase { get; }
            public StringBuilder TaxPreference { get; }
            public StringBuilder TaxMeasurementUnit { get; }
            public StringBuilder TaxRate { get; }
            public StringBuilder TaxCurrency { get; }
            public StringBuilder TaxPayableAmount { get; }
            public StringBuilder TaxMoP { get; }
            public StringBuilder TaxDeductAmount { get; }
            public StringBuilder TotalTaxAssessed { get; }

            public TaxLineStringsBuilder()
            {
                TaxType = new StringBuilder();
                TaxBase = new StringBuilder();
                TaxPreference = new StringBuilder();
                TaxMeasurementUnit = new StringBuilder();
                TaxRate = new StringBuilder();
                TaxCurrency = new StringBuilder();
                TaxPayableAmount = new StringBuilder();
                TaxMoP = new StringBuilder();
                TaxDeductAmount = new StringBuilder();
                TotalTaxAssessed = new StringBuilder();
            }

            /// <summary>
            /// appendForMeasurementUnits should be true exactly when SetTaxStrings will also write
            /// the measurement unit, which is when no notification is passed. Otherwise that column
            /// gains lines with no matching entry.
            /// </summary>
            public void AppendNewLineToTaxStrings(bool appendForMeasurementUnits)
            {
                TaxType.Append(Environment.NewLine);
                TaxBase.Append(Environment.NewLine);
                TaxPreference.Append(Environment.NewLine);
                if (appendForMeasurementUnits)
                {
                    TaxMeasurementUnit.Append(Environment.NewLine);
                }
                TaxRate.Append(Environment.NewLine);
                TaxCurrency.Append(Environment.NewLine);
                TaxPayableAmount.Append(Environment.NewLine);
                TaxMoP.Append(Environment.NewLine);
                TaxDeductAmount.Append(Environment.NewLine);
                TotalTaxAssessed.Append(Environment.NewLine);
            }

            /// <summary>
            /// With a notification, values come from it: currency is fixed to "GBP", a zero tax
            /// base or zero deduction shows as empty, and payment and assessed amounts use two
            /// decimals; taxLine is not read and the measurement-unit column is left to the caller.
            /// Without one, taxLine must not be null and supplies type, base, currency and
            /// measurement unit, with missing payable and total amounts shown as "0.00". In both
            /// cases the method-of-payment column gets the caller's value.
            /// </summary>
            public void SetTaxStrings(ICdsTaxline taxLine, ICdsMessageDutyVat taxNotification, string firstTaxLineWithMethodOfPayment)
            {
                if (taxNotification != null)
                {
                    TaxType.Append(taxNotification.TypeCode);
                    string taxBase = taxNotification.AdValoremTaxBaseAmount != 0m
                        ? taxNotification.AdValoremTaxBaseAmount.ToString(CultureInfo.InvariantCulture) : string.Empty;
                    TaxBase.Append(taxBase);
                    TaxPreference.Append(taxNotification.Preference);
                    TaxRate.Append(taxNotification.TaxRate);
                    TaxCurrency.Append("GBP");
                    TaxPayableAmount.Append(taxNotification.PaymentAmount.ToString("F2"));
                    TaxDeductAmount.Append(taxNotification.DeductAmount != 0m
                        ? taxNotification.DeductAmount.ToString(CultureInfo.InvariantCulture) : string.Empty);
                    TotalTaxAssessed.Append(taxNotification.PaymentTaxAssessedAmount.ToString("F2", CultureInfo.InvariantCulture));
                }
                else
                {
                    TaxType.Append(taxLine.Type);
                    var taxBaseString = taxLine.TaxBaseAmount?.ToString(CultureInfo.InvariantCulture) ?? string.Empty;
                    TaxBase.Append(taxBaseString);
                    TaxPreference.Append(string.Empty);
                    TaxRate.Append(string.Empty);
                    TaxCurrency.Append(taxLine.TaxBaseCurrency);
                    TaxPayableAmount.Append(taxLine.TaxPayable?.ToString("F2", CultureInfo.InvariantCulture) ?? "0.00");
                    TaxDeductAmount.Append(string.Empty);
                    TotalTaxAssessed.Append(taxLine.Total?.ToString("F2", CultureInfo.InvariantCulture) ?? "0.00");
                    TaxMeasurementUnit.Append(!string.IsNullOrEmpty(taxLine?.MeasurementUnit)
                        ? $"{taxLine.TaxBaseQuantity} {taxLine.MeasurementUnit}" : string.Empty);
                }
                TaxMoP.Append(firstTaxLineWithMethodOfPayment);
            }
        }

        /// <summary>
        /// Four columns for additions and deductions, kept line-aligned the same way as the tax
        /// columns.
        /// </summary>
        internal class AdditionsAndDeductionsStringsBuilder
        {
            public StringBuilder AdditionsAndDeductionsExchangeRate { get; }
            public StringBuilder AdditionsAndDeductionsCurrency { get; }
            public StringBuilder AdditionsAndDeductionsAmount { get; }
            public StringBuilder AdditionsAndDeductionsCode { get; }

            public AdditionsAndDeductionsStringsBuilder()
            {
                AdditionsAndDeductionsExchangeRate = new StringBuilder();
                AdditionsAndDeductionsCurrency = new StringBuilder();
                AdditionsAndDeductionsAmount = new StringBuilder();
                AdditionsAndDeductionsCode = new StringBuilder();
            }

            public void AppendNewLineToAdditionsAndDeductionsStrings()
            {
                AdditionsAndDeductionsExchangeRate.Append(Environment.NewLine);
                AdditionsAndDeductionsCurrency.Append(Environment.NewLine);
                AdditionsAndDeductionsAmount.Append(Environment.NewLine);
                AdditionsAndDeductionsCode.Append(Environment.NewLine);
            }

            public void SetAdditionsAndDeductionsStrings(ICdsAdditionsDeductions additionsDeductions)
            {
                AdditionsAndDeductionsCode.Append(additionsDeductions.Code);
                AdditionsAndDeductionsCurrency.Append(additionsDeductions.Currency);
                var amount = additionsDeductions.Amount?.ToString("F2", CultureInfo.InvariantCulture) ?? string.Empty;
                AdditionsAndDeductionsAmount.Append(amount);

                if (m_ExchangeRates != null)
                {
                    var exchangeRate = string.Empty;
                    decimal rate;
                    if (!string.IsNullOrEmpty(additionsDeductions.Currency) && additionsDeductions.Currency != "GBP" &&
                        m_ExchangeRates.TryGetValue(additionsDeductions.Currency, out rate))
                        exchangeRate = rate.ToString("F4", CultureInfo.InvariantCulture);

                    AdditionsAndDeductionsExchangeRate.AppendFormat("{0}{1}", exchangeRate != string.Empty ? "@" : string.Empty, exchangeRate);
                }
            }
        }
    }
}

/*
 * Turns a full export declaration payload into an ICdsDeclaration domain entity with its items,
 * deriving an internal declaration type and, when asked, each item's statistical value.
 * MapDeclaration copies header fields and calls the base-class mappers for parties and
 * collections, then calls MapItems last. MapItems packs header invoice data into one
 * MetaDataNeededByItemToCalculateStatValue object that every MapItem call shares. Statistical
 * values come either from the payload or from the item price's share of the invoice total plus
 * ancillary charges, converted through the payload exchange rate or a dated exchange-rate lookup
 * for non-GBP invoices.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using DataTypeitem = CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.cdsExportFullDeclarationItem;
using Item = CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsDeclarationItem;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    /// <summary>
    /// Adds export-specific header, item and statistical-value mapping to CdsDeclarationMapperBase,
    /// which supplies MapParty and the collection mappers used here.
    /// </summary>
    public class ExportFullCdsDeclarationMapper : CdsDeclarationMapperBase
    {
        /// <summary>
        /// Kept alongside the base class copy so this class can run its own internal-type and
        /// exchange-rate lookups.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #region Lookups

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// These three code lists are matched in MapExportInternalDeclarationType against the
        /// upper-cased declaration type; any code in none of them maps to the standard type.
        /// </summary>
        private static readonly string[] ExportClearanceRequests = { "EXJ", "EXK", "COJ", "COK" };
        private static readonly string[] ExportSimplifiedDeclarations = { "EXB", "EXC", "EXE", "EXF", "COB", "COC", "COE", "COF" };
        private static readonly string[] ExportSupplementaryDeclarations = { "EXY", "EXZ", "COY", "COZ" };
        #endregion

        /// <summary>
        /// Both services go to the base mappers and are also stored here; the provider creates the
        /// declaration and item entities.
        /// </summary>
        public ExportFullCdsDeclarationMapper(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider) : base(lookupService, domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Builds a new declaration entity from the payload and returns it; nothing is persisted
        /// here.
        /// </summary>
        public ICdsDeclaration MapDeclaration(cdsExportFullDeclaration declaration)
        {
            var declarationDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclaration>();


            // The flag is copied only when the payload marks it specified, so an absent test flag
            // leaves the entity's default in place.
            if (declaration.testDeclarationSpecified) declarationDomain.IsTraderDressRehearsal = declaration.testDeclaration;
            declarationDomain.LocalReferenceNumber = declaration.localReferenceNumber;
            declarationDomain.DeclarationType = declaration.declarationType;
            declarationDomain.BadgeCode = declaration.badge;
            declarationDomain.TraderReference = declaration.traderReference;

            declarationDomain.InternalDeclarationType = MapExportInternalDeclarationType(declaration.declarationType);

            declarationDomain.Exporter = MapParty(declaration.exporter, true, 70, 70);
            declarationDomain.Consignee = MapParty(declaration.consignee, false, 70, 70);
            declarationDomain.Declarant = MapParty(declaration.declarant, true, 70, 70);
            declarationDomain.Consignor = MapParty(declaration.consignor, true, 70, 70);
            declarationDomain.Carrier = MapParty(declaration.carrier, true, 70, 70);

            declarationDomain.Representative = MapParty(declaration.representative, true, 70, 70);
            int totalPackages;
            // Numeric codes arrive as strings; empty or non-numeric text leaves the target
            // property unset with no error, and the same pattern repeats for the other integer
            // fields below.
            if (!string.IsNullOrEmpty(declaration.totalPackages) && int.TryParse(declaration.totalPackages, out totalPackages))
                declarationDomain.TotalPackages = totalPackages;

            int representativeStatus;
            if (!string.IsNullOrEmpty(declaration.representativeStatus) && int.TryParse(declaration.representativeStatus, out representativeStatus))
                declarationDomain.Representation = representativeStatus;

            declarationDomain.DispatchCountry = declaration.dispatchCountry;
            declarationDomain.DestinationCountry = declaration.destinationCountry;

            int transportTypeOnDeparture;
            if (!string.IsNullOrEmpty(declaration.departureTransportType) && int.TryParse(declaration.departureTransportType, out transportTypeOnDeparture))
                declarationDomain.TransportTypeOnDeparture = transportTypeOnDeparture;

            declarationDomain.TransportIdentityOnDeparture = declaration.departureTransportIdentity;

            int transportTypeAtBorder;
            if (!string.IsNullOrEmpty(declaration.borderTransportType) && int.TryParse(declaration.borderTransportType, out transportTypeAtBorder))
                declarationDomain.TransportTypeAtBorder = transportTypeAtBorder;

            declarationDomain.TransportIdentityAtBorder = declaration.borderTransportIdentity;
            declarationDomain.TransportCountryAtBorder = declaration.borderTransportCountry;

            int borderTransportMode;
            if (!string.IsNullOrEmpty(declaration.borderTransportMode) && int.TryParse(declaration.borderTransportMode, out borderTransportMode))
                declarationDomain.BorderTransportMode = borderTransportMode;
            declarationDomain.NatureOfTransaction = declaration.natureOfTransaction;

            int inlandTransportMode;
            if (!string.IsNullOrEmpty(declaration.inlandTransportMode) && int.TryParse(declaration.inlandTransportMode, out inlandTransportMode))
                declarationDomain.InlandTransportMode = inlandTransportMode;

            declarationDomain.InvoiceCurrency = declaration.invoiceCurrency;

            // Amounts are copied only when their Specified flag is set, so an omitted invoice
            // amount leaves InvoiceTotal null, which MapItems later turns into 0.
            if (declaration.invoiceAmountSpecified)
                declarationDomain.InvoiceTotal = Convert.ToDecimal(declaration.invoiceAmount);
            if (declaration.invoiceExchangeRateSpecified)
                declarationDomain.ExchangeRate = Convert.ToDecimal(declaration.invoiceExchangeRate);

            declarationDomain.GoodsLocationCountry = declaration.goodsLocationCountry;
            declarationDomain.GoodsLocationType = declaration.goodsLocationType;
            declarationDomain.GoodsLocationQualifier = declaration.goodsLocationQualifier;
            declarationDomain.GoodsLocationIdentifier = declaration.goodsLocationAdditionalIdentifier;
            declarationDomain.GoodsLocationDetail = declaration.goodsLocationIdentification;
            // Type and identity are joined with no separator, e.g. "R" and "1234567GB" give
            // "R1234567GB"; if both are null the result is an empty string, not null.
            declarationDomain.WarehouseIdentity = string.Format("{0}{1}", declaration.warehouseType, declaration.warehouseIdentity);
            declarationDomain.WarehouseSite = declaration.warehouseSiteShortCode;
            declarationDomain.SupervisingOffice = declaration.supervisingOffice;
            declarationDomain.PresentationOffice = declaration.presentationOffice;
            if (declaration.totalGrossMassSpecified)
                declarationDomain.GrossMass = Convert.ToDecimal(declaration.totalGrossMass);
            declarationDomain.OfficeOfExit = declaration.customsOfficeOfExit;

            declarationDomain.SpecificCircumstanceType = declaration.specificCircumstanceIndicator;
            declarationDomain.TransportChargesMethodOfPayment = declaration.transportChargesMethodOfPayment;

            if (declaration.ancillaryChargesGbpSpecified)
                declarationDomain.AncillaryCharges = Convert.ToDecimal(declaration.ancillaryChargesGbp);

            // These base-class calls each fill collections on declarationDomain; the declaration
            // UCR and "Z" are passed straight through to the previous-document mapping.
            MapAuthorisationHolders(declaration.authorisationHolders, declarationDomain);
            MapContainers(declaration.containers, declarationDomain);
            MapSupplyChainActors(declaration.additionalSupplyChainActors, declarationDomain);
            MapPreviousDocuments(declaration.previousDocuments, declarationDomain, declaration.declarationUcr, "Z");
            MapGuarantees(declaration.guarantees, declarationDomain);
            MapFiscalReferences(declaration.additionalFiscalReferences, declarationDomain);
            MapRoutingCountries(declaration.routingCountries, declarationDomain);
            MapSeals(declaration.seals, declarationDomain);
            MapAdditionalInformation(declaration.aiStatements, declarationDomain);
            // Must stay after the header assignments above, because MapItems reads
            // AncillaryCharges, InvoiceCurrency, ExchangeRate and InvoiceTotal from
            // declarationDomain rather than from the payload.
            MapItems(declaration, declarationDomain);

            return declarationDomain;
        }

        #region Mapping Methods - Internal Declaration Type 

        /// <summary>
        /// Picks one of four lookup rows by fixed Id; a null type and any unlisted code both fall
        /// through to the standard row, and the comparison is case-insensitive because the input is
        /// upper-cased.
        /// </summary>
        private ICdsInternalDeclarationTypeLookup MapExportInternalDeclarationType(string declarationType)
        {
            if (declarationType == null)
            {
                return
                    m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                        string.Format("Id = '{0}'", Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65")));
                // Export Standard
            }

            // The lists are checked in order, but no code appears in more than one of them, so the
            // order does not change the result.
            if (ExportClearanceRequests.Contains(declarationType.ToUpper()))
            {
                return
                    m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                        string.Format("Id = '{0}'", Guid.Parse("3CAF18D7-577E-4196-B910-9B7244024C1F"))); // Export Clearance Request
            }

            if (ExportSimplifiedDeclarations.Contains(declarationType.ToUpper()))
            {
                return
                    m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                        string.Format("Id = '{0}'", Guid.Parse("1563293A-BDDD-4E6A-AE8F-901578C4EDC4"))); // Export Simplified
            }
          
            if (ExportSupplementaryDeclarations.Contains(declarationType.ToUpper()))
            {
                return
                    m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                        string.Format("Id = '{0}'", Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF"))); // Export Supplementary
            }

            // Export Standard
            return
                m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                    string.Format("Id = '{0}'", Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65"))); // Export Standard
        }
        #endregion

        #region Mapping Methods - Items

        /// <summary>
        /// Computes the per-declaration settings once and shares them across all items, so every
        /// item uses the same currency, invoice total and charges.
        /// </summary>
        private void MapItems(cdsExportFullDeclaration declaration, ICdsDeclaration declarationDomain)
        {
            // Auto-calculation is on only when the payload both specifies the flag and sets it to
            // true.
            var autoCalcualteStatValue = declaration.autoCalculateStatValueSpecified && declaration.autoCalculateStatValue;
            var invoiceExchangeRateAndAmountSpecified = declaration.invoiceExchangeRateSpecified && declaration.invoiceAmountSpecified;
            // InvoiceTotal falls back to 0 here, which later makes both apportionment methods
            // return null instead of dividing by zero.
            var metaData = new MetaDataNeededByItemToCalculateStatValue(
                                             declarationDomain.AncillaryCharges,
                                             declarationDomain.InvoiceCurrency,
                                             autoCalcualteStatValue,
                                             invoiceExchangeRateAndAmountSpecified,
                                             declarationDomain.ExchangeRate,
                                             declarationDomain.InvoiceTotal ?? 0
                                             );
            // Items are added in payload order, with no renumbering or duplicate check on
            // ItemNumber.
            foreach (var item in declaration.items)
                declarationDomain.DeclarationItems.Add(MapItem(item, metaData));
        }

        /// <summary>
        /// Creates one domain item and fills it from the payload item, using the shared metadata
        /// only for currency and statistical value.
        /// </summary>
        private Item MapItem(DataTypeitem item, MetaDataNeededByItemToCalculateStatValue metaData)
        {
            var domainItem = m_DomainEntitiesProvider.CreateSequoiaEntity<Item>();

            int itemNumber;
            if (!string.IsNullOrEmpty(item.itemNumber) && int.TryParse(item.itemNumber, out itemNumber))
                domainItem.ItemNumber = itemNumber;

            domainItem.CommodityCode = item.commodityCode;
            MapCommodityAdditionalCodes(item.additionalCommodityCodes, domainItem);

            domainItem.ProcedureCode = item.procedureCode;
            MapAdditionalProcedureCodes(item.additionalProcedureCodes, domainItem);
            domainItem.GoodsDescription = item.goodsDescription;
            domainItem.CusCode = item.cusCode;

            domainItem.CountryOfOrigin = item.originCountry;

            if (item.netMassSpecified)
                domainItem.NetMass = Convert.ToDecimal(item.netMass);

            if (item.grossMassSpecified)
                domainItem.GrossMass = Convert.ToDecimal(item.grossMass);

            if (item.supplementaryUnitsSpecified)
                domainItem.SupplementaryUnits = Convert.ToDecimal(item.supplementaryUnits);

            domainItem.DispatchCountry = item.dispatchCountry;
            domainItem.DestinationCountry = item.destinationCountry;
            domainItem.NatureOfTransaction = item.natureOfTransaction;
            // The item price currency always comes from the header invoice currency; the payload
            // item carries none here.
            domainItem.ItemPriceCurrency = metaData.InvoiceCurrency;


            // Converted without a Specified check, so ItemPrice is set for every item and the
            // HasValue guards in the calculators pass after this line.
            domainItem.ItemPrice = Convert.ToDecimal(item.itemPrice);

            // With auto-calculation off, the payload statistical value is copied only if
            // specified; otherwise the item has none.
            if (!metaData.AutoCalculateStateValue)
            {
                if (item.statisticalValueSpecified)
                    domainItem.StatisticalValue = Convert.ToDecimal(item.statisticalValue);
            }
            else
            {
                // Exact, case-sensitive match: a null or lower-case currency takes the foreign
                // path, where a null currency finds no rate and leaves the value unset.
                if (metaData.InvoiceCurrency != "GBP")
                {
                    SetStatisticalValueFromForeignCurrency(domainItem, metaData);
                }
                else
                {
                    domainItem.StatisticalValue = CalculateApportionedStatisticalValueInGbp(domainItem, metaData);
                }
            }
            domainItem.UndgCode = item.undgCode;
            domainItem.TransportChargesMethodOfPayment = item.transportChargesMethodOfPayment;

            domainItem.Consignor = MapParty(item.consignor, true, 70, 70);
            domainItem.Consignee = MapParty(item.consignee, false, 70, 70);
           

            MapItemPackages(item.packages, domainItem);
            MapItemPreviousDocuments(item.previousDocuments, domainItem);
            MapItemContainers(item.containers, domainItem);
            MapItemDocumentCertificates(item.documentsAndCertificates, domainItem);
            MapItemFiscalReferences(item.additionalFiscalReferences, domainItem);
            MapItemSupplyChainActors(item.additionalSupplyChainActors, domainItem);
            MapItemAdditionalInformations(item.aiStatements, domainItem);
            
            return domainItem;
        }

        /// <summary>
        /// Uses the payload rate when both rate and amount were supplied; otherwise looks up
        /// today's rate, and if none is found or it is zero, logs and leaves the statistical value
        /// unset.
        /// </summary>
        private void SetStatisticalValueFromForeignCurrency(Item domainItem, MetaDataNeededByItemToCalculateStatValue metaData)
        {
            if (!metaData.InvoiceExchangeRateSpecified)
            {
                Logger.Debug(x => x.Message("Payload indicates that the invoice exchange rate has NOT been specified. About to lookup exchange rate from mapped declaraion"));
                var exchangeRate = LookupExchangeRate(metaData.InvoiceCurrency);
                // A zero rate is treated as missing because the calculator divides by the rate.
                if (!exchangeRate.HasValue || exchangeRate.Value == decimal.Zero)
                {
                    Logger.Debug(x => x.Message("Unable to find exchange rate for invoice currency {0}", metaData.InvoiceCurrency));
                    return;
                }
                // Stored on the shared metadata so the calculator uses it ahead of the payload
                // rate; each later item without a payload rate looks it up again and overwrites
                // it.
                metaData.ExchangeRateFromLookup = exchangeRate;
                domainItem.StatisticalValue = CalculateApportionedStatisticalValue(domainItem, metaData);
            }
            else
            {
                Logger.Debug(x => x.Message("Payload indicates that the invoice exchange rate has been specified therefore the payloads exchange rate will be used to calculate the statistical value"));
                domainItem.StatisticalValue = CalculateApportionedStatisticalValue(domainItem, metaData);
            }
        }

        /// <summary>
        /// Returns null when the item has no price or the invoice converts to zero; otherwise
        /// scales the invoice plus ancillary charges by the item's share of the converted invoice.
        /// </summary>
        private decimal? CalculateApportionedStatisticalValue(Item currentItem, MetaDataNeededByItemToCalculateStatValue metaData)
        {
            if (!currentItem.ItemPrice.HasValue)
                return null;

            // A looked-up rate takes precedence; otherwise the rate copied from the declaration
            // header is used.
            var exchangeRate = metaData.ExchangeRateFromLookup ?? Convert.ToDecimal(metaData.XmlDefinedInvoiceExchangeRate);
            // The invoice total is divided by the rate and rounded to two places with midpoint
            // away from zero, e.g. 1200 at rate 1.2 gives 1000.00.
            var invoiceInGbp = metaData.InvoiceTotal / exchangeRate;
            invoiceInGbp = Math.Round(invoiceInGbp, 2, MidpointRounding.AwayFromZero);
            if (invoiceInGbp == decimal.Zero)
                return null;
            // Continuing the example, an item price of 300 gives a share of 300 / 1000.00 = 0.3,
            // and ancillary charges of 50 make invoiceIncluding 1050.00.
            var valueApportionment = currentItem.ItemPrice.Value / invoiceInGbp;
            var invoiceIncluding = (metaData.AncillaryChargesGbp ?? 0) + invoiceInGbp;
            
            // The total is divided by the rate before the share is applied: 1050 / 1.2 = 875,
            // times 0.3 = 262.50 after rounding to two places.
            return Math.Round(((invoiceIncluding / exchangeRate) * valueApportionment), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Returns the rate valid today for the currency, or null for an empty code or when no row
        /// matches.
        /// </summary>
        private decimal? LookupExchangeRate(string currencyCode)
        {
            if (string.IsNullOrEmpty(currencyCode))
                return null;
            // The code is upper-cased and single quotes are doubled before it goes into the query
            // text; rows must start on or before today and either have no end date or end on or
            // after today.
            var exchangeRate = m_LookupService.Lookup(typeof(IExchangeRateLookup),
                new SequoiaQuery(string.Format("CurrencyCode = '{0}' AND ValidFrom <= '{1}' AND (ValidTo IS NULL OR ValidTo >= '{2}')",
                                                                    currencyCode.ToUpper().Replace("'", "''"), DateTime.Now.Date, DateTime.Now.Date)))
                                                                    .Cast<IExchangeRateLookup>()
                                                                    .OrderByDescending(x => x.ValidFrom).FirstOrDefault();
            // When several rows are valid, the one with the latest ValidFrom was picked above.
            return exchangeRate != null ? exchangeRate.Rate : (decimal?)null;
        }

        //Task 4738 - GBP will have be totalled up- so It does not need to work out the exchange rate
        private decimal? CalculateApportionedStatisticalValueInGbp(Item currentItem, MetaDataNeededByItemToCalculateStatValue metaData)
        {
            // Converts no currency: the item's share of the invoice total is applied to the total
            // plus ancillary charges, and null is returned for a missing price or a zero total.
            if (!currentItem.ItemPrice.HasValue)
                return null;

            if (metaData.InvoiceTotal == decimal.Zero)
                return null;
            // For example, a price of 250 on an invoice of 1000 gives a share of 0.25; with
            // ancillary charges of 100 the result is 1100 * 0.25 = 275.00.
            var valueApportionment = currentItem.ItemPrice.Value / Convert.ToDecimal(metaData.InvoiceTotal);
            var invoiceIncluding = (metaData.AncillaryChargesGbp ?? 0) + metaData.InvoiceTotal;
            return Math.Round(invoiceIncluding * valueApportionment, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Carries the declaration-level values every item needs; all but ExchangeRateFromLookup
        /// are fixed at construction.
        /// </summary>
        private class MetaDataNeededByItemToCalculateStatValue
        {
            public decimal? AncillaryChargesGbp { get; }
            public string InvoiceCurrency { get; }
            public bool AutoCalculateStateValue { get; }
            public bool InvoiceExchangeRateSpecified { get; }
            public decimal? XmlDefinedInvoiceExchangeRate { get; }
            public decimal InvoiceTotal { get; }
            /// <summary>
            /// The only settable member; it starts null and is written only by
            /// SetStatisticalValueFromForeignCurrency after a successful lookup.
            /// </summary>
            public decimal? ExchangeRateFromLookup { get; set; }

            public MetaDataNeededByItemToCalculateStatValue(
                decimal? ancillaryChargesGbp,
                string invoiceCurrency,
                bool autoCalculateStateValue,
                bool invoiceExchangeRateSpecified,
                decimal? xmlDefinedInvoiceExchangeRate,
                decimal invoiceTotal)
            {
                AncillaryChargesGbp = ancillaryChargesGbp;
                InvoiceCurrency = invoiceCurrency;
                AutoCalculateStateValue = autoCalculateStateValue;
                InvoiceExchangeRateSpecified = invoiceExchangeRateSpecified;
                XmlDefinedInvoiceExchangeRate = xmlDefinedInvoiceExchangeRate;
                InvoiceTotal = invoiceTotal;
            }
        }

        #endregion
    }
}

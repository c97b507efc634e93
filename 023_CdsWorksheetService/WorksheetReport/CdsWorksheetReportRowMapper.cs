/*
 * Builds one flat report row for a single worksheet line by merging the worksheet header, the
 * worksheet row, an optional transitional row, the matching declaration item and the latest tax
 * notification. The public method creates one row object and passes it through private mappers in
 * a fixed order, each filling its own group of fields. Every mapper writes to that shared row and
 * none returns it. The lookup service resolves account short codes and exchange rates by date. Tax
 * amounts from the notification are scaled by the ratio of the transitional row's total value to
 * the declaration item's price.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetReport
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;

    /// <summary>
    /// Holds no per-call state beyond the injected lookup service, so one instance can map any
    /// number of rows one after another.
    /// </summary>
    public class CdsWorksheetReportRowMapper : ICdsWorksheetReportRowMapper
    {
        /// <summary>
        /// Used for three kinds of lookups: the header's customer account, each party's associated
        /// account, and exchange rates valid on the acceptance date.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        public CdsWorksheetReportRowMapper(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Header and worksheet-row fields are always filled. Declaration, item and tax fields are
        /// filled only when transitional data exists, its item number is positive and the
        /// declaration has an item with that number; otherwise they keep the defaults of a new row.
        /// </summary>
        public CdsWorksheetReportRow GetCdsDeclarationReportRow(
            ICdsWorksheetRowData worksheetRowData,
            ITransitionalRowDeclarationData transitionalRowDeclarationData,
            ICdsWorksheetHeaderData associatedWorksheetHeaderData,
            ICdsDeclaration cdsDeclaration,
            ICdsMessageNotification latestTaxNotification)
        {
            var reportRow = new CdsWorksheetReportRow();

            // The header is mapped before the row, but the two write disjoint fields, so their
            // order does not change the result.
            MapReportRowFromWorksheetHeader(reportRow, associatedWorksheetHeaderData);
            MapReportRowFromWorksheetRow(reportRow, worksheetRowData);

            if (transitionalRowDeclarationData != null)
            {
                var transitionalRow = transitionalRowDeclarationData.TransitionalRow;
                // Quantity, unit price and total value are copied even when no declaration item
                // matches later, so a row without a declaration still carries the transitional
                // figures.
                MapReportRowFromTransitionalRow(reportRow, transitionalRow);

                // An item number of zero or below means the transitional row is not linked to a
                // declaration item, and the declaration lookup is skipped entirely.
                if (transitionalRowDeclarationData.DeclarationItemNumber > 0)
                {
                    // If several items share the number, the first one wins. If none matches, the
                    // declaration header fields are left empty as well, not just the item fields.
                    var item = cdsDeclaration.DeclarationItems.FirstOrDefault(x => x.ItemNumber == transitionalRowDeclarationData.DeclarationItemNumber);

                    if (item != null)
                    {
                        MapReportRowFromCdsDeclaration(reportRow, cdsDeclaration);
                        MapReportRowFromCdsDeclarationItem(reportRow, item);
                        // The transitional row goes in with the item because its total value
                        // rescales the declaration's tax amounts to this worksheet line.
                        MapReportRowFromCdsTaxDetails(reportRow, latestTaxNotification, item, transitionalRow);
                    }
                }
            }

            return reportRow;
        }

        /// <summary>
        /// Splits the item's tax lines into three groups by the first letter of the type code.
        /// Group "A" feeds customs value and duty, group "B" feeds VAT value and VAT, and
        /// everything else feeds other revenue. Each sum is scaled by the conversion factor and
        /// rounded to two places.
        /// </summary>
        private void MapReportRowFromCdsTaxDetails(
            CdsWorksheetReportRow reportRow,
            ICdsMessageNotification taxNotification,
            ICdsDeclarationItem item,
            IWorksheetTransitionalRowData transitionalRow)
        {
            // With no notification, no tax details or an empty item-level list, every tax field
            // keeps its default value.
            if (taxNotification?.TaxDetails?.ItemLevelTax == null || !taxNotification.TaxDetails.ItemLevelTax.Any())
            {
                return;
            }

            // Item-level entries are matched by item number, and their tax details are flattened
            // into one list, so several entries for the same item are summed together.
            var detailsByItem = taxNotification.TaxDetails.ItemLevelTax.Where(x => x.ItemNumber == item.ItemNumber).SelectMany(x => x.TaxDetails).ToList();

            // The prefix match ignores case, so "a01" counts as group A. Lines with a null or
            // empty type code fall into none of the three groups and are left out of every total.
            IList<ICdsMessageDutyVat> taxLinesA = detailsByItem.Where(x => !string.IsNullOrEmpty(x.TypeCode) && x.TypeCode.StartsWith("A", StringComparison.OrdinalIgnoreCase)).ToList();
            IList<ICdsMessageDutyVat> taxLinesB = detailsByItem.Where(x => !string.IsNullOrEmpty(x.TypeCode) && x.TypeCode.StartsWith("B", StringComparison.OrdinalIgnoreCase)).ToList();
            IList<ICdsMessageDutyVat> taxLinesOther = detailsByItem.Where(x => !string.IsNullOrEmpty(x.TypeCode) && !x.TypeCode.StartsWith("A", StringComparison.OrdinalIgnoreCase) && !x.TypeCode.StartsWith("B", StringComparison.OrdinalIgnoreCase)).ToList();

            // Factor is total value over item price. For example, a transitional total of 50
            // against an item price of 200 gives 0.25, so a group A tax base of 1000 becomes a
            // customs value of 250.00. A missing total, a missing price or a zero price gives a
            // factor of 1, so the declared amounts are used unscaled.
            var conversionFactor = transitionalRow.TotalValue != null && item.ItemPrice != null && item.ItemPrice.Value != decimal.Zero
                                       ? transitionalRow.TotalValue.Value / item.ItemPrice.Value
                                       : decimal.One;

            // MidpointRounding.AwayFromZero rounds 2.345 up to 2.35 rather than to the even 2.34.
            // An empty group sums to 0, which gives 0.00, not null.
            reportRow.CustomsValue = Math.Round(taxLinesA.Sum(x => x.AdValoremTaxBaseAmount) * conversionFactor, 2, MidpointRounding.AwayFromZero);
            reportRow.ValueForVat = Math.Round(taxLinesB.Sum(x => x.AdValoremTaxBaseAmount) * conversionFactor, 2, MidpointRounding.AwayFromZero);

            reportRow.Duty = Math.Round(taxLinesA.Sum(x => x.PaymentTaxAssessedAmount) * conversionFactor, 2, MidpointRounding.AwayFromZero);
            reportRow.DutyPaid = Math.Round(taxLinesA.Sum(x => x.PaymentAmount) * conversionFactor, 2, MidpointRounding.AwayFromZero);
            // A rate is reported only when it is unambiguous. Zero lines give null through
            // FirstOrDefault, one line gives its rate, and two or more lines give null.
            reportRow.DutyRate = taxLinesA.Count <= 1 ? taxLinesA.FirstOrDefault()?.TaxRate : null;

            reportRow.Vat = Math.Round(taxLinesB.Sum(x => x.PaymentTaxAssessedAmount) * conversionFactor, 2, MidpointRounding.AwayFromZero);
            reportRow.VatPaid = Math.Round(taxLinesB.Sum(x => x.PaymentAmount) * conversionFactor, 2, MidpointRounding.AwayFromZero);
            reportRow.VatRate = taxLinesB.Count <= 1 ? taxLinesB.FirstOrDefault()?.TaxRate : null;

            // Other revenue has no rate field, because its lines can mix several type codes.
            reportRow.OtherRevenue = Math.Round(taxLinesOther.Sum(x => x.PaymentTaxAssessedAmount) * conversionFactor, 2, MidpointRounding.AwayFromZero);
            reportRow.OtherRevenuePaid = Math.Round(taxLinesOther.Sum(x => x.PaymentAmount) * conversionFactor, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Copies the item's classification, origin, value and mass fields onto the row.
        /// </summary>
        private void MapReportRowFromCdsDeclarationItem(CdsWorksheetReportRow reportRow, ICdsDeclarationItem item)
        {
            reportRow.ItemNumber = item.ItemNumber;

            // Only the first additional procedure code is appended to the main code. For example,
            // "4000" plus a first code "C07" gives "4000C07". With no additional codes, the
            // interpolation adds an empty string and leaves the main code alone.
            var additionalProcedureCode = item.AdditionalProcedureCodes?.FirstOrDefault()?.Code;
            reportRow.ProcedureCode = $"{item.ProcedureCode}{additionalProcedureCode}";
            // The remaining additional codes, from the second onward, go into their own list. A
            // null source gives an empty list, never null.
            reportRow.AdditionalProcedureCodes = item.AdditionalProcedureCodes?.Skip(1).Select(x => x.Code).ToList() ?? new List<string>();

            reportRow.CommodityCode = item.CommodityCode;
            // A null source list becomes an empty list, so readers of the row can iterate without
            // a null check.
            reportRow.AdditionalCommodityCodes = item.CommodityAdditionalCodes?.Select(x => x.Code).ToList() ?? new List<string>();
            reportRow.SupplementaryUnits = item.SupplementaryUnits;

            reportRow.OriginCountry = item.CountryOfOrigin;
            reportRow.CountryOfPreferentialOrigin = item.CountryPreferentialOrigin;
            reportRow.Preference = item.Preference;
            reportRow.Quota = item.Quota;

            reportRow.ItemPrice = item.ItemPrice;
            reportRow.StatisticalValue = item.StatisticalValue;

            reportRow.NetMass = item.NetMass;
            reportRow.GrossMass = item.GrossMass;

            reportRow.ValuationMethod = item.ValuationMethod;
            reportRow.ValuationIndicators = item.ValuationIndicators;
            reportRow.NatureOfTransaction = item.NatureOfTransaction;
            reportRow.CountryOfPreferentialOrigin = item.CountryPreferentialOrigin;
        }

        /// <summary>
        /// Only these three transitional values reach the report. TotalValue also drives the tax
        /// conversion factor.
        /// </summary>
        private void MapReportRowFromTransitionalRow(CdsWorksheetReportRow reportRow, IWorksheetTransitionalRowData transitionalRow)
        {
            reportRow.Quantity = transitionalRow.Quantity;
            reportRow.UnitPrice = transitionalRow.UnitPrice;
            reportRow.TotalValue = transitionalRow.TotalValue;
        }

        /// <summary>
        /// Copies the declaration header fields and then resolves the exchange rates, all keyed to
        /// the acceptance date.
        /// </summary>
        private void MapReportRowFromCdsDeclaration(CdsWorksheetReportRow reportRow, ICdsDeclaration cdsDeclaration)
        {
            reportRow.DeclarationType = cdsDeclaration.DeclarationType;
            reportRow.MovementReferenceNumber = cdsDeclaration.MovementReferenceNumber;
            reportRow.AcceptanceDate = cdsDeclaration.CdsAcceptanceDate;
            // With a part number, the reference reads as the UCR and the part joined by " / ", for
            // example "REF1 / 2". Without one, it is the bare UCR, which may itself be null.
            reportRow.DeclarationUniqueConsignmentReference = !string.IsNullOrEmpty(cdsDeclaration.DeclarationUcrPartNumber)
                                                                  ? string.Format(
                                                                      "{0} / {1}",
                                                                      cdsDeclaration.DeclarationUcr,
                                                                      cdsDeclaration.DeclarationUcrPartNumber)
                                                                  : cdsDeclaration.DeclarationUcr;
            reportRow.TraderReference = cdsDeclaration.TraderReference;
            reportRow.DeclarationStatus = cdsDeclaration.DeclarationStatus?.Description;

            // A representation of zero or below is treated as not set and reported as null instead
            // of "0".
            reportRow.Representation = cdsDeclaration.Representation > 0 ? cdsDeclaration.Representation.ToString() : null;
            reportRow.FirstDefermentNumber = cdsDeclaration.FirstDeferment;
            reportRow.SecondDefermentNumber = cdsDeclaration.SecondDeferment;
            reportRow.WarehouseIdentity = cdsDeclaration.WarehouseIdentity;
            reportRow.TransportIdentification = cdsDeclaration.TransportIdentityAtBorder;
            reportRow.TransportCountry = cdsDeclaration.TransportCountryAtBorder;
            reportRow.TransportMode = cdsDeclaration.BorderTransportMode?.ToString();
            reportRow.DispatchCountry = cdsDeclaration.DispatchCountry;
            reportRow.DestinationCountry = cdsDeclaration.DestinationCountry;
            reportRow.ExitOffice = cdsDeclaration.OfficeOfExit;
            reportRow.DeliveryTerms = cdsDeclaration.DeliveryTerms;
            reportRow.DeliveryTermsLocation = cdsDeclaration.DeliveryTermsLocation;
            reportRow.DeliveryTermsLocode = cdsDeclaration.DeliveryTermsUnLocation;
            reportRow.InvoiceCurrency = cdsDeclaration.InvoiceCurrency;

            // Rates are looked up only when an acceptance date exists, because the rate table is
            // filtered by validity dates. Without a date, InvoiceExchangeRate keeps its default.
            var acceptanceDate = cdsDeclaration.CdsAcceptanceDate;
            if (acceptanceDate != null)
            {
                reportRow.InvoiceExchangeRate = GetExchangeRateForCurrency(acceptanceDate.Value, cdsDeclaration.InvoiceCurrency);
            }

            var valueBuildUp = cdsDeclaration.ValueBuildUp;
            // Runs even when the acceptance date is null. The value-build-up amounts are still
            // copied, and only the rate lookups are skipped.
            MapValueBuildUpDataToReportRow(reportRow, valueBuildUp, acceptanceDate);
        }

        /// <summary>
        /// A null build-up leaves every freight, discount, insurance, other-charge and
        /// VAT-adjustment field at its default. Each amount is paired with its own currency and,
        /// when dated, its own exchange rate.
        /// </summary>
        private void MapValueBuildUpDataToReportRow(CdsWorksheetReportRow reportRow, ICdsValueBuildUp valueBuildUp, DateTime? acceptanceDate)
        {
            if (valueBuildUp != null)
            {
                reportRow.FreightApportionment = valueBuildUp.ApportionmentMode;
                reportRow.LoadingAirport = valueBuildUp.AirportOfLoading;
                reportRow.AirTransportCosts = valueBuildUp.AirTransportCosts;

                reportRow.FreightCharges = valueBuildUp.FreightCharges;
                reportRow.FreightChargesCurrency = valueBuildUp.FreightChargesCurrency;

                reportRow.DiscountCurrency = valueBuildUp.AllowableDiscountCurrency;
                reportRow.DiscountAmount = valueBuildUp.AllowableDiscountAmount;
                reportRow.DiscountPercent = valueBuildUp.AllowableDiscountPercentage;

                reportRow.InsuranceCurrency = valueBuildUp.InsuranceCurrency;
                reportRow.InsuranceAmount = valueBuildUp.Insurance;

                reportRow.OtherCurrency = valueBuildUp.OtherChargesCurrency;
                reportRow.OtherAmount = valueBuildUp.OtherCharges;

                reportRow.VatAdjustmentCurrency = valueBuildUp.VatAdjustmentCurrency;
                reportRow.VatAdjustmentAmount = valueBuildUp.VatAdjustment;

                // Each currency gets its own lookup, so up to five lookups can run per row, plus
                // one for the invoice currency.
                if (acceptanceDate != null)
                {
                    reportRow.FreightChargesExchangeRate = GetExchangeRateForCurrency(
                        acceptanceDate.Value,
                        valueBuildUp.FreightChargesCurrency);

                    reportRow.DiscountExchangeRate = GetExchangeRateForCurrency(acceptanceDate.Value, valueBuildUp.AllowableDiscountCurrency);
                    reportRow.InsuranceExchangeRate = GetExchangeRateForCurrency(acceptanceDate.Value, valueBuildUp.InsuranceCurrency);
                    reportRow.OtherExchangeRate = GetExchangeRateForCurrency(acceptanceDate.Value, valueBuildUp.OtherChargesCurrency);
                    reportRow.VatAdjustmentExchangeRate = GetExchangeRateForCurrency(acceptanceDate.Value, valueBuildUp.VatAdjustmentCurrency);
                }
            }
        }

        /// <summary>
        /// Returns null for a missing currency and 1 for GBP without any lookup. Any other currency
        /// uses the rate whose validity window contains the acceptance date.
        /// </summary>
        private decimal? GetExchangeRateForCurrency(DateTime acceptanceDate, string currency)
        {
            if (string.IsNullOrEmpty(currency))
            {
                return null;
            }

            if ("GBP".Equals(currency, StringComparison.OrdinalIgnoreCase))
            {
                return decimal.One;
            }

            // The template's first placeholder takes the currency and both {1} placeholders take
            // the acceptance date. ValidFrom must be strictly before the date, and ValidTo must be
            // null or strictly after it. A rate whose window starts exactly on the acceptance date
            // is therefore not selected.
            var rate = m_LookupService.GetSingleLookup<IExchangeRateLookup>(
                @"CurrencyCode = '{0}' AND ValidFrom < '{1}' AND (ValidTo IS NULL OR ValidTo > '{1}')",
                currency,
                acceptanceDate);

            // When no rate matches, the result is null rather than an exception.
            return rate?.Rate;
        }

        /// <summary>
        /// Copies the worksheet references and resolves the customer short code through an account
        /// lookup by id.
        /// </summary>
        private void MapReportRowFromWorksheetHeader(CdsWorksheetReportRow reportRow, ICdsWorksheetHeaderData worksheetHeader)
        {
            reportRow.WorksheetReference = worksheetHeader.WorksheetReference;
            reportRow.InvoiceNumber = worksheetHeader.InvoiceNumber;
            reportRow.PurchaseOrder = worksheetHeader.PurchaseOrderNumber;
            
            var customer = m_LookupService.GetSingleLookup<IAccountLookup>(@"Id = '{0}'", worksheetHeader.CustomerId);
            // An unmatched customer id leaves the short code null.
            reportRow.CustomerShortCode = customer?.ShortCode;
        }

        /// <summary>
        /// Copies the row's own fields and converts each nested collection into its report shape.
        /// Each collection helper returns a new, possibly empty list, and each party helper returns
        /// a non-null party.
        /// </summary>
        private void MapReportRowFromWorksheetRow(CdsWorksheetReportRow reportRow, ICdsWorksheetRowData worksheetRow)
        {
            reportRow.LineNumber = worksheetRow.LineNumber;
            reportRow.OrderNumber = worksheetRow.OrderNumber;
            reportRow.ProductCode = worksheetRow.ProductCode;
            reportRow.Sku = worksheetRow.Sku;
            reportRow.GoodsDescription = worksheetRow.GoodsDescription;
            reportRow.CusCode = worksheetRow.CusCode;
            // Each of the five party roles is mapped separately, and each may trigger its own
            // account lookup.
            reportRow.Exporter = MapWorksheetParty(worksheetRow.Exporter);
            reportRow.Seller = MapWorksheetParty(worksheetRow.Seller);
            reportRow.Buyer = MapWorksheetParty(worksheetRow.Buyer);
            reportRow.Consignee = MapWorksheetParty(worksheetRow.Consignee);
            reportRow.Consignor = MapWorksheetParty(worksheetRow.Consignor);
            reportRow.TaxLines = MapWorksheetTaxlines(worksheetRow.Taxlines);
            reportRow.Packages = MapWorksheetPackages(worksheetRow.Packages);
            reportRow.PreviousDocuments = MapWorksheetPreviousDocuments(worksheetRow.PreviousDocuments);
            reportRow.DocumentsAndCertificates = MapWorksheetDocuments(worksheetRow.DocumentCertificateAuthorisationReferences);
            reportRow.AdditionsAndDeductions = MapWorksheetAdditionsAndDeductions(worksheetRow.AdditionsAndDeductions);
            reportRow.AiStatements = MapWorksheetAiStatements(worksheetRow.AdditionalInformation);
            reportRow.AdditionalFiscalReferences = MapWorksheetFiscalReferences(worksheetRow.FiscalReferences);
            reportRow.SupplyChainActors = MapWorksheetSupplyChainActors(worksheetRow.SupplyChainActors);

            // Only the container numbers are kept, in their source order.
            reportRow.Containers = worksheetRow.Containers.Select(x => x.Number).ToList();
            reportRow.CustomerDefinedValues = MapCustomerDefinedValues(worksheetRow.CustomerDefinedInformation);
        }

        /// <summary>
        /// Like the other collection mappers below, a null source gives an empty list, and each
        /// source element becomes exactly one new report element in the same order.
        /// </summary>
        private IList<CustomerDefinedData> MapCustomerDefinedValues(IList<ICdsCustomerDefinedInformationData> customerDefinedInformation)
        {
            IList<CustomerDefinedData> result = new List<CustomerDefinedData>();
            if (customerDefinedInformation == null)
            {
                return result;
            }

            foreach (var ci in customerDefinedInformation)
            {
                var customDefinedValue = new CustomerDefinedData { Code = ci.Code, Value = ci.Value };
                result.Add(customDefinedValue);
            }

            return result;
        }

        /// <summary>
        /// Copies role and identifier for each actor, one report entry per source entry.
        /// </summary>
        private IList<CdsWorksheetReporSupplyChainActors> MapWorksheetSupplyChainActors(IList<ICdsSupplyChainActorData> worksheetRowSupplyChainActors)
        {
            IList<CdsWorksheetReporSupplyChainActors> result = new List<CdsWorksheetReporSupplyChainActors>();

            if (worksheetRowSupplyChainActors == null)
            {
                return result;
            }

            foreach (var supplyChainActor in worksheetRowSupplyChainActors)
            {
                var supplyChainActors = new CdsWorksheetReporSupplyChainActors
                {
                    Role = supplyChainActor.Role,
                    Identifier = supplyChainActor.Identifier
                };

                result.Add(supplyChainActors);
            }

            return result;
        }

        /// <summary>
        /// Copies role and identifier for each fiscal reference, in source order.
        /// </summary>
        private IList<CdsWorksheetReportAdditionalFiscalReferences> MapWorksheetFiscalReferences(IList<ICdsFiscalReferenceData> worksheetRowFiscalReferences)
        {
            IList<CdsWorksheetReportAdditionalFiscalReferences> result = new List<CdsWorksheetReportAdditionalFiscalReferences>();

            if (worksheetRowFiscalReferences == null)
            {
                return result;
            }

            foreach (var fiscalReference in worksheetRowFiscalReferences)
            {
                var additionalFiscalReference = new CdsWorksheetReportAdditionalFiscalReferences
                {
                    Role = fiscalReference.Role,
                    Identifier = fiscalReference.Identifier
                };
                result.Add(additionalFiscalReference);
            }

            return result;
        }

        private IList<CdsWorksheetReportAdditionalInformation> MapWorksheetAiStatements(IList<ICdsAdditionalInformationData> worksheetRowAdditionalInformation)
        {
            IList<CdsWorksheetReportAdditionalInformation> result = new List<CdsWorksheetReportAdditionalInformation>();

            if (worksheetRowAdditionalInformation == null)
            {
                return result;
            }

            foreach (var ai in worksheetRowAdditionalInformation)
            {
                var additionalInformationStatement = new CdsWorksheetReportAdditionalInformation
                {
                    Code = ai.Code,
                    Description = ai.Description
                };
                result.Add(additionalInformationStatement);
            }

            return result;
        }

        /// <summary>
        /// Keeps code, currency and amount together, so each amount stays tied to its own currency.
        /// </summary>
        private IList<CdsWorksheetReportAdditionsDeductions> MapWorksheetAdditionsAndDeductions(IList<ICdsAdditionsDeductionsData> worksheetRowAdditionsAndDeductions)
        {
            IList<CdsWorksheetReportAdditionsDeductions> result = new List<CdsWorksheetReportAdditionsDeductions>();

            if (worksheetRowAdditionsAndDeductions == null)
            {
                return result;
            }

            foreach (var ad in worksheetRowAdditionsAndDeductions)
            {
                var addDed = new CdsWorksheetReportAdditionsDeductions { Code = ad.Code, Currency = ad.Currency, Amount = ad.Amount };
                result.Add(addDed);
            }

            return result;
        }

        /// <summary>
        /// The report's Reference field is taken from the source Identifier.
        /// </summary>
        private IList<CdsWorksheetReportDocumentAndCertificate> MapWorksheetDocuments(IList<ICdsDocumentCertificateAuthorisationReferenceData> worksheetRowDocuments)
        {
            IList<CdsWorksheetReportDocumentAndCertificate> result = new List<CdsWorksheetReportDocumentAndCertificate>();

            if (worksheetRowDocuments == null)
            {
                return result;
            }

            foreach (var doc in worksheetRowDocuments)
            {
                var docCert = new CdsWorksheetReportDocumentAndCertificate
                {
                    Type = doc.Type,
                    Status = doc.Status,
                    Reference = doc.Identifier,
                    Unit = doc.Unit,
                    Quantity = doc.Quantity,
                    ValidityDate = doc.ValidityDate,
                    IssuingAuthority = doc.IssuingAuthority,
                    Reason = doc.Reason
                };
                result.Add(docCert);
            }

            return result;
        }

        private IList<CdsWorksheetReportPreviousDocument> MapWorksheetPreviousDocuments(IList<ICdsPreviousDocumentData> worksheetRowPreviousDocuments)
        {
            IList<CdsWorksheetReportPreviousDocument> result = new List<CdsWorksheetReportPreviousDocument>();

            if (worksheetRowPreviousDocuments == null)
            {
                return result;
            }

            foreach (var previousDocument in worksheetRowPreviousDocuments)
            {
                var prevDoc = new CdsWorksheetReportPreviousDocument
                {
                    Category = previousDocument.Category,
                    Type = previousDocument.Type,
                    Reference = previousDocument.Reference,
                    Identifier = previousDocument.Identifier
                };
                result.Add(prevDoc);
            }

            return result;
        }

        private IList<CdsWorksheetReportPackage> MapWorksheetPackages(IList<ICdsPackageData> worksheetRowPackages)
        {
            IList<CdsWorksheetReportPackage> result = new List<CdsWorksheetReportPackage>();

            if (worksheetRowPackages == null)
            {
                return result;
            }

            foreach (var package in worksheetRowPackages)
            {
                var pack = new CdsWorksheetReportPackage { Type = package.Type, Marks = package.Marks, Number = package.Number };
                result.Add(pack);
            }

            return result;
        }

        /// <summary>
        /// The report's MeasurementUnit is taken from SpecificTaxMeasure and its Currency from
        /// TaxBaseCurrency. The other values are copied one to one.
        /// </summary>
        private IList<CdsWorksheetReportTaxLine> MapWorksheetTaxlines(IList<ICdsTaxlineData> worksheetRowTaxlines)
        {
            IList<CdsWorksheetReportTaxLine> result = new List<CdsWorksheetReportTaxLine>();

            if (worksheetRowTaxlines == null)
            {
                return result;
            }

            foreach (var taxLine in worksheetRowTaxlines)
            {
                var taxLin = new CdsWorksheetReportTaxLine()
                                 {
                                     Type = taxLine.Type,
                                     MethodOfPayment = taxLine.MethodOfPayment,
                                     MeasurementUnit = taxLine.SpecificTaxMeasure,
                                     TaxBaseQuantity = taxLine.TaxBaseQuantity,
                                     Currency = taxLine.TaxBaseCurrency,
                                     TaxBaseAmount = taxLine.TaxBaseAmount,
                                     TaxPayable = taxLine.TaxPayable,
                                     Total = taxLine.Total
                                 };

                result.Add(taxLin);
            }

            return result;
        }

        /// <summary>
        /// Always returns a party object, never null, so every party field on the report row can be
        /// read directly.
        /// </summary>
        private CdsWorksheetReportParty MapWorksheetParty(ICdsDeclarationPartyData party)
        {
            var wrkP = new CdsWorksheetReportParty();

            // A null party gives an empty party with all fields unset and no lookup.
            if (party == null)
            {
                return wrkP;
            }

            wrkP.Eori = party.IdentificationNumber;
            wrkP.Country = party.Country;
            wrkP.Name = party.Name;
            wrkP.Street = party.Street;
            wrkP.City = party.City;
            wrkP.PostCode = party.PostCode;

            // The account lookup runs only when the party is linked to an account. An id that
            // matches no account leaves the short code and external id null.
            if (party.AssociatedAccountId.HasValue)
            {
                var account = m_LookupService.GetSingleLookup<IAccountLookup>(@"Id = '{0}'", party.AssociatedAccountId.Value);
                wrkP.ShortCode = account?.ShortCode;
                wrkP.ExternalId = account?.ExternalId;
            }

            return wrkP;
        }
    }
}

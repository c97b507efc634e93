/*
 * Turns worksheet report rows into display view objects, one view object per input row.
 * MapWorksheetReportDetails splits the rows into those missing a declaration reference or item
 * number and those that have both. It orders and groups the second set so that DoMapping knows
 * whether a row is the first of its declaration and the first of its item. DoMapping copies the
 * per-row fields on every row, copies header-level and item-level amounts only on those first
 * rows, and calls the list and party builders. Each builder turns a nested list or party into one
 * display string, or null when there is nothing to show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects
{
    /// <summary>
    /// Holds no state, and every method reads only its arguments, so one instance can map any
    /// number of report lists.
    /// </summary>
    class CdsWorksheetReportViewObjectMapperImpl
    {
        /// <summary>
        /// Returns a new list with exactly one view object per input row: ungrouped rows first in
        /// LineNumber order, then the grouped rows. The two Where filters are exact complements, so
        /// each row lands in exactly one loop. A null argument throws ArgumentNullException from
        /// the first Where.
        /// </summary>
        public IList<CdsWorksheetReportRowViewObject> MapWorksheetReportDetails(IList<CdsWorksheetReportRow> worksheetReportDetails)
        {
            IList<CdsWorksheetReportRowViewObject> viewObjects = new List<CdsWorksheetReportRowViewObject>();

            //Map all the invoice records (ie less than the declaration level) - have to do this as do not have the commodity code to group by
            //so can not do all records
            foreach (var worksheetReportDetail in worksheetReportDetails.Where(x => string.IsNullOrEmpty(x.DeclarationUniqueConsignmentReference) || !x.ItemNumber.HasValue).OrderBy(x => x.LineNumber))
            {
                // Both flags are false here, so every ungrouped row carries its own header-level
                // and item-level values, as there is no group to share them with.
                viewObjects.Add(DoMapping(worksheetReportDetail, false, false));
            }

            foreach (var invoiceGroup in worksheetReportDetails.Where(x => x.ItemNumber.HasValue && !string.IsNullOrEmpty(x.DeclarationUniqueConsignmentReference)).GroupBy(x => x.DeclarationUniqueConsignmentReference).ToList())
            {
                // Set once per declaration reference, so only the first row of its lowest item
                // number gets the header-level values.
                bool hasDeclarationHeaderBeenMapped = false;
                // Ascending item number decides which row counts as the declaration's first.
                foreach (var declarationGroup in invoiceGroup.GroupBy(x => x.ItemNumber.Value).OrderBy(x => x.Key).ToList())
                {
                    // Reset for each item group, so the first line of every item carries ItemPrice
                    // and StatisticalValue.
                    bool hasItemBeenMapped = false;
                    // Lines within an item are taken in LineNumber order, so the lowest line
                    // number receives the item and header values.
                    foreach (var worksheetReportDetail in declarationGroup.OrderBy(x => x.LineNumber).ToList())
                    {
                        viewObjects.Add(DoMapping(worksheetReportDetail, hasDeclarationHeaderBeenMapped, hasItemBeenMapped));
                        // Both flags flip after the first row is added. Later rows in the group
                        // leave those fields at their defaults, so those amounts appear once per
                        // declaration or item instead of on every line.
                        hasItemBeenMapped = true;
                        hasDeclarationHeaderBeenMapped = true;

                    }

                }

            }

            // The input list and its rows are only read; the returned list is built fresh on each
            // call.
            return viewObjects;
        }

        /// <summary>
        /// Builds one view object from one row. The two flags choose whether header-level and
        /// item-level values are copied or left at the view object's defaults (null for reference
        /// types); all remaining fields are copied on every row.
        /// </summary>
        private CdsWorksheetReportRowViewObject DoMapping(CdsWorksheetReportRow cdsWorksheetReportRow, bool hasDeclarationHeaderBeenMapped, bool hasItemBeenMapped)
        {
            CdsWorksheetReportRowViewObject viewObject = new CdsWorksheetReportRowViewObject();

            // We set all the common values on the first declaration line.
            if (!hasDeclarationHeaderBeenMapped)
            {
                MapHeaderLevelReportDataForFirstHeaderRowWhichHasNotBeenMapped(cdsWorksheetReportRow, viewObject);
            }

            // Item-level values go only on the first line of each item; when the flag is true they
            // stay unset.
            if ( !hasItemBeenMapped )
            {
                MapItemLevelReportDataForFirstItemRowWhichHasNotBeenMapped(cdsWorksheetReportRow, viewObject);
            }


            viewObject.WorksheetReference = cdsWorksheetReportRow.WorksheetReference;
            viewObject.InvoiceNumber = cdsWorksheetReportRow.InvoiceNumber;
            viewObject.PurchaseOrder = cdsWorksheetReportRow.PurchaseOrder;
            viewObject.DeliveryTerms = cdsWorksheetReportRow.DeliveryTerms;
            viewObject.LineNumber = cdsWorksheetReportRow.LineNumber;
            viewObject.OrderNumber = cdsWorksheetReportRow.OrderNumber;
            viewObject.ProductCode = cdsWorksheetReportRow.ProductCode;
            viewObject.Sku = cdsWorksheetReportRow.Sku;
            viewObject.DeclarationType = cdsWorksheetReportRow.DeclarationType;
            viewObject.MovementReferenceNumber = cdsWorksheetReportRow.MovementReferenceNumber;
            viewObject.AcceptanceDate = cdsWorksheetReportRow.AcceptanceDate;
            viewObject.Quantity = cdsWorksheetReportRow.Quantity;
            viewObject.UnitPrice = cdsWorksheetReportRow.UnitPrice;
            viewObject.TotalValue = cdsWorksheetReportRow.TotalValue;
            viewObject.DeliveryTermsLocode = cdsWorksheetReportRow.DeliveryTermsLocode;
            viewObject.DeliveryTermsLocation = cdsWorksheetReportRow.DeliveryTermsLocation;
            viewObject.CustomerShortCode = cdsWorksheetReportRow.CustomerShortCode;
            viewObject.LineOrderNumber = cdsWorksheetReportRow.LineOrderNumber;
            viewObject.DeclarationStatus = cdsWorksheetReportRow.DeclarationStatus;
            viewObject.InvoiceAmount = cdsWorksheetReportRow.InvoiceAmount;
            viewObject.CustomsValue = cdsWorksheetReportRow.CustomsValue;
            viewObject.ValueForVat = cdsWorksheetReportRow.ValueForVat;
            viewObject.Duty = cdsWorksheetReportRow.Duty;
            viewObject.DutyPaid = cdsWorksheetReportRow.DutyPaid;
            viewObject.DutyRate = cdsWorksheetReportRow.DutyRate;
            viewObject.Vat = cdsWorksheetReportRow.Vat;
            viewObject.VatPaid = cdsWorksheetReportRow.VatPaid;
            viewObject.VatRate = cdsWorksheetReportRow.VatRate;
            viewObject.OtherRevenue = cdsWorksheetReportRow.OtherRevenue;
            viewObject.OtherRevenuePaid = cdsWorksheetReportRow.OtherRevenuePaid;
            viewObject.ItemNumber = cdsWorksheetReportRow.ItemNumber;
            viewObject.ProcedureCode = cdsWorksheetReportRow.ProcedureCode;
            // Code lists become bracketed strings such as "[X], [Y]", or null when the list is
            // missing or empty.
            viewObject.AdditionalProcedureCodes = BuildProcedureAdditionalCodeString(cdsWorksheetReportRow.AdditionalProcedureCodes);
            viewObject.CommodityCode = cdsWorksheetReportRow.CommodityCode;
            viewObject.AdditionalCommodityCodes = BuildAdditionalCommodityCodeString(cdsWorksheetReportRow.AdditionalCommodityCodes);
            viewObject.SupplementaryUnits = cdsWorksheetReportRow.SupplementaryUnits;
            viewObject.OriginCountry = cdsWorksheetReportRow.OriginCountry;
            viewObject.Preference = cdsWorksheetReportRow.Preference;
            viewObject.Quota = cdsWorksheetReportRow.Quota;
            viewObject.SerialNumber = cdsWorksheetReportRow.SerialNumber;
            viewObject.CusCode = cdsWorksheetReportRow.CusCode;
            viewObject.CountryOfPreferentialOrigin = cdsWorksheetReportRow.CountryOfPreferentialOrigin;
            viewObject.GoodsDescription = cdsWorksheetReportRow.GoodsDescription;
            viewObject.GrossMass = cdsWorksheetReportRow.GrossMass;
            viewObject.ValuationMethod = cdsWorksheetReportRow.ValuationMethod;
            viewObject.ValuationIndicators = cdsWorksheetReportRow.ValuationIndicators;
            viewObject.NatureOfTransaction = cdsWorksheetReportRow.NatureOfTransaction;
            viewObject.NetMass = cdsWorksheetReportRow.NetMass;
            viewObject.Representation = cdsWorksheetReportRow.Representation;
            viewObject.DeclarationUniqueConsignmentReference = cdsWorksheetReportRow.DeclarationUniqueConsignmentReference;
            viewObject.TraderReference = cdsWorksheetReportRow.TraderReference;
            viewObject.FirstDefermentNumber = cdsWorksheetReportRow.FirstDefermentNumber;
            viewObject.SecondDefermentNumber = cdsWorksheetReportRow.SecondDefermentNumber;
            viewObject.WarehouseIdentity = cdsWorksheetReportRow.WarehouseIdentity;
            viewObject.TransportIdentification = cdsWorksheetReportRow.TransportIdentification;
            viewObject.TransportCountry = cdsWorksheetReportRow.TransportCountry;
            viewObject.TransportMode = cdsWorksheetReportRow.TransportMode;
            viewObject.DispatchCountry = cdsWorksheetReportRow.DispatchCountry;
            viewObject.DestinationCountry = cdsWorksheetReportRow.DestinationCountry;
            viewObject.ExitOffice = cdsWorksheetReportRow.ExitOffice;
            viewObject.LoadingAirport = cdsWorksheetReportRow.LoadingAirport;
            viewObject.FreightApportionment = cdsWorksheetReportRow.FreightApportionment;

            // Nested lists and parties are stored as display strings, so after these two calls the
            // view object holds no nested collections.
            MapWorksheetRowItemLists(cdsWorksheetReportRow, viewObject);

            MapWorksheetRowItemParties(cdsWorksheetReportRow, viewObject);

            return viewObject;
        }

        /// <summary>
        /// Each party becomes "Name Eori" text, or null when neither part is present; see
        /// BuildPartyDetails.
        /// </summary>
        private void MapWorksheetRowItemParties(CdsWorksheetReportRow cdsWorksheetReportRow, CdsWorksheetReportRowViewObject viewObject)
        {
            viewObject.Seller = BuildPartyDetails(cdsWorksheetReportRow.Seller);
            viewObject.Buyer = BuildPartyDetails(cdsWorksheetReportRow.Buyer);
            viewObject.Exporter = BuildPartyDetails(cdsWorksheetReportRow.Exporter);
            viewObject.Consignee = BuildPartyDetails(cdsWorksheetReportRow.Consignee);
            viewObject.Consignor = BuildPartyDetails(cdsWorksheetReportRow.Consignor);
        }

        private void MapWorksheetRowItemLists(CdsWorksheetReportRow cdsWorksheetReportRow, CdsWorksheetReportRowViewObject viewObject)
        {
            // Every list builder returns null for a null or empty list, so the view object holds
            // null rather than "[]" when nothing exists.
            viewObject.Packages = BuildItemPackages(cdsWorksheetReportRow.Packages);
            viewObject.TaxLines = BuildTaxLines(cdsWorksheetReportRow.TaxLines);
            viewObject.DocumentsAndCertificates = BuildDocumentsAndCertificates(cdsWorksheetReportRow.DocumentsAndCertificates);
            viewObject.AdditionalFiscalReferences = BuildAdditionalFiscalReferences(cdsWorksheetReportRow.AdditionalFiscalReferences);
            viewObject.Containers = BuildContainers(cdsWorksheetReportRow.Containers);
            viewObject.AiStatements = BuildAiStatements(cdsWorksheetReportRow.AiStatements);
            viewObject.PreviousDocuments = BuildPreviousDocuments(cdsWorksheetReportRow.PreviousDocuments);
            viewObject.AdditionsAndDeductions = BuildAdditionsAndDeductions(cdsWorksheetReportRow.AdditionsAndDeductions);
            viewObject.SupplyChainActors = BuildSupplyChainActors(cdsWorksheetReportRow.SupplyChainActors);
            viewObject.CustomerDefinedValues = BuildCustomerDefinedValues(cdsWorksheetReportRow.CustomerDefinedValues);
        }

        /// <summary>
        /// Called only for the first row of an item group and for each ungrouped row.
        /// </summary>
        private static void MapItemLevelReportDataForFirstItemRowWhichHasNotBeenMapped(CdsWorksheetReportRow cdsWorksheetReportRow, CdsWorksheetReportRowViewObject viewObject)
        {
            viewObject.ItemPrice = cdsWorksheetReportRow.ItemPrice;
            viewObject.StatisticalValue = cdsWorksheetReportRow.StatisticalValue;
        }

        /// <summary>
        /// Called only for the first row of a declaration reference and for each ungrouped row. It
        /// covers invoice, freight, discount, insurance, other and VAT adjustment amounts together
        /// with their currencies and rates.
        /// </summary>
        private static void MapHeaderLevelReportDataForFirstHeaderRowWhichHasNotBeenMapped(CdsWorksheetReportRow cdsWorksheetReportRow, CdsWorksheetReportRowViewObject viewObject)
        {
            viewObject.InvoiceCurrency = cdsWorksheetReportRow.InvoiceCurrency;
            viewObject.InvoiceExchangeRate = cdsWorksheetReportRow.InvoiceExchangeRate;
            viewObject.AirTransportCosts = cdsWorksheetReportRow.AirTransportCosts;
            viewObject.FreightCharges = cdsWorksheetReportRow.FreightCharges;
            viewObject.FreightChargesCurrency = cdsWorksheetReportRow.FreightChargesCurrency;
            viewObject.FreightChargesExchangeRate = cdsWorksheetReportRow.FreightChargesExchangeRate;
            viewObject.DiscountAmount = cdsWorksheetReportRow.DiscountAmount;
            viewObject.DiscountCurrency = cdsWorksheetReportRow.DiscountCurrency;
            viewObject.DiscountExchangeRate = cdsWorksheetReportRow.DiscountExchangeRate;
            viewObject.DiscountPercent = cdsWorksheetReportRow.DiscountPercent;
            viewObject.InsuranceCurrency = cdsWorksheetReportRow.InsuranceCurrency;
            viewObject.InsuranceAmount = cdsWorksheetReportRow.InsuranceAmount;
            viewObject.InsuranceExchangeRate = cdsWorksheetReportRow.InsuranceExchangeRate;
            viewObject.OtherCurrency = cdsWorksheetReportRow.OtherCurrency;
            viewObject.OtherAmount = cdsWorksheetReportRow.OtherAmount;
            viewObject.OtherExchangeRate = cdsWorksheetReportRow.OtherExchangeRate;
            viewObject.VatAdjustmentCurrency = cdsWorksheetReportRow.VatAdjustmentCurrency;
            viewObject.VatAdjustmentAmount = cdsWorksheetReportRow.VatAdjustmentAmount;
            viewObject.VatAdjustmentExchangeRate = cdsWorksheetReportRow.VatAdjustmentExchangeRate;
        }

        /// <summary>
        /// Returns null when the party is missing or has neither a name nor an EORI. Otherwise it
        /// joins the non-empty parts with one space: name "X" and EORI "Y" give "X Y", and a name
        /// alone gives "X".
        /// </summary>
        private string BuildPartyDetails(CdsWorksheetReportParty party)
        {
            if (party == null
                || (string.IsNullOrEmpty(party.Name)
                    && string.IsNullOrEmpty(party.Eori)))
            {
                return null;
            }

            IList<string> tempList = new List<string>();

            StringBuilder sb2 = new StringBuilder();
            if (!string.IsNullOrEmpty(party.Name))
            {
                sb2.Append(sb2.Length > 0 ? " " : "");
                sb2.Append(party.Name);
            }

            if (!string.IsNullOrEmpty(party.Eori))
            {
                // The space is added only when something was written before, so parts never start
                // with a space or get a doubled one; every builder below uses the same guard.
                sb2.Append(sb2.Length > 0 ? " " : "");
                sb2.Append(party.Eori);
            }

            // The list holds a single entry that is joined with an empty separator, so the
            // returned text equals the string built above.
            tempList.Add(sb2.ToString());

            StringBuilder sb = new StringBuilder();
            sb.Append(string.Join("", tempList));

            return sb.ToString();
        }

        /// <summary>
        /// Each value becomes "Code Value" with empty parts skipped. An entry with both parts empty
        /// still appears as "[]", so entries "C1 v" and an empty one give "[C1 v], []".
        /// </summary>
        private string BuildCustomerDefinedValues(IList<CustomerDefinedData> customerDefinedValues)
        {
            if (customerDefinedValues == null || !customerDefinedValues.Any())
            {
                return null;
            }

            IList<string> tempList = new List<string>();

            foreach (var value in customerDefinedValues)
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(value.Code))
                {
                    sb.Append(value.Code);
                }

                if (!string.IsNullOrEmpty(value.Value))
                {
                    // Value follows Code after one space, or stands alone when Code is empty.
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Value);
                }

                tempList.Add(sb.ToString());
            }

            // Join puts "], [" between entries and the outer brackets close the first and last
            // one: entries "A" and "B 2" give "[A], [B 2]", and a single entry "A" gives "[A]".
            StringBuilder stringBuilder = new StringBuilder("[");
            stringBuilder.Append(string.Join("], [", tempList));
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Each actor becomes "Role Identifier" with empty parts skipped, in the same bracketed
        /// list format; null or empty input returns null.
        /// </summary>
        private string BuildSupplyChainActors(IList<CdsWorksheetReporSupplyChainActors> supplyChainActors)
        {
            if (supplyChainActors == null || !supplyChainActors.Any())
            {
                return null;
            }

            IList<string> tempList = new List<string>();

            foreach (var value in supplyChainActors)
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(value.Role))
                {
                    sb.Append(value.Role);
                }

                if (!string.IsNullOrEmpty(value.Identifier))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Identifier);
                }

                tempList.Add(sb.ToString());
            }

            StringBuilder stringBuilder = new StringBuilder("[");
            stringBuilder.Append(string.Join("], [", tempList));
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Each entry becomes "Code Currency Amount". Code or currency is skipped when empty, but
        /// an amount is always written.
        /// </summary>
        private string BuildAdditionsAndDeductions(IList<CdsWorksheetReportAdditionsDeductions> additionsAndDeductions)
        {
            if (additionsAndDeductions == null || !additionsAndDeductions.Any())
            {
                return null;
            }

            IList<string> tempList = new List<string>();

            foreach (var value in additionsAndDeductions)
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(value.Code))
                {
                    sb.Append(value.Code);
                }

                if (!string.IsNullOrEmpty(value.Currency))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Currency);
                }

                //Always show amount
                if (value.Amount.HasValue)
                {
                    // Example: code "C1", no currency and amount 12.5 give "C1 12.50"; an entry
                    // with nothing set gives "0.00".
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Amount.Value.ToString("0.00"));
                }
                else
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append("0.00");
                }

                tempList.Add(sb.ToString());
            }

            StringBuilder stringBuilder = new StringBuilder("[");
            stringBuilder.Append(string.Join("], [", tempList));
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Each document becomes "Category Type Reference Identifier" with empty parts dropped, so
        /// a part's position alone doesn't show which field it came from.
        /// </summary>
        private string BuildPreviousDocuments(IList<CdsWorksheetReportPreviousDocument> previousDocuments)
        {
            if (previousDocuments == null || !previousDocuments.Any())
            {
                return null;
            }

            IList<string> tempList = new List<string>();

            foreach (var value in previousDocuments)
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(value.Category))
                {
                    sb.Append(value.Category);
                }

                if (!string.IsNullOrEmpty(value.Type))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Type);
                }

                if (!string.IsNullOrEmpty(value.Reference))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Reference);
                }

                if (!string.IsNullOrEmpty(value.Identifier))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Identifier);
                }

                tempList.Add(sb.ToString());
            }

            StringBuilder stringBuilder = new StringBuilder("[");
            stringBuilder.Append(string.Join("], [", tempList));
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Each statement becomes "Code Description", in the same bracketed format and with the
        /// same null rule.
        /// </summary>
        private string BuildAiStatements(IList<CdsWorksheetReportAdditionalInformation> aiStatements)
        {
            if (aiStatements == null || !aiStatements.Any())
            {
                return null;
            }

            IList<string> tempList = new List<string>();

            foreach (var value in aiStatements)
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(value.Code))
                {
                    sb.Append(value.Code);
                }

                if (!string.IsNullOrEmpty(value.Description))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Description);
                }

                tempList.Add(sb.ToString());
            }

            StringBuilder stringBuilder = new StringBuilder("[");
            stringBuilder.Append(string.Join("], [", tempList));
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Container strings are joined as they stand, e.g. "[C1], [C2]"; string.Join writes a null
        /// entry as empty text, which gives "[]".
        /// </summary>
        private string BuildContainers(IList<string> containers)
        {
            if (containers == null || !containers.Any())
            {
                return null;
            }

            StringBuilder stringBuilder = new StringBuilder("[");
            stringBuilder.Append(string.Join("], [", containers.Select(x => x)));
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Each reference becomes "Role Identifier" with empty parts skipped.
        /// </summary>
        private string BuildAdditionalFiscalReferences(IList<CdsWorksheetReportAdditionalFiscalReferences> additionalFiscalReferences)
        {
            if (additionalFiscalReferences == null || !additionalFiscalReferences.Any())
            {
                return null;
            }

            IList<string> tempList = new List<string>();

            foreach (var value in additionalFiscalReferences)
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(value.Role))
                {
                    sb.Append(value.Role);
                }

                if (!string.IsNullOrEmpty(value.Identifier))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Identifier);
                }

                tempList.Add(sb.ToString());
            }

            StringBuilder stringBuilder = new StringBuilder("[");
            stringBuilder.Append(string.Join("], [", tempList));
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Each document writes up to eight parts in fixed order: type, status, reference, unit,
        /// quantity, validity date, issuing authority and reason. Missing parts are skipped without
        /// a placeholder.
        /// </summary>
        private string BuildDocumentsAndCertificates(IList<CdsWorksheetReportDocumentAndCertificate> documentsAndCertificates)
        {
            if (documentsAndCertificates == null || !documentsAndCertificates.Any())
            {
                return null;
            }

            IList<string> tempList = new List<string>();

            foreach (var value in documentsAndCertificates)
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(value.Type))
                {
                    sb.Append(value.Type);
                }

                if (!string.IsNullOrEmpty(value.Status))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Status);
                }

                if (!string.IsNullOrEmpty(value.Reference))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Reference);
                }

                if (!string.IsNullOrEmpty(value.Unit))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Unit);
                }

                if (value.Quantity.HasValue)
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    // Quantity is written with its type's default formatting under the current
                    // culture, not padded to two decimals like the amounts elsewhere.
                    sb.Append(value.Quantity.Value);
                }

                if (value.ValidityDate.HasValue)
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    // "d" is the current culture's short date pattern, so this text varies with
                    // the machine's regional settings.
                    sb.Append(value.ValidityDate.Value.ToString("d"));
                }

                if (!string.IsNullOrEmpty(value.IssuingAuthority))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.IssuingAuthority);
                }

                if (!string.IsNullOrEmpty(value.Reason))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Reason);
                }

                tempList.Add(sb.ToString());
            }

            StringBuilder stringBuilder = new StringBuilder("[");
            stringBuilder.Append(string.Join("], [", tempList));
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Each tax line writes type, payment method, measurement unit, base quantity, currency,
        /// base amount and tax payable in that order, skipping missing ones; numbers get two
        /// decimals.
        /// </summary>
        private string BuildTaxLines(IList<CdsWorksheetReportTaxLine> taxLines)
        {
            if (taxLines == null || !taxLines.Any())
            {
                return null;
            }

            IList<string> tempList = new List<string>();

            foreach (var value in taxLines)
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(value.Type))
                {
                    sb.Append(value.Type);
                }

                if (!string.IsNullOrEmpty(value.MethodOfPayment))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.MethodOfPayment);
                }

                if (!string.IsNullOrEmpty(value.MeasurementUnit))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.MeasurementUnit);
                }

                if (value.TaxBaseQuantity.HasValue)
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    // Example: a base quantity of 3 gives "3.00"; the decimal separator comes from
                    // the current culture.
                    sb.Append(value.TaxBaseQuantity.Value.ToString("0.00"));
                }

                if (!string.IsNullOrEmpty(value.Currency))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.Currency);
                }

                if (value.TaxBaseAmount.HasValue)
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.TaxBaseAmount.Value.ToString("0.00"));
                }

                if (value.TaxPayable.HasValue)
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(value.TaxPayable.Value.ToString("0.00"));
                }

                tempList.Add(sb.ToString());
            }

            StringBuilder stringBuilder = new StringBuilder("[");
            stringBuilder.Append(string.Join("], [", tempList));
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Each package becomes "Type Number Marks"; type and marks are skipped when empty.
        /// </summary>
        private string BuildItemPackages(IList<CdsWorksheetReportPackage> packages)
        {
            if (packages == null || !packages.Any())
            {
                return null;
            }

            IList<string> tempList = new List<string>();

            foreach (var p in packages)
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(p.Type))
                {
                    sb.Append(p.Type);
                }

                // Number has no emptiness check, so it is written on every entry, with a leading
                // space only when a type was written.
                sb.Append(sb.Length > 0 ? " " : "");
                sb.Append(p.Number);

                if (!string.IsNullOrEmpty(p.Marks))
                {
                    sb.Append(sb.Length > 0 ? " " : "");
                    sb.Append(p.Marks);
                }

                tempList.Add(sb.ToString());
            }

            StringBuilder stringBuilder = new StringBuilder("[");
            stringBuilder.Append(string.Join("], [", tempList));
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Procedure codes are joined in input order as "[a], [b]"; null or empty input gives null.
        /// </summary>
        private string BuildProcedureAdditionalCodeString(IList<string> procedureCodes)
        {
            if (procedureCodes == null || !procedureCodes.Any())
            {
                return null;
            }

            StringBuilder stringBuilder = new StringBuilder("[");
            stringBuilder.Append(string.Join("], [", procedureCodes.Select(x => x.ToString())));
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Uses the same bracketed format and null rule as the procedure codes, applied to the
        /// additional commodity codes.
        /// </summary>
        private string BuildAdditionalCommodityCodeString(IList<string> commodityAdditionalCodes)
        {
            if (commodityAdditionalCodes == null || !commodityAdditionalCodes.Any())
            {
                return null;
            }

            StringBuilder stringBuilder = new StringBuilder("[");
            stringBuilder.Append(string.Join("], [", commodityAdditionalCodes.Select(x => x.ToString())));
            stringBuilder.Append("]");

            return stringBuilder.ToString();
        }
    }
}

/*
 * Turns the tax and money segments of parsed customs response messages into two kinds of output:
 * entries on business-object responses (SadAcceptanceResponse, ItemResponse) and XML elements
 * under a given parent. Header methods add one tax line per tax segment and sum revenue into duty,
 * VAT and other-revenue totals. Item methods copy the optional monetary totals and then add the
 * item's tax lines. Each tax type, payment method, rate and override code string is resolved to a
 * stored entity through the response's PersistenceManager, one query per lookup.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using System.Collections.Generic;

    /// <summary>
    /// Handles the translation of embedded Edifact Tax segments into their corresponding BOM structures.
    /// </summary>
    internal static class TaxSegmentTranslator
    {
        #region Internal Methods

        /// <summary>
        /// Adds a tax line for every header tax segment, then replaces the response's three paid
        /// totals with sums built from segments that carry a payment method. Example: A00/100/E,
        /// B00/20/G, B00/30/E and 120/15/empty give DutyPaid 100, VatPaid 30 and OtherRevenuePaid
        /// 0.
        /// </summary>
        internal static void HandleHeaderTaxSegments(
            SadAcceptanceResponse sadAcceptanceResponse, CusresMessage message)
        {
            // A null collection leaves the response untouched, so earlier totals survive; an empty
            // one sets all three totals to zero.
            if (message.HeaderTaxAmounts == null) return;

            // Start at zero, not null, so a message with no paying segments still reports zero
            // totals.
            decimal? otherRevenuePaid = 0;
            decimal? dutyPaid = 0;
            decimal? vatPaid = 0;

            foreach (var segment in message.HeaderTaxAmounts)
            {
                // A tax line is created for every segment, whether or not it has a payment method,
                // so lines and totals can cover different segments.
                var taxLineResponse = sadAcceptanceResponse.AddNewTaxlineResponse();
                taxLineResponse.TaxRevenue = (decimal) segment.Revenue;
                taxLineResponse.TaxType = GetTaxtypeFromString(segment.TaxTypeCode,
                                                               sadAcceptanceResponse.PersistenceManager);
                taxLineResponse.TaxPaymentMethod = GetTaxPaymentMethodFromString(segment.MethodOfPayment,
                                                                                 sadAcceptanceResponse.
                                                                                     PersistenceManager);
                // Segments with a null or empty payment method get a tax line but add to no total.
                if (!string.IsNullOrEmpty(segment.MethodOfPayment))
                {
                    // Codes beginning with neither "A" nor "B" count as other revenue.
                    // StartsWith(string) is case-sensitive, so a lowercase "a" code lands here
                    // too.
                    if ((!segment.TaxTypeCode.StartsWith("A")) && (!segment.TaxTypeCode.StartsWith("B")))
                    {
                        otherRevenuePaid = otherRevenuePaid + (decimal)segment.Revenue;
                    }
                    else if (segment.TaxTypeCode.StartsWith("A"))
                    {
                        dutyPaid = dutyPaid + (decimal)segment.Revenue;
                    }
                    else if (segment.TaxTypeCode.StartsWith("B") && (!segment.MethodOfPayment.Equals("G", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        vatPaid = vatPaid + (decimal)segment.Revenue;
                    }
                }
            }

            // The totals are assigned once after the loop, overwriting any values already on the
            // response.
            sadAcceptanceResponse.OtherRevenuePaid = otherRevenuePaid;
            sadAcceptanceResponse.DutyPaid = dutyPaid;
            sadAcceptanceResponse.VatPaid = vatPaid;
        }

        /// <summary>
        /// Same flow as the Cusres overload, but each segment carries old and new totals. Both go
        /// on the tax line, while the paid totals are built only from the new totals.
        /// </summary>
        internal static void HandleHeaderTaxSegments(
            SadAcceptanceResponse sadAcceptanceResponse, UkcresMessage message)
        {
            if (message.HeaderTaxAmounts == null) return;

            decimal? otherRevenuePaid = 0;
            decimal? dutyPaid = 0;
            decimal? vatPaid = 0;

            foreach (var segment in message.HeaderTaxAmounts)
            {
                var taxLineResponse = sadAcceptanceResponse.AddNewTaxlineResponse();
                // The new total becomes the tax line's current revenue; the old total is kept
                // alongside it as the previous revenue.
                taxLineResponse.TaxRevenue = (decimal)segment.NewTotalRevenueAmount;
                taxLineResponse.PreviousTaxRevenue = (decimal) segment.OldTotalRevenueAmount;
                taxLineResponse.TaxType = GetTaxtypeFromString(segment.TaxType,
                                                               sadAcceptanceResponse.PersistenceManager);
                taxLineResponse.TaxPaymentMethod = GetTaxPaymentMethodFromString(segment.MethodOfPayment,
                                                                                 sadAcceptanceResponse.
                                                                                     PersistenceManager);
                if (!string.IsNullOrEmpty(segment.MethodOfPayment))
                {
                    if ((!segment.TaxType.StartsWith("A")) && (!segment.TaxType.StartsWith("B")))
                    {
                        // Only NewTotalRevenueAmount feeds the sums, so an amendment from 50 to 80
                        // adds 80, not the difference of 30.
                        otherRevenuePaid = otherRevenuePaid + (decimal)segment.NewTotalRevenueAmount;
                    }
                    else if (segment.TaxType.StartsWith("A"))
                    {
                        dutyPaid = dutyPaid + (decimal)segment.NewTotalRevenueAmount;
                    }
                    else if (segment.TaxType.StartsWith("B") && (!segment.MethodOfPayment.Equals("G", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        vatPaid = vatPaid + (decimal)segment.NewTotalRevenueAmount;
                    }
                }
            }

            sadAcceptanceResponse.OtherRevenuePaid = otherRevenuePaid;
            sadAcceptanceResponse.DutyPaid = dutyPaid;
            sadAcceptanceResponse.VatPaid = vatPaid;
        }

        /// <summary>
        /// Report variant: gathers tax segments from every document in the message into the one
        /// response. The totals therefore span all documents, e.g. duty segments of 40 and 60 in
        /// two documents give DutyPaid 100.
        /// </summary>
        internal static void HandleHeaderTaxSegments(
            SadAcceptanceResponse sadAcceptanceResponse, CusresReportMessage message)
        {
            // There is no early return here, so the totals are always overwritten, with zero when
            // no document has paying segments.
            decimal? otherRevenuePaid = 0;
            decimal? dutyPaid = 0;
            decimal? vatPaid = 0;

            // Documents and each document's TaxAmounts are iterated without a null check, so both
            // must be non-null.
            foreach (var t in message.Documents)
            {
                // The count check only skips empty collections; the inner loop would do nothing
                // for them anyway.
                if (t.TaxAmounts.Count > 0)
                {
                    foreach (var segment in t.TaxAmounts)
                    {
                        var taxLineResponse = sadAcceptanceResponse.AddNewTaxlineResponse();
                        taxLineResponse.TaxRevenue = (decimal)segment.Revenue;
                        taxLineResponse.TaxType = GetTaxtypeFromString(segment.TaxTypeCode,
                                                                       sadAcceptanceResponse.PersistenceManager);
                        taxLineResponse.TaxPaymentMethod = GetTaxPaymentMethodFromString(segment.MethodOfPayment,
                                                                                         sadAcceptanceResponse.
                                                                                             PersistenceManager);
                        if (!string.IsNullOrEmpty(segment.MethodOfPayment))
                        {
                            if ((!segment.TaxTypeCode.StartsWith("A")) && (!segment.TaxTypeCode.StartsWith("B")))
                            {
                                otherRevenuePaid = otherRevenuePaid + (decimal)segment.Revenue;
                            }
                            else if (segment.TaxTypeCode.StartsWith("A"))
                            {
                                dutyPaid = dutyPaid + (decimal)segment.Revenue;
                            }
                            else if (segment.TaxTypeCode.StartsWith("B") && (!segment.MethodOfPayment.Equals("G", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                vatPaid = vatPaid + (decimal)segment.Revenue;
                            }
                        }
                    }
                }
            }

            sadAcceptanceResponse.OtherRevenuePaid = otherRevenuePaid;
            sadAcceptanceResponse.DutyPaid = dutyPaid;
            sadAcceptanceResponse.VatPaid = vatPaid;
        }

        /// <summary>
        /// Writes the tax segments of all documents into one shared headerTaxlines element, so
        /// entries from different documents sit side by side with no document boundary.
        /// </summary>
        internal static void HandleHeaderTaxSegments(XElement header, CusresReportMessage message)
        {
            var headerTaxes = new XElement("headerTaxlines");

            foreach (var w in message.Documents)
            {
                PopulateFromHeaderTaxSegments(headerTaxes, w.TaxAmounts);
            }

            // The container is attached only after it has been filled, and it is attached even
            // when it holds no entries.
            header.Add(headerTaxes);
        }

        /// <summary>
        /// Builds the XML counterpart of the Cusres header totals without summing anything. Unlike
        /// the business-object overload, it has no early return, so HeaderTaxAmounts must be
        /// non-null here.
        /// </summary>
        internal static void HandleHeaderTaxSegments(XElement header, CusresMessage message)
        {
            var headerTaxes = new XElement("headerTaxlines");

            PopulateFromHeaderTaxSegments(headerTaxes, message.HeaderTaxAmounts);

            header.Add(headerTaxes);
        }

        /// <summary>
        /// Adds one taxlineDetails entry per segment, with revenue, tax type and payment method
        /// attributes. The revenue is formatted with "F2", so 12.5 becomes "12.50".
        /// </summary>
        private static void PopulateFromHeaderTaxSegments(XContainer elementToPopulate, IEnumerable<CusresHeaderTaxSegment> headerTaxSegments)
        {
            foreach (var segment in headerTaxSegments)
            {
                // Payment method is written even when empty, so segments the totals would skip
                // still show up in the XML.
                var attributes = new Dictionary<string, string>
                                     {
                                         {"revenue", segment.Revenue.ToString("F2")},
                                         {"taxType", segment.TaxTypeCode},
                                         {"paymentMethod", segment.MethodOfPayment}
                                     };
                XmlPopulator.PopulateElement(elementToPopulate, "taxlineDetails", attributes);
            }
        }

        /// <summary>
        /// Copies each optional monetary total onto the item only when its segment is present, so
        /// absent ones keep whatever the item already held. Then it adds the item's tax lines.
        /// </summary>
        internal static void HandleItemMonetaryValues(ItemResponse itemResponse, CusresCstSegment segment)
        {
            if (segment.Licence != null)
            {
                itemResponse.LicenseValue = (decimal) segment.Licence.Total;
            }

            if (segment.ValueForDuty != null)
            {
                itemResponse.CustomsValue = (decimal) segment.ValueForDuty.Total;
            }

            // DutyPayable only gates this value; the amount itself is the sum of item tax revenues
            // whose code starts with "A", ignoring case. For example, A00 12.34, a10 1.00 and B00
            // 5 give 13.34. The XML overload writes DutyPayable.Total instead, so the two outputs
            // can differ.
            if (segment.DutyPayable != null)
            {
                itemResponse.CustomsDuty = (decimal)segment.ItemTaxValues.Where(x => x.TaxTypeCode.StartsWith("A",StringComparison.InvariantCultureIgnoreCase)).Sum(y => y.RevenueAmount);
            }

            if (segment.ValueForVat != null)
            {
                itemResponse.ValueForVat = (decimal) segment.ValueForVat.Total;
            }

            if (segment.VatPayable != null)
            {
                itemResponse.VatPayable = (decimal) segment.VatPayable.Total;
            }

            if (segment.Price != null)
            {
                itemResponse.ItemPrice = (decimal) segment.Price.Total;
            }

            if (segment.StatisticalValue != null)
            {
                itemResponse.StatisticalValue = (decimal)segment.StatisticalValue.Total;
            }

            // Tax lines are added even when none of the monetary segments is present.
            HandleItemTaxlines(itemResponse, segment);
        }

        /// <summary>
        /// XML twin of the business-object overload. It writes each present total as a child
        /// carrying a two-decimal "value" attribute, then appends the itemTaxlines element.
        /// </summary>
        internal static void HandleItemMonetaryValues(XElement itemElement, CusresCstSegment segment)
        {
            if (segment.Licence != null)
            {
                XmlPopulator.PopulateElement(itemElement, "licenceValue", "value", segment.Licence.Total.ToString("F2"));
            }

            if (segment.ValueForDuty != null)
            {
                XmlPopulator.PopulateElement(itemElement, "customsValue", "value", segment.ValueForDuty.Total.ToString("F2"));
            }

            if (segment.DutyPayable != null)
            {
                // Here customs duty is the segment's own DutyPayable total rather than a sum of
                // "A" tax lines.
                XmlPopulator.PopulateElement(itemElement, "customsDuty", "value", segment.DutyPayable.Total.ToString("F2"));
            }

            if (segment.ValueForVat != null)
            {
                XmlPopulator.PopulateElement(itemElement, "valueForVat", "value", segment.ValueForVat.Total.ToString("F2"));
            }

            if (segment.VatPayable != null)
            {
                XmlPopulator.PopulateElement(itemElement, "vatPayable", "value", segment.VatPayable.Total.ToString("F2"));
            }

            if (segment.Price != null)
            {
                XmlPopulator.PopulateElement(itemElement, "itemPrice", "value", segment.Price.Total.ToString("F2"));
            }

            if (segment.StatisticalValue != null)
            {
                XmlPopulator.PopulateElement(itemElement, "statisticalValue", "value", segment.StatisticalValue.Total.ToString("F2"));
            }

            HandleItemTaxlines(itemElement, segment);
        }

        /// <summary>
        /// Builds one itemTaxlines element holding a taxlineDetails entry per item tax value and
        /// attaches it to the item once it is filled.
        /// </summary>
        private static void HandleItemTaxlines(XContainer itemElement, CusresCstSegment segment)
        {
            var taxLines = new XElement("itemTaxlines");

            foreach (var itemTaxValue in segment.ItemTaxValues)
            {
                var attributes = new Dictionary<string, string>
                                     {
                                         {"revenue", itemTaxValue.RevenueAmount.ToString("F2")},
                                         {"taxType", itemTaxValue.TaxTypeCode},
                                         {"paymentMethod", itemTaxValue.MethodOfPayment},
                                     };

                // Rate and override code attributes are added only when present, so entries can
                // differ in their attribute sets.
                if (itemTaxValue.TaxRateIdentifier != null)
                    attributes.Add("taxRate", itemTaxValue.TaxRateIdentifier);
                if (itemTaxValue.TaxTypeOverrideCode != null)
                    attributes.Add("taxOverrideCode", itemTaxValue.TaxTypeOverrideCode);

                XmlPopulator.PopulateElement(taxLines, "taxlineDetails", attributes);
            }

            itemElement.Add(taxLines);
        }

        /// <summary>
        /// Adds a tax line response per item tax value. Type and payment method are always looked
        /// up; rate and override code are looked up only when their strings are non-null, so
        /// otherwise those properties are not assigned.
        /// </summary>
        private static void HandleItemTaxlines(ItemResponse itemResponse, CusresCstSegment segment)
        {
            foreach (var itemTaxValue in segment.ItemTaxValues)
            {
                var taxlineResponse = itemResponse.AddNewTaxlineResponse();
                taxlineResponse.TaxType = GetTaxtypeFromString(itemTaxValue.TaxTypeCode,
                                                               itemResponse.PersistenceManager);
                taxlineResponse.TaxPaymentMethod = GetTaxPaymentMethodFromString(itemTaxValue.MethodOfPayment,
                                                                                 itemResponse.PersistenceManager);

                if (itemTaxValue.TaxRateIdentifier != null)
                {
                    taxlineResponse.TaxRate = GetTaxRateFromString(itemTaxValue.TaxRateIdentifier,
                                                                   itemResponse.PersistenceManager);
                }

                if (itemTaxValue.TaxTypeOverrideCode != null)
                {
                    taxlineResponse.TaxOverrideCode = GetTaxOverrideCodeFromString(itemTaxValue.TaxTypeOverrideCode,
                                                                                   itemResponse.PersistenceManager);
                }

                taxlineResponse.TaxRevenue = (decimal) itemTaxValue.RevenueAmount;
            }
        }

        /// <summary>
        /// Amendment variant. Every tax item segment creates its own amendment tax line, and its
        /// NewValues flag decides whether the Current or the Previous half is filled. A
        /// before-and-after pair therefore gives two lines, each with only one half set.
        /// </summary>
        internal static void HandleItemMonetaryValues(ItemResponse itemResponse, UkcresCstSegment segment)
        {
            foreach (var taxItemSegment in segment.ItemTaxAmountsCollection)
            {
                var itemAmendmentTaxlineResponse = itemResponse.AddNewItemAmendmentTaxlineResponse();

                if (taxItemSegment.NewValues)
                {
                    SetCurrentValues(taxItemSegment, itemAmendmentTaxlineResponse);
                }
                else
                {
                    SetPreviousValues(taxItemSegment, itemAmendmentTaxlineResponse);
                }
            }
        }

        /// <summary>
        /// Mirrors SetCurrentValues property for property; keep the two in step when adding fields.
        /// Unlike the Cusres tax line path, rate and override code are looked up even when their
        /// strings are null.
        /// </summary>
        private static void SetPreviousValues(UkcresTaxItemSegment taxItemSegment, ItemAmendmentTaxlineResponse itemAmendmentTaxlineResponse)
        {
            itemAmendmentTaxlineResponse.PreviousBaseQuantity = taxItemSegment.BaseQuantity;
            itemAmendmentTaxlineResponse.PreviousMethodOfPayment = GetTaxPaymentMethodFromString(taxItemSegment.MethodOfPayment,
                                                                                         itemAmendmentTaxlineResponse.
                                                                                             PersistenceManager);
            // The explicit decimal casts mean these source amounts must hold values when the line
            // is filled.
            itemAmendmentTaxlineResponse.PreviousRevenueAmount = (decimal)taxItemSegment.RevenueAmount;
            itemAmendmentTaxlineResponse.PreviousTaxBaseAmount = (decimal)taxItemSegment.BaseAmount;
            itemAmendmentTaxlineResponse.PreviousTaxOverrideCode = GetTaxOverrideCodeFromString(taxItemSegment.TaxTypeOverrideCode, itemAmendmentTaxlineResponse.PersistenceManager);
            itemAmendmentTaxlineResponse.PreviousTaxRate = GetTaxRateFromString(taxItemSegment.TaxRateIdentifier, itemAmendmentTaxlineResponse.PersistenceManager);
            itemAmendmentTaxlineResponse.PreviousTaxType = GetTaxtypeFromString(taxItemSegment.TaxType, itemAmendmentTaxlineResponse.PersistenceManager);
        }

        private static void SetCurrentValues(UkcresTaxItemSegment taxItemSegment, ItemAmendmentTaxlineResponse itemAmendmentTaxlineResponse)
        {
            itemAmendmentTaxlineResponse.CurrentBaseQuantity = taxItemSegment.BaseQuantity;
            itemAmendmentTaxlineResponse.CurrentMethodOfPayment = GetTaxPaymentMethodFromString(taxItemSegment.MethodOfPayment,
                                                                                         itemAmendmentTaxlineResponse.
                                                                                             PersistenceManager);
            itemAmendmentTaxlineResponse.CurrentRevenueAmount = (decimal)taxItemSegment.RevenueAmount;
            itemAmendmentTaxlineResponse.CurrentTaxBaseAmount = (decimal)taxItemSegment.BaseAmount;
            itemAmendmentTaxlineResponse.CurrentTaxOverrideCode = GetTaxOverrideCodeFromString(taxItemSegment.TaxTypeOverrideCode, itemAmendmentTaxlineResponse.PersistenceManager);
            itemAmendmentTaxlineResponse.CurrentTaxRate = GetTaxRateFromString(taxItemSegment.TaxRateIdentifier, itemAmendmentTaxlineResponse.PersistenceManager);
            itemAmendmentTaxlineResponse.CurrentTaxType = GetTaxtypeFromString(taxItemSegment.TaxType, itemAmendmentTaxlineResponse.PersistenceManager);
        }

        /// <summary>
        /// This and the three lookups below share one pattern. Each builds an equality query on the
        /// entity's Code property and returns what GetEntity yields for it. Every call is a
        /// separate query against the persistence manager.
        /// </summary>
        private static TaxOverrideCode GetTaxOverrideCodeFromString(string overrideCode,
                                                                    PersistenceManager persistenceManager)
        {
            return
                persistenceManager.GetEntity
                    <TaxOverrideCode>(
                        RdbQueryLibrary.GenerateDynamicMatchQueryGeneric<TaxOverrideCode>(
                            EntityPropertyDescriptors.TaxOverrideCode.Code.Name, overrideCode,
                            EntityQueryOp.EQ));
        }

        private static TaxRate GetTaxRateFromString(string taxRate, PersistenceManager persistenceManager)
        {
            return
                persistenceManager.GetEntity
                    <TaxRate>(RdbQueryLibrary.GenerateDynamicMatchQueryGeneric<TaxRate>(
                        EntityPropertyDescriptors.TaxRate.Code.Name, taxRate, EntityQueryOp.EQ));
        }

        private static TaxType GetTaxtypeFromString(string taxTypeCode, PersistenceManager persistenceManager)
        {
            return
                persistenceManager.GetEntity
                    <TaxType>(RdbQueryLibrary.GenerateDynamicMatchQueryGeneric<TaxType>(
                        EntityPropertyDescriptors.TaxType.Code.Name, taxTypeCode, EntityQueryOp.EQ));
        }

        private static TaxPaymentMethod GetTaxPaymentMethodFromString(string taxPaymentMethod,
                                                                      PersistenceManager persistenceManager)
        {
            return
                persistenceManager.GetEntity
                    <TaxPaymentMethod>(
                        RdbQueryLibrary.GenerateDynamicMatchQueryGeneric<TaxPaymentMethod>(
                            EntityPropertyDescriptors.TaxPaymentMethod.Code.Name, taxPaymentMethod,
                            EntityQueryOp.EQ));
        }

        /// <summary>
        /// Export variant: only the statistical value is copied, with none of the other monetary
        /// totals, before the same tax line handling used for import items.
        /// </summary>
        internal static void HandleExportItemMonetaryValues(ItemResponse itemResponse, CusresCstSegment itemSegment)
        {
            if (itemSegment.StatisticalValue != null)
            {
                itemResponse.StatisticalValue = (decimal)itemSegment.StatisticalValue.Total;
            }

            // Tax lines come from the same ItemTaxValues path as HandleItemMonetaryValues, so
            // type, payment method, rate and override lookups behave alike for export items.
            HandleItemTaxlines(itemResponse, itemSegment);
        }

        #endregion Internal Methods
    }
}

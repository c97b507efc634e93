/*
 * Copies monetary amount (MOA) values from the two CUSRES message facades into either a
 * SadAcceptanceResponse business object or an XML header element. There are four internal
 * HandleHeaderMoaSegments entry points, and each runs a mandatory pass and then an optional pass.
 * CusresMessage exposes each amount as a named property, which is checked for null.
 * CusresReportMessage holds its amounts as revenue segments under every document, so those are
 * walked with a switch on the segment qualifier. XML output goes through XmlPopulator, with
 * amounts as two-decimal strings and rates as eight-decimal strings; business-object output casts
 * totals to decimal and resolves currency codes to Currency entities through the response's own
 * PersistenceManager.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres
{
    /// <summary>
    /// Translates the MOA segments of the given types into individual Mr2fds version 2
    /// elements for their appropriate places.
    /// </summary>
    static class MoaSegmentTranslator
    {
        #region "Handling header MOA values for each message type"

        /// <summary>
        /// Copies the MOA values of a CUSRES message to the sad acceptance response.
        /// </summary>
        /// <param name="sadAcceptanceResponse">The sad acceptance response.</param>
        /// <param name="message">The message.</param>
        internal static void HandleHeaderMoaSegments(SadAcceptanceResponse sadAcceptanceResponse,
            CusresMessage message)
        { 
            // The mandatory and optional passes set disjoint properties of the response, so their
            // order does not change the result; the optional pass never touches the declaration
            // currency and rate set in the mandatory one.
            TranslateMandatoryMoaSegments(message, sadAcceptanceResponse);
            TranslateOptionalSegments(message, sadAcceptanceResponse);
        }

        /// <summary>
        /// Copies the MOA values of a CUSRES report message to the sad acceptance response.
        /// </summary>
        /// <param name="sadAcceptanceResponse">The sad acceptance response.</param>
        /// <param name="message">The message.</param>
        internal static void HandleHeaderMoaSegments(SadAcceptanceResponse sadAcceptanceResponse,
            CusresReportMessage message)
        {
            // The mandatory pass handles qualifiers 9, 74, 176 and 39, and the optional pass
            // handles 144, 64, 52, 70, 103, 105 and 6. Each pass walks every document's revenue
            // segments on its own, so the segments are traversed twice, and no property is written
            // by both passes.
            TranslateMandatoryMoaSegments(message, sadAcceptanceResponse);
            TranslateOptionalSegments(message, sadAcceptanceResponse);
        }

        /// <summary>
        /// Writes the MOA values of a CUSRES report message to the header element.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="message">The message.</param>
        internal static void HandleHeaderMoaSegments(XElement header, CusresReportMessage message)
        {
            // Both calls write into the same header, and the element names used by the two passes
            // are distinct.
            TranslateMandatoryMoaSegments(message, header);
            TranslateOptionalSegments(message, header);
        }

        #endregion
        
        #region "CUSRES report translation to XML"

        /// <summary>
        /// Translates the CUSRES mandatory MOA segments to sadresponse element.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="header">The header.</param>
        private static void TranslateMandatoryMoaSegments(CusresReportMessage message, XContainer header)
        {
            // Every document is scanned, not just the first. A qualifier that appears in several
            // documents is handed to XmlPopulator once per occurrence, and how repeats combine is
            // decided by PopulateElement.
            foreach (CusresReportDocSegment doc in message.Documents)
            {
                if (doc.Revenues.Count > 0)
                {
                    foreach (CusresRevenueSegment segment in doc.Revenues)
                    {
                        // Qualifiers are matched as exact strings. Any qualifier not listed here,
                        // including those handled by the optional pass, falls through the switch
                        // with no effect.
                        switch (segment.Qualifier)
                        {
                            case "9":
                                // F2 gives two decimal places using the current culture's
                                // separator, so a total of 1234.5 becomes "1234.50".
                                XmlPopulator.PopulateElement(header, "totalDeferredRevenue", 
                                    "value", segment.Total.ToString("F2"));
                                break;
                            case "74":
                                XmlPopulator.PopulateElement(header, "totalImmediatelyPayable", 
                                    "value", segment.Total.ToString("F2"));
                                break;
                            case "176":
                                XmlPopulator.PopulateElement(header, "totalRevenuePayable", 
                                    "value", segment.Total.ToString("F2"));
                                break;
                            case "39":
                                // Qualifier 39 carries a currency and a rate as well as an amount,
                                // so it goes through AddValueDetails, which passes total, currency
                                // and exchange rate together instead of a single value.
                                AddValueDetails(header, "invoiceTotalDetails", segment);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Translates the CUSRES optional MOA segments to sadresponse element.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="header">The header.</param>
        private static void TranslateOptionalSegments(CusresReportMessage message, XContainer header)
        {
            // Like the mandatory pass, this visits every revenue segment of every document;
            // documents with no revenues are skipped by the Count check before the inner loop.
            foreach (CusresReportDocSegment doc in message.Documents)
            {
                if (doc.Revenues.Count > 0)
                {
                    foreach (CusresRevenueSegment segment in doc.Revenues)
                    {
                        switch (segment.Qualifier)
                        {
                            // The optional qualifiers split the same way as the mandatory ones:
                            // bare amounts (144 and 123) go out as a single value, while amounts
                            // that carry currency and rate use AddValueDetails.
                            case "144" :
                                XmlPopulator.PopulateElement(header, "airTransportCosts", 
                                    "value", segment.Total.ToString("F2"));
                                break;
                            case "64":
                                AddValueDetails(header, "freightChargeDetails", segment);
                                break;
                            case "52":
                                AddValueDetails(header, "allowableDiscountDetails", segment);
                                break;
                            case "70":
                                AddValueDetails(header, "insuranceDetails", segment);
                                break;
                            case "103":
                                AddValueDetails(header, "otherChargesDetails", segment);
                                break;
                            case "105":
                                AddValueDetails(header, "vatAdjustmentDetails", segment);
                                break;
                            case "123":
                                XmlPopulator.PopulateElement(header, "statisticalValue", "value", 
                                    segment.Total.ToString("F2"));
                                break;
                            case "6":
                                // Qualifier 6 contributes no total here, only its currency code
                                // and an eight-decimal exchange rate; a rate of 0.85 becomes
                                // "0.85000000".
                                var customProperties = new Dictionary<string, string>
                                {
                                    {"currency", segment.Currency}, 
                                    {"exchangeRate", segment.ExchangeRate.ToString("F8")}
                                };
                                // This overload of PopulateElement takes a dictionary of named
                                // values rather than a single name and value pair.
                                XmlPopulator.PopulateElement(header, "declaredCurrency", customProperties);
                                break;
                        }
                    }
                }
            }
        }
        #endregion
        
        #region "CUSRES translation to sadresponse"

        /// <summary>
        /// Translates the CUSRES mandatory MOA segments to sadresponse element.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="sadAcceptanceResponse">The sad acceptance response.</param>
        private static void TranslateMandatoryMoaSegments(CusresMessage message, SadAcceptanceResponse sadAcceptanceResponse)
        {
            //Value for customs duty
            if (message.ValueForCustomsDuty != null)
            {
                // Each amount is copied only when its segment exists, so an absent segment leaves
                // the matching response property untouched.
                sadAcceptanceResponse.CustomsValueForDuty = (decimal)message.ValueForCustomsDuty.Total;
            }
            // Customs duty payable
            if (message.CustomsDutyPayable != null)
            {
                sadAcceptanceResponse.CustomsDutyPayable = (decimal)message.CustomsDutyPayable.Total;
            }
            //value for vat
            if (message.ValueForVat != null)
            {
                sadAcceptanceResponse.VatValueForDuty = (decimal)message.ValueForVat.Total;
            }
            //Vat payable
            if (message.VatPayable != null)
            {
                sadAcceptanceResponse.VatPayable = (decimal)message.VatPayable.Total;
            }
            //Defered revenue
            if (message.DeferredRevenue != null)
            {
                sadAcceptanceResponse.DeferedRevenue = (decimal)message.DeferredRevenue.Total;
            }
            //Immediate payable
            if (message.ImmediatelyPayable != null)
            {
                sadAcceptanceResponse.ImmediateRevenue = (decimal)message.ImmediatelyPayable.Total;
            }
            //Revenue to be paid
            if (message.RevenuePayable != null)
            {
                sadAcceptanceResponse.RevenuePayable = (decimal)message.RevenuePayable.Total;
            }
            //Invoice = Cost
            if (message.Invoice != null)
            {
                // The invoice is the only mandatory amount that also carries a currency and a
                // rate. Its currency code is resolved through the response's PersistenceManager,
                // so that manager must be usable before this translation runs.
                sadAcceptanceResponse.InvoiceTotal = (decimal)message.Invoice.Total;
                sadAcceptanceResponse.InvoiceCurrency = GetCurrencyFromString(message.Invoice.Currency, sadAcceptanceResponse.PersistenceManager);
                sadAcceptanceResponse.InvoiceExchangeRate = message.Invoice.ExchangeRate;
            }
            //Declared currency = Value of goods in Customs Value
            if (message.Declaration != null)
            {
                // Only the currency and rate of the declaration are taken; its total is not copied
                // to the response.
                sadAcceptanceResponse.DeclarationCurrency = GetCurrencyFromString(message.Declaration.Currency, sadAcceptanceResponse.PersistenceManager);
                sadAcceptanceResponse.DeclarationExchangeRate = message.Declaration.ExchangeRate;
            }
        }

        /// <summary>
        /// Translates the CUSRES optional MOA segments to sadresponse element.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="sadResponse">The sad acceptance response.</param>
        private static void TranslateOptionalSegments(CusresMessage message, SadAcceptanceResponse sadResponse)
        {
            //Air transport cost
            if (message.AirTransportCost != null)
            {
                // Air transport cost is copied as a bare amount, and any currency or rate on its
                // segment is not read.
                sadResponse.AirTransportCost = (decimal)message.AirTransportCost.Total;
            }
            // Freight charge, like each invoice adjustment below, copies amount, currency and rate
            // from the same segment, so the three properties always describe one source value.
            if (message.FreightCharge != null)
            {
                sadResponse.FreightCharge = (decimal)message.FreightCharge.Total;
                sadResponse.FreightChargeCurrency = GetCurrencyFromString(message.FreightCharge.Currency, sadResponse.PersistenceManager);
                sadResponse.FreightChargeExchangeRate = message.FreightCharge.ExchangeRate;
            }
            //Invoice allowable discount
            if (message.InvoiceAllowableDiscount != null)
            {
                sadResponse.InvoiceDiscount = (decimal)message.InvoiceAllowableDiscount.Total;
                sadResponse.InvoiceDiscountCurrency = GetCurrencyFromString(message.InvoiceAllowableDiscount.Currency, sadResponse.PersistenceManager);
                sadResponse.InvoiceDiscountExchangeRate = message.InvoiceAllowableDiscount.ExchangeRate;
            }
            //Invoice, insurance
            if (message.Insurance != null)
            {
                sadResponse.Insurance = (decimal)message.Insurance.Total;
                sadResponse.InsuranceCurrency = GetCurrencyFromString(message.Insurance.Currency, sadResponse.PersistenceManager);
                sadResponse.InsuranceExchangeRate = message.Insurance.ExchangeRate;
            }
            //Invoice, other charges
            if (message.OtherCharges != null)
            {
                sadResponse.OtherCharges = (decimal)message.OtherCharges.Total;
                sadResponse.OtherChargesCurrency = GetCurrencyFromString(message.OtherCharges.Currency, sadResponse.PersistenceManager);
                sadResponse.OtherChargesExchangeRate = message.OtherCharges.ExchangeRate;
            }
            //Vat adjustment
            if (message.VatAdjustment != null)
            {
                sadResponse.VatAdjustment = (decimal)message.VatAdjustment.Total;
                sadResponse.VatAdjustmentCurrency = GetCurrencyFromString(message.VatAdjustment.Currency, sadResponse.PersistenceManager);
                sadResponse.VatAdjustmentExchangeRate = message.VatAdjustment.ExchangeRate;
            }
        }
        #endregion
        
        #region "CUSRES report translation to sadresponse"

        /// <summary>
        /// Translate mandatory MOA segments from a CusresReportMessage to 
        /// a SadAcceptanceResponse.
        /// </summary>
        /// <param name="message">The Edifact facade to read from.</param>
        /// <param name="sadAcceptanceResponse">The CYRETIX facade to which to write.</param>
        private static void TranslateMandatoryMoaSegments(CusresReportMessage message, 
            SadAcceptanceResponse sadAcceptanceResponse)
        {
            // Segments are applied in document order. When a qualifier appears more than once,
            // each occurrence assigns the same properties again, and the one met last is what the
            // response keeps.
            foreach (CusresReportDocSegment doc in message.Documents)
            {
                if (doc.Revenues.Count > 0)
                {
                    foreach (CusresRevenueSegment segment in doc.Revenues)
                    {
                        switch (segment.Qualifier)
                        { 
                            case "9":
                                sadAcceptanceResponse.DeferedRevenue = (decimal)segment.Total;
                                break;
                            case "74":
                                sadAcceptanceResponse.ImmediateRevenue = (decimal)segment.Total;
                                break;
                            case "176":
                                sadAcceptanceResponse.RevenuePayable = (decimal)segment.Total;
                                break;
                            case "39" :
                                // Qualifier 39 fills the same invoice properties that
                                // CusresMessage.Invoice fills in the non-report overload,
                                // including the currency lookup.
                                sadAcceptanceResponse.InvoiceTotal = (decimal)segment.Total;
                                sadAcceptanceResponse.InvoiceCurrency = 
                                    GetCurrencyFromString(segment.Currency, sadAcceptanceResponse.PersistenceManager);
                                sadAcceptanceResponse.InvoiceExchangeRate = segment.ExchangeRate;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Translate optional MOA segments from a CusresReportMessage to 
        /// a SadAcceptanceResponse.
        /// </summary>
        /// <param name="message">The Edifact facade to read from.</param>
        /// <param name="sadAcceptanceResponse">The CYRETIX facade to which to write.</param>
        private static void TranslateOptionalSegments(CusresReportMessage message, 
            SadAcceptanceResponse sadAcceptanceResponse)
        {
            // This pass and the mandatory one handle disjoint qualifier sets, so running both over
            // the same documents never assigns a property twice from one segment.
            foreach (CusresReportDocSegment doc in message.Documents)
            {
                if (doc.Revenues.Count > 0)
                {
                    foreach (CusresRevenueSegment segment in doc.Revenues)
                    {
                        switch (segment.Qualifier)
                        {
                            case "144" :
                                sadAcceptanceResponse.AirTransportCost = (decimal)segment.Total;
                                break;
                            case "64":
                                // Each priced qualifier below resolves its currency through a
                                // separate lookup, even when several segments share one currency
                                // code.
                                sadAcceptanceResponse.FreightCharge = (decimal)segment.Total;
                                sadAcceptanceResponse.FreightChargeCurrency = 
                                    GetCurrencyFromString(segment.Currency, sadAcceptanceResponse.PersistenceManager);
                                sadAcceptanceResponse.FreightChargeExchangeRate = segment.ExchangeRate;
                                break;
                            case "52":
                                sadAcceptanceResponse.InvoiceDiscount = (decimal)segment.Total;
                                sadAcceptanceResponse.InvoiceDiscountCurrency = 
                                    GetCurrencyFromString(segment.Currency, sadAcceptanceResponse.PersistenceManager);
                                sadAcceptanceResponse.InvoiceDiscountExchangeRate = segment.ExchangeRate;
                                break;
                            case "70":
                                sadAcceptanceResponse.Insurance = (decimal)segment.Total;
                                sadAcceptanceResponse.InsuranceCurrency = 
                                    GetCurrencyFromString(segment.Currency, sadAcceptanceResponse.PersistenceManager);
                                sadAcceptanceResponse.InsuranceExchangeRate = segment.ExchangeRate;
                                break;
                            case "103":
                                sadAcceptanceResponse.OtherCharges = (decimal)segment.Total;
                                sadAcceptanceResponse.OtherChargesCurrency = 
                                    GetCurrencyFromString(segment.Currency, sadAcceptanceResponse.PersistenceManager);
                                sadAcceptanceResponse.OtherChargesExchangeRate = segment.ExchangeRate;
                                break;
                            case "105":
                                sadAcceptanceResponse.VatAdjustment = (decimal)segment.Total;
                                sadAcceptanceResponse.VatAdjustmentCurrency = 
                                    GetCurrencyFromString(segment.Currency, sadAcceptanceResponse.PersistenceManager);
                                sadAcceptanceResponse.VatAdjustmentExchangeRate = segment.ExchangeRate;
                                break;
                            // Qualifier 6 sets only the declaration currency and rate, the same as
                            // the non-report translation, which also ignores the declaration
                            // total.
                            case "6":
                                sadAcceptanceResponse.DeclarationCurrency = 
                                    GetCurrencyFromString(segment.Currency, sadAcceptanceResponse.PersistenceManager);
                                sadAcceptanceResponse.DeclarationExchangeRate = segment.ExchangeRate;
                                break;
                        }
                    }
                }
            }
        }

        #endregion
        
        #region "Currency lookup"

        /// <summary>
        /// Gets the currency from a string of the currency code.
        /// </summary>
        /// <param name="currencyCode">The currency code.</param>
        /// <param name="persistenceManager">The persistence manager.</param>
        /// <returns>The currency with the given code.</returns>
        private static Currency GetCurrencyFromString(string currencyCode, PersistenceManager persistenceManager)
        {
            // The currency code is wrapped in a query from RdbQueryLibrary and executed by the
            // caller-supplied manager. Nothing is cached here, so every segment with a currency
            // triggers its own lookup. What comes back for an unknown or null code is decided by
            // GetEntity, not by this method.
            var query = RdbQueryLibrary.GetCurrencyFromCode(currencyCode);
            // The explicit cast to IEntityQuery throws InvalidCastException if the query object
            // does not implement that interface.
            return persistenceManager.GetEntity<Currency>((IEntityQuery)query);
        }
        #endregion
        
        #region "CUSRES translation"
        /// <summary>
        /// Writes the MOA values of a CUSRES message to the header element.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="message">The message.</param>
        internal static void HandleHeaderMoaSegments(XElement header, CusresMessage message
            )
        { 
            // These XML helpers for CusresMessage take the container first, which keeps their
            // signatures apart from the SadAcceptanceResponse overloads that take the same message
            // type.
            TranslateMandatoryMoaSegments(header, message);
            TranslateOptionalSegments(header, message);
        }
        
        #region "Mandatory segments"
        /// <summary>
        /// Translates the CUSRES mandatory MOA segments to XML.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="header">The header.</param>
        private static void TranslateMandatoryMoaSegments(XContainer header, CusresMessage message)
        {
            //value for customs duty
            if (message.ValueForCustomsDuty != null)
            {
                // Each amount is written under a fixed element name, with its two-decimal total
                // passed as the "value" entry; a missing segment produces no call at all.
                XmlPopulator.PopulateElement(header, "totalValueForCustomsDuty", 
                    "value", message.ValueForCustomsDuty.Total.ToString("F2"));
            }
            //value for customs duty payable
            if (message.CustomsDutyPayable != null)
            {
                XmlPopulator.PopulateElement(header, "totalCustomsDutyPayable", 
                    "value", message.CustomsDutyPayable.Total.ToString("F2"));
            }
            //value for vat
            if (message.ValueForVat != null)
            {
                XmlPopulator.PopulateElement(header, "totalValueForVat", 
                    "value", message.ValueForVat.Total.ToString("F2"));
            }
            //value for vat payable
            if (message.VatPayable != null)
            {
                XmlPopulator.PopulateElement(header, "totalVatPayable", 
                    "value", message.VatPayable.Total.ToString("F2"));
            }
            //Deferred revenue
            if (message.DeferredRevenue != null)
            {
                XmlPopulator.PopulateElement(header, "totalDeferredRevenue", 
                    "value", message.DeferredRevenue.Total.ToString("F2"));
            }
            //Immediate payable
            if (message.ImmediatelyPayable != null)
            {
                XmlPopulator.PopulateElement(header, "totalImmediatelyPayable", 
                    "value", message.ImmediatelyPayable.Total.ToString("F2"));
            }
            //Revenue to be paid
            if (message.RevenuePayable != null)
            {
                XmlPopulator.PopulateElement(header, "totalRevenuePayable", 
                    "value", message.RevenuePayable.Total.ToString("F2"));
            }
            //Invoice
            if (message.Invoice != null)
            {
                // The invoice needs its currency and rate as well as its total, so it goes through
                // AddValueDetails.
                AddValueDetails(header, "invoiceTotalDetails", message.Invoice);
            }
            //Declared currency
            if (message.Declaration != null)
            {
                // Here the declared currency is written as a plain code under "value" with no
                // exchange rate. The report translation differs: for qualifier 6 it writes both
                // currency and exchangeRate.
                XmlPopulator.PopulateElement(header, "declaredCurrency", 
                    "value", message.Declaration.Currency);
            }
        }
        #endregion
        
        #region "Optional segments"
        /// <summary>
        /// Translates the CUSRES optional MOA segments to XML.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="header">The header.</param>
        private static void TranslateOptionalSegments(XContainer header, CusresMessage message)
        {
            //Air transport cost
            if (message.AirTransportCost != null)
            {
                // Air transport cost is the only optional amount written as a bare value; every
                // other optional amount carries currency and rate through AddValueDetails. No
                // statistical value is written for this message type.
                XmlPopulator.PopulateElement(header, "airTransportCosts", 
                    "value", message.AirTransportCost.Total.ToString("F2"));
            }
            //Invoice freight
            if (message.FreightCharge != null)
            {
                AddValueDetails(header, "freightChargeDetails", message.FreightCharge);
            }
            //Invoice allowable discount
            if (message.InvoiceAllowableDiscount != null)
            {
                AddValueDetails(header, "allowableDiscountDetails", message.InvoiceAllowableDiscount);
            }
            //Invoice insurance
            if (message.Insurance != null)
            {
                AddValueDetails(header, "insuranceDetails", message.Insurance);
            }
            //Invoice other charges
            if (message.OtherCharges != null)
            {
                AddValueDetails(header, "otherChargesDetails", message.OtherCharges);
            }
            //Vat adjustment
            if (message.VatAdjustment != null)
            {
                AddValueDetails(header, "vatAdjustmentDetails", message.VatAdjustment);
            }
        }
        #endregion

        #region "Value details"
        /// <summary>
        /// Adds an element holding the total, currency and exchange rate of the segment.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="elementNameToAdd">The element name to add.</param>
        /// <param name="segment">The segment.</param>
        private static void AddValueDetails(XContainer parent, string elementNameToAdd, CusresRevenueSegment segment)
        {
            // The dictionary keys are the names handed to XmlPopulator. The total uses two
            // decimals and the rate eight, so a total of 250 and a rate of 1.1 become "250.00" and
            // "1.10000000". The currency code is passed through unchanged, even when it is null.
            var properties = new Dictionary<string, string>
            {
                { "total", segment.Total.ToString("F2") },
                { "currency", segment.Currency }, 
                { "exchangeRate", segment.ExchangeRate.ToString("F8") }
            };
            // One helper serves both message types, because CusresMessage exposes its priced
            // amounts as CusresRevenueSegment values, just as the report documents do.
            XmlPopulator.PopulateElement(parent, elementNameToAdd, properties);
        }
        #endregion
        #endregion
    }
}

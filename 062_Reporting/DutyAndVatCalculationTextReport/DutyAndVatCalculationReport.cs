/*
 * Builds the tag set for a duty and VAT calculation text report from declaration XML read through
 * GetAttributeValue and related lookups. SetReportTags creates the tags, stamps the report time
 * once and fills the header: report date and time, entry date and time, user reference,
 * declaration reference and goods location. It then fills the body with entry-level charges (each
 * with currency and exchange rate), header tax lines, and per-item values that carry their own tax
 * lines. Nested lists of dictionaries let the renderer loop over tax lines and items. The finished
 * tag object goes to TextReportRenderer, and ReportInformationToPublish later derives the
 * published title from it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Reporting.Reports.DutyAndVatCalculationTextReport
{
    [Serializable]
    public class DutyAndVatCalculationReport : XmlDataSourceXtraTextReportBase
    {
        /// <summary>
        /// Excluded from serialization, so it is null after deserialization until SetReportTags
        /// runs; GetReportInformation and every tag setter rely on it.
        /// </summary>
        [NonSerialized]
        private IDutyAndVatCalculationReportTags m_ReportTags;
        private DateTime m_ReportDateTime;

        public IDutyAndVatCalculationReportTags ReportTags
        {
            get { return m_ReportTags; }
        }

        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return true; }
        }

        public override ReportInformation ReportInformationToPublish
        {
            get { return GetReportInformation(); }
        }

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        /// <summary>
        /// The report time is captured before SetHeaderTags because the header formats it. Taking
        /// it once keeps Date and Time from the same instant. The renderer receives this same tag
        /// instance.
        /// </summary>
        protected override void SetReportTags()
        {
            m_ReportTags = new DutyAndVatCalculationReportTags();
            m_ReportDateTime = DateTime.Now;
            SetHeaderTags();
            SetBodyTags();
            LinkUri = "\\declaration\\dutyVatCalculationReport";
            SetObjectId();

            TextReportRenderer.Tags = m_ReportTags as IDictionary<string, object>;
        }

        #region Header Tags

        private void SetHeaderTags()
        {
            // Invariant culture keeps the output independent of the thread culture: a 24-hour
            // HH:mm time and a day/month/year date with '/' separators.
            ReportTags.Time = m_ReportDateTime.ToString("HH:mm", CultureInfo.InvariantCulture);
            ReportTags.Date = m_ReportDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

            DetermineEntryDateAndTime();

            var userRef = GetAttributeValue("userReference", "value");
            if (!string.IsNullOrEmpty(userRef))
            {
                // References shorter than 14 characters are shown whole; longer ones are cut to
                // the three characters at positions 11-13. For example, a 20-character reference
                // yields its 12th to 14th characters. An empty reference leaves UserRef unset, so
                // reading that tag would throw.
                ReportTags.UserRef = userRef.Length < 14 ? userRef : userRef.Substring(11, 3);
            }

            SetConsignmentSection();
        }

        /// <summary>
        /// An empty objectId keeps the existing Key. A non-empty value that is not in a Guid format
        /// makes the Guid constructor throw FormatException.
        /// </summary>
        private void SetObjectId()
        {
            var objObjectId = GetAttributeValue("objectId", "value");
            if (!string.IsNullOrEmpty(objObjectId))
            {
                Key = new Guid(objObjectId);
            }
        }

        /// <summary>
        /// The title is "Declaration: Ducr", or "Declaration: Ducr/Part" when a part number is
        /// present; for example, ABC and 2 give "Declaration: ABC/2".
        /// </summary>
        private ReportInformation GetReportInformation()
        {
            ReportInformation reportInformation = new ReportInformation
            {
                ReportName = Name,
                Id = Key
            };

            if (string.IsNullOrEmpty(ReportTags.DucrPart))
            {
                reportInformation.ReportTitle = string.Format("Declaration: {0}", ReportTags.Ducr);
            }
            else
            {
                reportInformation.ReportTitle = string.Format("Declaration: {0}/{1}", ReportTags.Ducr, ReportTags.DucrPart);
            }

            return reportInformation;
        }

        private void SetConsignmentSection()
        {
            ReportTags.Ducr = GetAttributeValue("declarationUcr", "value");
            ReportTags.DucrPart = GetAttributeValue("declarationUcrPartNumber", "value");
            ReportTags.GdsLocnCode = GetAttributeValue("goodsLocation", "value");
        }

        /// <summary>
        /// Characters 0-3, 4-5 and 6-7 are read as year, month and day and printed as
        /// day/month/year; characters 8-9 and 10-11 become hours:minutes. Missing or short input
        /// clears both tags, and date-only input clears just the time.
        /// </summary>
        private void DetermineEntryDateAndTime()
        {
            var entryDateTime = string.Empty;
            if (CheckElementExists("entryDate"))
            {
                entryDateTime = GetAttributeValue("entryDate", "value");
            }

            if (string.IsNullOrEmpty(entryDateTime) || entryDateTime.Length < 7)
            {
                ReportTags.EntDate = string.Empty;
                ReportTags.EntTime = string.Empty;
                return;
            }

            var dateBuilder = new StringBuilder(entryDateTime.Substring(6, 2));
            dateBuilder.Append("/");
            dateBuilder.Append(entryDateTime.Substring(4, 2));
            dateBuilder.Append("/");
            dateBuilder.Append(entryDateTime.Substring(0, 4));
            ReportTags.EntDate = dateBuilder.ToString();
            if (entryDateTime.Length < 11)
            {
                ReportTags.EntTime = string.Empty;
                return;
            }

            var timeBuilder = new StringBuilder(entryDateTime.Substring(8, 2));
            timeBuilder.Append(":");
            timeBuilder.Append(entryDateTime.Substring(10, 2));
            ReportTags.EntTime = timeBuilder.ToString();
        }

        #endregion

        #region Body Tags
        private void SetBodyTags()
        {
            SetEntryValueTags();
            SetEntryRevenueTags();
            SetItemTags();
        }

        #region EntryValue
        /// <summary>
        /// Every entry-level charge tag is always written. When its element is absent, the amount
        /// defaults to "0.00", the currency to empty and the exchange rate to "0.00000000", so the
        /// template never meets a missing key.
        /// </summary>
        private void SetEntryValueTags()
        {
            var hasAirTransportCost = CheckElementExists("airTransportCosts");
            ReportTags.AirTrptCost = hasAirTransportCost ? GetAttributeValue("airTransportCosts", "value") : "0.00";

            SetFreightChargeTags();
            SetAllowableDiscountTags();
            SetInsuranceTags();
            SetOtherChargesTags();
            SetVatAdjustmentTags();
            SetInvoiceTotalTags();
        }
        #endregion

        #region EntryRevenue

        /// <summary>
        /// Builds one dictionary per header taxlineDetails element, keyed EntTtyCode, EntTaxRev and
        /// EntMopCode. The list is replaced on each call.
        /// </summary>
        private void SetEntryRevenueTags()
        {
            var headerTaxlines = GetChildElements("headerTaxlines", "taxlineDetails");

            ReportTags.HeaderTaxlines = new List<IDictionary<string, object>>();
            foreach (XElement headerTaxline in headerTaxlines)
            {
                var entryRevenueDictionary = new Dictionary<string, object>();

                SetEntryRevenueTotal(headerTaxline, entryRevenueDictionary);

                ReportTags.HeaderTaxlines.Add(entryRevenueDictionary);
            }
        }

        private static void SetEntryRevenueTotal(XElement headerTaxline, IDictionary<string, object> taxlineDictionary)
        {
            var taxType = GetAttributeValueFromElement(headerTaxline, "taxType");
            taxlineDictionary["EntTtyCode"] = taxType;

            var revenue = GetAttributeValueFromElement(headerTaxline, "revenue");
            taxlineDictionary["EntTaxRev"] = revenue;

            var paymentMethod = GetAttributeValueFromElement(headerTaxline, "paymentMethod");
            taxlineDictionary["EntMopCode"] = paymentMethod;
        }

        #endregion

        #region Items

        /// <summary>
        /// The item dictionary is added to the list before it is filled; because the list holds the
        /// reference, later additions still reach the report. ItemNo and ItemTaxlines are always
        /// present, while the five value tags appear only when the item supplies them.
        /// </summary>
        private void SetItemTags()
        {
            var itemList = GetChildElements("items", "item");
            
            ReportTags.ItemDetails = new List<IDictionary<string, object>>();

            foreach (var itemElement in itemList)
            {
                var itemDictionary = new Dictionary<string, object>();
                ReportTags.ItemDetails.Add(itemDictionary);
                itemDictionary.Add("ItemNo", GetAttributeValueFromElement(itemElement, "number"));

                SetItemValueTag("ItemPrc", itemElement, "itemPrice", itemDictionary);
                SetItemValueTag("ItemVatVal", itemElement, "valueForVat", itemDictionary);
                SetItemValueTag("ItemCstmsVal", itemElement, "customsValue", itemDictionary);
                SetItemValueTag("ItemLcncVal", itemElement, "licenceValue", itemDictionary);
                SetItemValueTag("ItemStatVal", itemElement, "statisticalValue", itemDictionary);

                SetItemTaxlineTags(itemElement, itemDictionary);
            }
        }

        /// <summary>
        /// Empty or missing values are skipped rather than stored, so the template must handle an
        /// item without, say, ItemLcncVal. The item element is passed in so the value is read from
        /// this item.
        /// </summary>
        private static void SetItemValueTag(string tagName, XElement itemElement, string elementName, IDictionary<string, object> itemDictionary)
        {
            var tagValue = GetAttributeValue(itemElement, elementName, "value");
            if (!string.IsNullOrEmpty(tagValue))
            {
                itemDictionary[tagName] = tagValue;
            }
        }

        /// <summary>
        /// Descendants searches every depth below the item, so taxlineDetails nested anywhere
        /// inside it are collected in document order. An item without tax lines still gets an empty
        /// ItemTaxlines list.
        /// </summary>
        private void SetItemTaxlineTags(XContainer itemElement, IDictionary<string, object> itemDictionary)
        {
            var itemTaxlines = itemElement.Descendants("taxlineDetails").Select(element => element as XElement);
            IList<IDictionary<string, object>> itemTaxlineDictionary = new List<IDictionary<string, object>>();
            foreach (XElement itemTaxline in itemTaxlines)
            {
                SetupTaxlineRow(itemTaxlineDictionary, itemTaxline);
            }
            itemDictionary.Add("ItemTaxlines", itemTaxlineDictionary);
        }

        /// <summary>
        /// Uses Item-prefixed keys, which keep item tax line rows distinct from the Ent-prefixed
        /// header tax line keys.
        /// </summary>
        private static void SetupTaxlineRow(IList<IDictionary<string, object>> taxlineList, XElement itemTaxline)
        {
            var taxlineDictionary = new Dictionary<string, object>();
            taxlineList.Add(taxlineDictionary);

            var taxType = GetAttributeValueFromElement(itemTaxline, "taxType");
            taxlineDictionary["ItemTtyCode"] = taxType;

            var revenue = GetAttributeValueFromElement(itemTaxline, "revenue");
            taxlineDictionary["ItemTaxRev"] = revenue;

            var paymentMethod = GetAttributeValueFromElement(itemTaxline, "paymentMethod");
            taxlineDictionary["ItemMopCode"] = paymentMethod;
        }

        #endregion

        /// <summary>
        /// Freight, discount, insurance, other charges, VAT adjustment and invoice total all follow
        /// this pattern, each reading total, currency and exchangeRate from its own details
        /// element.
        /// </summary>
        private void SetFreightChargeTags()
        {
            var exists = CheckElementExists("freightChargeDetails");
            ReportTags.FrtAmnt = exists ? GetAttributeValue("freightChargeDetails", "total") : "0.00";
            ReportTags.FrtCurr = exists ? GetAttributeValue("freightChargeDetails", "currency") : string.Empty;
            ReportTags.FrtRate = exists ? GetAttributeValue("freightChargeDetails", "exchangeRate") : "0.00000000";
        }

        private void SetAllowableDiscountTags()
        {
            var exists = CheckElementExists("allowableDiscountDetails");
            ReportTags.DisAmnt = exists ? GetAttributeValue("allowableDiscountDetails", "total") : "0.00";
            ReportTags.DisCurr = exists ? GetAttributeValue("allowableDiscountDetails", "currency") : string.Empty;
            ReportTags.DisRate = exists ? GetAttributeValue("allowableDiscountDetails", "exchangeRate") : "0.00000000";
        }

        private void SetInsuranceTags()
        {
            var exists = CheckElementExists("insuranceDetails");
            ReportTags.InsAmnt = exists ? GetAttributeValue("insuranceDetails", "total") : "0.00";
            ReportTags.InsCurr = exists ? GetAttributeValue("insuranceDetails", "currency") : string.Empty;
            ReportTags.InsRate = exists ? GetAttributeValue("insuranceDetails", "exchangeRate") : "0.00000000";
        }

        private void SetOtherChargesTags()
        {
            var exists = CheckElementExists("otherChargesDetails");
            ReportTags.OthAmnt = exists ? GetAttributeValue("otherChargesDetails", "total") : "0.00";
            ReportTags.OthCurr = exists ? GetAttributeValue("otherChargesDetails", "currency") : string.Empty;
            ReportTags.OthRate = exists ? GetAttributeValue("otherChargesDetails", "exchangeRate") : "0.00000000";
        }


        private void SetVatAdjustmentTags()
        {
            var exists = CheckElementExists("vatAdjustmentDetails");
            ReportTags.VatAmnt = exists ? GetAttributeValue("vatAdjustmentDetails", "total") : "0.00";
            ReportTags.VatCurr = exists ? GetAttributeValue("vatAdjustmentDetails", "currency") : string.Empty;
            ReportTags.VatRate = exists ? GetAttributeValue("vatAdjustmentDetails", "exchangeRate") : "0.00000000";
        }

        private void SetInvoiceTotalTags()
        {
            var exists = CheckElementExists("invoiceTotalDetails");
            ReportTags.InvAmnt = exists ? GetAttributeValue("invoiceTotalDetails", "total") : "0.00";
            ReportTags.InvCurr = exists ? GetAttributeValue("invoiceTotalDetails", "currency") : string.Empty;
            ReportTags.InvRate = exists ? GetAttributeValue("invoiceTotalDetails", "exchangeRate") : "0.00000000";
        }

        #endregion
    }
}

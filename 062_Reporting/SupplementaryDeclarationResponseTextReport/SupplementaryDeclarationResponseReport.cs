/*
 * Builds the tags for a printout of a supplementary declaration response from attribute values of
 * the report's data source. SetReportTags creates a fresh tag object and captures the current
 * time. It then fills header tags: report type and title, time, date, user reference, and
 * declaration UCR and part. Body tags follow: entry details, six value build-up sections, header
 * tax lines, optional totals and deferment numbers, and one dictionary per item with its own list
 * of tax lines. The order matters. SetHeaderTags stores the report type code that
 * SetEntryDetailsTags later slices, and Name reads DucrPart from the tags, so it relies on
 * SetReportTags having run.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Reporting.Reports.SupplementaryDeclarationResponseTextReport
{
    ///<summary>
    /// Generates a printout for ICS SupplementaryDeclarationResponse
    ///</summary>
    [System.Serializable]
    public class SupplementaryDeclarationResponseReport : XmlDataSourceXtraTextReportBase
    {
        /// <summary>
        /// Not serialized, so it is rebuilt by SetReportTags rather than carried across
        /// serialization.
        /// </summary>
        [System.NonSerialized]
        private ISupplementaryDeclarationResponseReportTags m_ReportTags;

        ///<summary>
        /// Gets the report tags
        ///</summary>
        public ISupplementaryDeclarationResponseReportTags ReportTags
        {
            get { return m_ReportTags; }
        }

        /// <summary>
        /// Captured once per build, so the Time and Date tags come from the same instant.
        /// </summary>
        private System.DateTime m_ReportDateTime;
        /// <summary>
        /// Set in SetHeaderTags and read by SetEntryDetailsTags, which runs later through
        /// SetBodyTags.
        /// </summary>
        private string m_ReportType;

        public override string Name
        {
            get
            {
                // Appends the first three characters of DucrPart in parentheses only when it has
                // at least three characters. For example, "ABC12" gives the base name plus "
                // (ABC)". A shorter or null part leaves the base name.
                return ReportTags.DucrPart != null && ReportTags.DucrPart.Length > 2 ?
                    base.Name + string.Format(CultureInfo.CurrentCulture, " ({0})", ReportTags.DucrPart.Substring(0, 3)) :
                    base.Name;
            }
        }

        protected override void SetReportTags()
        {
            m_ReportTags = new SupplementaryDeclarationResponseReportTags();
            m_ReportDateTime = System.DateTime.Now;
            SetHeaderTags();
            SetBodyTags();
            LinkUri = @"\declaration\suppDecReport";
            TextReportRenderer.Tags = m_ReportTags as IDictionary<string, object>;
        }

        #region Report Tags

        private void SetHeaderTags()
        {
            // Kept in a field as well as in the tags, because SetEntryDetailsTags needs the raw
            // code.
            m_ReportType = GetAttributeValue("reportType", "code");

            ReportTags.RepType = m_ReportType;
            ReportTags.ReportTitle = GetAttributeValue("reportType", "name");

            // Uses a 24-hour clock and invariant culture, so the output does not depend on the
            // machine's regional settings.
            ReportTags.Time = m_ReportDateTime.ToString(@"HH:mm", CultureInfo.InvariantCulture);
            ReportTags.Date = m_ReportDateTime.ToString(@"dd/MM/yyyy", CultureInfo.InvariantCulture);

            string userRef = GetAttributeValue("userReference", "value");

            if (!string.IsNullOrEmpty(userRef))
            {
                // A value shorter than 14 characters is kept whole. Otherwise only the three
                // characters at indexes 11 to 13 are kept, which also applies to values longer
                // than 14.
                ReportTags.UserRef = userRef.Length < 14 ? userRef : userRef.Substring(11, 3);  // actual len = 14, naming standard code is at pos 11-13
            }

            ReportTags.Ducr = GetAttributeValue("declarationUcr", "value");
            ReportTags.DucrPart = GetAttributeValue("declarationUcrPartNumber", "value");
        }

        private void SetBodyTags()
        {
            SetEntryDetailsTags();
            SetValueBuildUpTags();
            SetEntryRevenueTags();

            // Each total is assigned only when its element exists. If it is absent, the tag is
            // simply not set here.
            if (CheckElementExists("totalDeferredRevenue"))
                ReportTags.DefTot = GetAttributeValue("totalDeferredRevenue", "value");

            if (CheckElementExists("totalImmediatelyPayable"))
                ReportTags.ImmTot = GetAttributeValue("totalImmediatelyPayable", "value");

            if (CheckElementExists("totalRevenuePayable"))
                ReportTags.RevPaybl = GetAttributeValue("totalRevenuePayable", "value");

            if (CheckElementExists("firstDefermentNumber"))
            {
                // A null value becomes empty so it can be trimmed. A blank or whitespace-only
                // number is stored as null, and any other value is stored untrimmed.
                string dan = GetAttributeValue("firstDefermentNumber", "value") ?? string.Empty;
                ReportTags.FirstDan = string.IsNullOrEmpty(dan.Trim()) ? null : dan;
            }

            if (CheckElementExists("secondDefermentNumber"))
            {
                string dan = GetAttributeValue("secondDefermentNumber", "value") ?? string.Empty;
                ReportTags.SecondDan = string.IsNullOrEmpty(dan.Trim()) ? null : dan;
            }

            SetItemTags();
        }

        private void SetValueBuildUpTags()
        {
            bool airTransportCostsExist = CheckElementExists("airTransportCosts");
            // If there is no airTransportCosts element, the amount defaults to "0.00".
            ReportTags.AirTrptCost = airTransportCostsExist ? GetAttributeValue("airTransportCosts", "value") : "0.00";

            SetFreightChargeTags();
            SetAllowableDiscountTags();
            SetInsuranceTags();
            SetOtherChargesTags();
            SetVatAdjustmentTags();
            SetInvoiceTotalTags();
        }

        private void SetEntryRevenueTags()
        {
            // A new list is created on every build, so the tag is an empty list rather than null
            // when there are no header tax lines.
            IEnumerable<XElement> taxlines = GetChildElements("headerTaxlines", "taxlineDetails");
            ReportTags.HeaderTaxlines = new List<IDictionary<string, object>>();

            foreach (XElement headerTaxline in taxlines)
            {
                // Each header tax line becomes one dictionary with EntTtyCode, EntTaxRev and
                // EntMopCode.
                IDictionary<string, object> taxlineDictionary = new Dictionary<string, object>();
                SetEntryRevenueTotal(headerTaxline, taxlineDictionary);
                ReportTags.HeaderTaxlines.Add(taxlineDictionary);
            }
        }

        private static void SetEntryRevenueTotal(XElement headerTaxline, IDictionary<string, object> taxlineDictionary)
        {
            string taxType = GetAttributeValueFromElement(headerTaxline, "taxType");
            taxlineDictionary["EntTtyCode"] = taxType;
            string totalRevenue = GetAttributeValueFromElement(headerTaxline, "revenue");
            taxlineDictionary["EntTaxRev"] = totalRevenue;
            string preferenceCode = GetAttributeValueFromElement(headerTaxline, "paymentMethod");
            taxlineDictionary["EntMopCode"] = preferenceCode;
        }

        private void SetItemTags()
        {
            IEnumerable<XElement> items = GetChildElements("items", "item");
            ReportTags.ItemDetails = new List<IDictionary<string, object>>();

            foreach (XElement item in items)
            {
                // The dictionary is added to the list first and filled afterwards. This works
                // because the list holds the same object that is later populated.
                IDictionary<string, object> itemDictionary = new Dictionary<string, object>();
                ReportTags.ItemDetails.Add(itemDictionary);

                //< number > 2 </number>
                //< customsProcedureCode value= "4000" />
                //< preferenceCode value= "100" />
                //< commodityCode value= "x39199080" />  Where X is the T44 suppliment code E.g. x39199080 = 439199080
                //< origin value= "EU" />
                //< itemPrice value= "200.00" />
                //< valueForVat >
                //  < value > 200.00 </ value >   Invoice value + freight + insurance + ext costs + adj, if any.  If T44 – then tariff applied value.
                //< currency value = "GBP" />

                itemDictionary.Add("ItemNo", GetAttributeValueFromElement(item, "number"));
                // ItemNo is added even when it is empty, but these tags are added only when they
                // have a value, so a missing element leaves its key absent instead of empty.
                SetItemValueTag("Cpc", item, "customsProcedureCode", itemDictionary);
                SetItemValueTag("Pref", item, "preferenceCode", itemDictionary);
                SetItemValueTag("Comm", item, "commodityCode", itemDictionary);
                SetItemValueTag("Orig", item, "origin", itemDictionary);
                SetItemValueTag("ItemPrc", item, "itemPrice", itemDictionary);
                SetItemValueTag("ItemVatVal", item, "valueForVat", itemDictionary);
                SetItemValueTag("ItemCstmsVal", item, "customsValue", itemDictionary);
                SetItemValueTag("ItemLcncVal", item, "licenceValue", itemDictionary);
                SetItemValueTag("ItemStatVal", item, "statisticalValue", itemDictionary);
                SetItemTaxlineTags(item, itemDictionary);
            }
        }

        private static void SetItemValueTag(string tagName, XElement itemElement, string elementName, IDictionary<string, object> itemDictionary)
        {
            // Reads the "value" attribute of the named child of this item. Null or empty results
            // are skipped.
            string itemValue = GetAttributeValue(itemElement, elementName, "value");
            if (!string.IsNullOrEmpty(itemValue))
            {
                itemDictionary[tagName] = itemValue;
            }
        }

        ///<summary>
        ///  <item number="1">
        ///    <revenueDetails>
        ///      <taxlineDetails>
        ///        <taxType value="A00" />
        ///        <revenue value="0.00" />
        ///        <paymentMethod value="E" />
        ///      </taxlineDetails>
        ///    </revenueDetails>
        ///  </item>
        ///</summary>
        private void SetItemTaxlineTags(XContainer itemElement, IDictionary<string, object> itemDictionary)
        {
            // Descendants finds taxlineDetails at any depth under the item, in document order, and
            // not only under revenueDetails.
            IEnumerable<XElement> taxlineElements = from element in itemElement.Descendants("taxlineDetails") select element;

            IList<IDictionary<string, object>> taxlineList = new List<IDictionary<string, object>>();

            foreach (XElement taxlineElement in taxlineElements)
            {
                SetupTaxlineRow(taxlineList, taxlineElement);
            }

            // The tax line list is always added, even when empty. Add cannot hit a duplicate key
            // here, because itemDictionary is new for each item.
            itemDictionary.Add("ItemTaxlines", taxlineList);
        }

        private static void SetupTaxlineRow(IList<IDictionary<string, object>> taxlineList, XElement itemTaxline)
        {
            // The row is added to the list before its keys are set. It holds ItemTtyCode,
            // ItemTaxRev and ItemMopCode.
            IDictionary<string, object> tagDictionary = new Dictionary<string, object>();
            taxlineList.Add(tagDictionary);

            string taxType = GetAttributeValueFromElement(itemTaxline, "taxType");
            tagDictionary["ItemTtyCode"] = taxType;

            string totalRevenue = GetAttributeValueFromElement(itemTaxline, "revenue");
            tagDictionary["ItemTaxRev"] = totalRevenue;

            string preferenceCode = GetAttributeValueFromElement(itemTaxline, "paymentMethod");
            tagDictionary["ItemMopCode"] = preferenceCode;
        }

        /// <summary>
        /// When a section is absent, the amount becomes "0.00", the currency empty and the rate
        /// "0.00000000". The five methods below use the same defaults for their own sections.
        /// </summary>
        private void SetFreightChargeTags()
        {
            bool freightCharges = CheckElementExists("freightChargeDetails");
            ReportTags.FrtAmnt = freightCharges ? GetAttributeValue("freightChargeDetails", "total") : "0.00";
            ReportTags.FrtCurr = freightCharges ? GetAttributeValue("freightChargeDetails", "currency") : string.Empty;
            ReportTags.FrtRate = freightCharges ? GetAttributeValue("freightChargeDetails", "exchangeRate") : "0.00000000";
        }

        private void SetAllowableDiscountTags()
        {
            bool discountCharges = CheckElementExists("allowableDiscountDetails");
            ReportTags.DisAmnt = discountCharges ? GetAttributeValue("allowableDiscountDetails", "total") : "0.00";
            ReportTags.DisCurr = discountCharges ? GetAttributeValue("allowableDiscountDetails", "currency") : string.Empty;
            ReportTags.DisRate = discountCharges ? GetAttributeValue("allowableDiscountDetails", "exchangeRate") : "0.00000000";
        }

        private void SetInsuranceTags()
        {
            bool insuranceCharges = CheckElementExists("insuranceDetails");
            ReportTags.InsAmnt = insuranceCharges ? GetAttributeValue("insuranceDetails", "total") : "0.00";
            ReportTags.InsCurr = insuranceCharges ? GetAttributeValue("insuranceDetails", "currency") : string.Empty;
            ReportTags.InsRate = insuranceCharges ? GetAttributeValue("insuranceDetails", "exchangeRate") : "0.00000000";
        }

        private void SetOtherChargesTags()
        {
            bool otherCharges = CheckElementExists("otherChargesDetails");
            ReportTags.OthAmnt = otherCharges ? GetAttributeValue("otherChargesDetails", "total") : "0.00";
            ReportTags.OthCurr = otherCharges ? GetAttributeValue("otherChargesDetails", "currency") : string.Empty;
            ReportTags.OthRate = otherCharges ? GetAttributeValue("otherChargesDetails", "exchangeRate") : "0.00000000";
        }

        private void SetVatAdjustmentTags()
        {
            bool vatAdjustmentExists = CheckElementExists("vatAdjustmentDetails");
            ReportTags.VatAmnt = vatAdjustmentExists ? GetAttributeValue("vatAdjustmentDetails", "total") : "0.00";
            ReportTags.VatCurr = vatAdjustmentExists ? GetAttributeValue("vatAdjustmentDetails", "currency") : string.Empty;
            ReportTags.VatRate = vatAdjustmentExists ? GetAttributeValue("vatAdjustmentDetails", "exchangeRate") : "0.00000000";
        }

        private void SetInvoiceTotalTags()
        {
            bool invoiceTotals = CheckElementExists("invoiceTotalDetails");
            ReportTags.InvAmnt = invoiceTotals ? GetAttributeValue("invoiceTotalDetails", "total") : "0.00";
            ReportTags.InvCurr = invoiceTotals ? GetAttributeValue("invoiceTotalDetails", "currency") : string.Empty;
            ReportTags.InvRate = invoiceTotals ? GetAttributeValue("invoiceTotalDetails", "exchangeRate") : "0.00000000";
        }

        private void SetEntryDetailsTags()
        {
            // Built first, so the entry reference does not depend on any other entry tag.
            ReportTags.EntRef = BuildEntryReference();

            // Takes the three characters starting at index 7 of the report type code. The code
            // therefore needs at least ten characters, or Substring throws
            // ArgumentOutOfRangeException.
            ReportTags.EntType = m_ReportType.Substring(7, 3);

            ReportTags.TraderRef = GetAttributeValue("traderReference", "value");

            ReportTags.EntRte = GetAttributeValue("entryRoute", "value");
        }

        /// <summary>
        /// Joins the entry-submission location and the entry number with a dash. When a usable
        /// registration date exists, it adds a second dash and the date reordered from yyyyMMdd to
        /// dd/MM/yyyy.
        /// </summary>
        private string BuildEntryReference()
        {
            /* Entry reference format should be: GBR001234-AB1234567-14/07/2009
                                                 someEntryValues glued with - between each part*/
            System.Text.StringBuilder entryNumber = new System.Text.StringBuilder(GetAttributeValue("customsLocationWhereEntrySubmittedEpu", "value"));
            entryNumber.Append("-");
            entryNumber.Append(GetAttributeValue("entryNumber", "value"));

            // The entry registration date is formatted according the CHIEF Format yyyyMMdd and is available at -ofpu:entryDate/val:value
            string entryRegistrationDate = GetAttributeValue("entryDate", "value");
            // A missing or short date ends the reference right after the entry number, with no
            // trailing dash.
            if (string.IsNullOrEmpty(entryRegistrationDate) || entryRegistrationDate.Length < 7)
            {
                return entryNumber.ToString();
            }

            entryNumber.Append("-");

            // Day comes from index 6, month from index 4 and year from index 0, so a YYYYMMDD
            // input becomes DD/MM/YYYY.
            System.Text.StringBuilder convertedEntryRegistrationDate = new System.Text.StringBuilder(entryRegistrationDate.Substring(6, 2));
            convertedEntryRegistrationDate.Append("/");
            convertedEntryRegistrationDate.Append(entryRegistrationDate.Substring(4, 2));
            convertedEntryRegistrationDate.Append("/");
            convertedEntryRegistrationDate.Append(entryRegistrationDate.Substring(0, 4));
            entryNumber.Append(convertedEntryRegistrationDate.ToString());

            return entryNumber.ToString();
        }

        #endregion Report Tags
    }
}

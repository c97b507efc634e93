/*
 * Builds the tag values for a fixed-width text rendering of a customs declaration: one header page
 * for the first item, continuation pages holding three further items each, and worksheet pages
 * holding three overflowing box 31 or box 44 texts each. SetReportTags drives everything in a set
 * order: it clears the per-run fields, reads entry numbers and payable totals from the acceptance
 * data, fills the header tags, then the item pages, then the worksheet pages, and finally the page
 * count and totals. Box texts too long for their slot are replaced by "See worksheet attached" and
 * recorded in m_WorkSheetData keyed by item number, which the worksheet step later lays out. All
 * multi-line boxes are cut into fixed-length lines by UpdateRepeatingTags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Globalization;
using CYRETIX.Sequoia.Reporting.Common;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Reporting.Reports.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Reporting.Reports.C88
{
    /// <summary>
    /// Report over a Declaration that hands its tag values to TextReportRenderer; the fields below
    /// hold per-run state that SetReportTags rebuilds on every run.
    /// </summary>
    [Serializable]
    public class C88Report : XtraTextReportBase<Declaration>
    {
        /// <summary>
        /// Entry details read from the acceptance summary or the last acceptance response. They are
        /// copied into the header tags and into every continuation and worksheet page dictionary,
        /// so they must be set before those dictionaries are created.
        /// </summary>
        private string m_EntryProcessingUnit;
        private string m_EntryNumber;
        private string m_EntryDateOfEntry;
        /// <summary>
        /// Payable totals from the acceptance data, printed by UpdateCalculatedFields; a null total
        /// prints as an empty amount.
        /// </summary>
        private decimal? m_DutyPayable;
        private decimal? m_VatPayable;
        private decimal? m_OtherChargesPayable;

        /// <summary>
        /// PVA part of the VAT, and whether any taxline response uses payment method G. When the
        /// flag is set, the VAT total has the PVA amount subtracted and an extra total line is
        /// printed.
        /// </summary>
        private decimal? m_VatPvaPayable;
        private bool m_HasPva;

        /// <summary>
        /// One tag dictionary per worksheet page, each with up to three entries A, B and C. The
        /// same list object is handed to the header tags before it is filled.
        /// </summary>
        [NonSerialized]
        private List<IDictionary<string, object>> m_WorkSheetDetails;
        /// <summary>
        /// One tag dictionary per continuation page of items, each holding up to three items in
        /// slots A, B and C.
        /// </summary>
        [NonSerialized]
        private List<IDictionary<string, object>> m_DeclarationItemDetails;
        /// <summary>
        /// The continuation page ProcessItem is currently filling; it is replaced each time a
        /// position divisible by three starts a new page.
        /// </summary>
        [NonSerialized]
        private IDictionary<string, object> m_CurrentDeclarationItemDetails;

        /// <summary>
        /// Overflowing box 31 and box 44 texts keyed by item number, filled while header and item
        /// tags are set and read afterwards by SetDeclarationWorksheetDetailTags.
        /// </summary>
        [NonSerialized]
        private List<WorkSheetData> m_WorkSheetData;

        /// <summary>
        /// The declaration's SAD header, reached by casting the report object to
        /// DeclarationDataRow; most tag setters read from it.
        /// </summary>
        protected SadHeader SadHeader
        {
            get
            {
                return ((DeclarationDataRow) ReportBusinessObjectType).SadHeader;
            }
        }

        public override string LinkUri { get; set; }
        /// <summary>
        /// Set to the current local time at the start of each SetReportTags run.
        /// </summary>
        protected DateTime ReportDateTime { get; private set; }

        protected Declaration Declaration
        {
            get { return ReportBusinessObjectType; }
        }

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        /// <summary>
        /// Adds the DUCR part number in parentheses when it is not empty, so a base name N with
        /// part number 2 becomes "N (2)"; otherwise the base name is returned unchanged.
        /// </summary>
        public override string Name
        {
            get
            {
                if (!string.IsNullOrEmpty(((SadHeaderDataRow)((DeclarationDataRow)Declaration).SadHeader).DeclartionUcrPartNumber))
                {
                    return base.Name + string.Format(CultureInfo.InvariantCulture, " ({0})", ((SadHeaderDataRow)((DeclarationDataRow)Declaration).SadHeader).DeclartionUcrPartNumber);
                }

                return base.Name;
            }
        }

        /// <summary>
        /// Fills all tags for one run. The order matters: acceptance values come first because the
        /// header, item and worksheet dictionaries copy the entry fields; header and item tags come
        /// before worksheet tags because they record the overflowing texts; UpdateCalculatedFields
        /// runs last because the page count needs the final number of item and worksheet pages.
        /// </summary>
        protected override void SetReportTags()
        {
            ReportDateTime = DateTime.Now;

            // Clears the previous run's values and lists so that running again does not add pages
            // twice.
            ResetFieldValues();

            DeclarationHeaderTags headerTags = new DeclarationHeaderTags();

            // The lists are shared by reference, so pages added later by the item and worksheet
            // steps show up in headerTags.
            headerTags.DeclarationItemDetails = m_DeclarationItemDetails;
            headerTags.WorkSheetDetails = m_WorkSheetDetails;

            GetAcceptanceResponseValues();

            SetDeclarationHeaderTags(headerTags);
            SetDeclarationItemDetailTags();
            SetDeclarationWorksheetDetailTags();

            UpdateCalculatedFields(headerTags);

            TextReportRenderer.Tags = headerTags;

            // The link path and the key, the header's declaration ID, identify the stored report.
            LinkUri = @"\declaration\c88";
            Key = ((SadHeaderDataRow)SadHeader).DeclarationID;
        }

        /// <summary>
        /// Returns the per-run fields to empty strings, nulls and new empty lists.
        /// </summary>
        private void ResetFieldValues()
        {
            m_EntryProcessingUnit = String.Empty;
            m_EntryNumber = String.Empty;
            m_EntryDateOfEntry = String.Empty;
            m_DutyPayable = null;
            m_VatPayable = null;
            m_VatPvaPayable = null;
            m_OtherChargesPayable = null;
            m_WorkSheetDetails = new List<IDictionary<string, object>>();
            m_DeclarationItemDetails = new List<IDictionary<string, object>>();
            m_CurrentDeclarationItemDetails = null;
            m_WorkSheetData = new List<WorkSheetData>();
        }

        /// <summary>
        /// Derives the page count and the right-aligned total lines. Each amount is formatted with
        /// two decimals, then padded to the widest of duty, VAT and other, and each labelled line
        /// is padded on the left to 44 characters. Example: duty 12.5 and VAT 1234 give "12.50" and
        /// "1234.00", width 7, so the duty line is "Total Dty:   12.50" (18 characters)
        /// right-aligned in 44.
        /// </summary>
        private void UpdateCalculatedFields(DeclarationHeaderTags headerTags)
        {
            // One header page plus one per continuation page plus one per worksheet page; for
            // example 5 printable items (4 on continuation pages, so 2 pages) and 1 worksheet page
            // give 4.
            headerTags.PageCount = (1 + m_DeclarationItemDetails.Count + m_WorkSheetDetails.Count).ToString(CultureInfo.InvariantCulture);

            var totalDutyPayable = m_DutyPayable.HasValue ? m_DutyPayable.Value.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
            var totalVatPaid = m_VatPayable.HasValue ? m_VatPayable.Value.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
            var totalOtherPayable = m_OtherChargesPayable.HasValue ? m_OtherChargesPayable.Value.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
            var totalVatPaidPva = m_VatPvaPayable.HasValue ? m_VatPvaPayable.Value.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
            
            var lengthofTotalDatyPayable = totalDutyPayable.Length > totalVatPaid.Length ? totalDutyPayable.Length : totalVatPaid.Length;
            // The PVA amount does not take part in this width; it is padded to the width of the
            // other three.
            lengthofTotalDatyPayable = totalOtherPayable.Length > lengthofTotalDatyPayable ? totalOtherPayable.Length : lengthofTotalDatyPayable;

            headerTags.TotalDuty = string.Concat("Total Dty: ", totalDutyPayable.PadLeft(lengthofTotalDatyPayable, ' ')).PadLeft(44, ' ');
            headerTags.TotalVat = string.Concat("Total VAT Paid: ", totalVatPaid.PadLeft(lengthofTotalDatyPayable, ' ')).PadLeft(44, ' ');

            // With PVA the VAT (PVA) line takes the first extra slot and the other charges move to
            // the second; without it the second slot is blank.
            if (m_HasPva)
            {
                headerTags.TotalOther1 = string.Concat("Total VAT (PVA): ", totalVatPaidPva.PadLeft(lengthofTotalDatyPayable, ' ')).PadLeft(44, ' ');
                headerTags.TotalOther2 = string.Concat("Total Other: ", totalOtherPayable.PadLeft(lengthofTotalDatyPayable, ' ')).PadLeft(44, ' ');
            }
            else
            {
                headerTags.TotalOther1 = string.Concat("Total Other: ", totalOtherPayable.PadLeft(lengthofTotalDatyPayable, ' ')).PadLeft(44, ' ');
                headerTags.TotalOther2 = "";
            }
        }

        /// <summary>
        /// Records the full box 44 text for an item's worksheet entry, reusing the entry already
        /// created for that item number, for example by the box 31 step, so both texts of one item
        /// share one worksheet slot.
        /// </summary>
        private void StoreWorkSheetBox44Details(string box44Text, int itemNumber)
        {
            WorkSheetData wsData = m_WorkSheetData.Find(x => x.ItemNumber == itemNumber);

            if (wsData == null)
            {
                wsData = new WorkSheetData
                         {
                             ItemNumber = itemNumber
                         };

                m_WorkSheetData.Add(wsData);
            }

            wsData.Box44 = box44Text;
        }
        /// <summary>
        /// Same lookup-or-create as the box 44 variant, setting the box 31 text instead.
        /// </summary>
        private void StoreWorkSheetBox31Details(string box31Text, int itemNumber)
        {
            WorkSheetData wsData = m_WorkSheetData.Find(x => x.ItemNumber == itemNumber);

            if (wsData == null)
            {
                wsData = new WorkSheetData
                {
                    ItemNumber = itemNumber
                };

                m_WorkSheetData.Add(wsData);
            }

            wsData.Box31 = box31Text;
        }

        /// <summary>
        /// Lays out the recorded overflow entries in item number order, three per page: entries 0,
        /// 1 and 2 go to slots A, B and C of a new page, entry 3 starts the next page, and so on.
        /// Example: entries for items 1, 4, 7 and 9 give page one A=1, B=4, C=7 and page two A=9.
        /// With no entries no worksheet page is added.
        /// </summary>
        private void SetDeclarationWorksheetDetailTags()
        {
            IOrderedEnumerable<WorkSheetData> orderedWorkSheetDetails = m_WorkSheetData.OrderBy(workSheetData => workSheetData.ItemNumber);

            Dictionary<string, object> workSheetTags = null;

            int i = 0;
            foreach (WorkSheetData workSheetData in orderedWorkSheetDetails)
            {
                // The slot prefix comes from the running position i, not from the item number.
                string tagPrefix = GetWorkSheetItemIdentifier(i);

                // A new page dictionary is created at positions 0, 3, 6 and so on, so
                // workSheetTags is already set whenever UpdateWorkSheet runs.
                if (i % 3 == 0)
                {
                    workSheetTags = GetNewWorkSheetDictionary();
                    m_WorkSheetDetails.Add(workSheetTags);
                }

                UpdateWorkSheet(workSheetData, workSheetTags, tagPrefix);

                i++;
            }
        }

        /// <summary>
        /// Starts a worksheet page with the entry details and blanks all three slots, 6 box 31
        /// lines and 7 box 44 lines of 84 characters each, so slots left unused on the last page
        /// print as blank lines.
        /// </summary>
        private Dictionary<string, object> GetNewWorkSheetDictionary()
        {
            Dictionary<string, object> newWorkSheetDictionary = new Dictionary<string, object>();
            
            newWorkSheetDictionary["EntryProcessingUnit"] = m_EntryProcessingUnit;
            newWorkSheetDictionary["EntryNumber"] = m_EntryNumber;
            newWorkSheetDictionary["DateOfEntry"] = m_EntryDateOfEntry;

            UpdateRepeatingTags(" ", 84, newWorkSheetDictionary, "WorkSheetItemABox31Line", 6);
            UpdateRepeatingTags(" ", 84, newWorkSheetDictionary, "WorkSheetItemABox44Line", 7);

            UpdateRepeatingTags(" ", 84, newWorkSheetDictionary, "WorkSheetItemBBox31Line", 6);
            UpdateRepeatingTags(" ", 84, newWorkSheetDictionary, "WorkSheetItemBBox44Line", 7);

            UpdateRepeatingTags(" ", 84, newWorkSheetDictionary, "WorkSheetItemCBox31Line", 6);
            UpdateRepeatingTags(" ", 84, newWorkSheetDictionary, "WorkSheetItemCBox44Line", 7);
                                                                
            return newWorkSheetDictionary;
        }

        /// <summary>
        /// Writes one worksheet slot: the item number padded to two digits (7 becomes "07") and the
        /// box texts split into 84-character lines. An empty text leaves that box's blank lines
        /// from GetNewWorkSheetDictionary in place.
        /// </summary>
        private static void UpdateWorkSheet(WorkSheetData workSheetData, Dictionary<string, object> workSheetTags, string tagPrefix)
        {
            workSheetTags[tagPrefix + "Number"] = workSheetData.ItemNumber.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');

            if (!String.IsNullOrEmpty(workSheetData.Box31))
            {
                UpdateRepeatingTags(workSheetData.Box31, 84, workSheetTags, tagPrefix + "Box31Line", 6);
            }

            if (!String.IsNullOrEmpty(workSheetData.Box44))
            {
                UpdateRepeatingTags(workSheetData.Box44, 84, workSheetTags, tagPrefix + "Box44Line", 7);
            }
        }

        /// <summary>
        /// Maps a running position to its slot prefix by the remainder of division by three: 0 to
        /// A, 1 to B, 2 to C, and 3 back to A.
        /// </summary>
        private static string GetWorkSheetItemIdentifier(int workSheetEntryNumber)
        {
            if (workSheetEntryNumber % 3 == 0)
            {
                return "WorkSheetItemA";
            }
            else if (workSheetEntryNumber % 3 == 1)
            {
                return "WorkSheetItemB";
            }
            else
            {
                return "WorkSheetItemC";
            }
        }

        /// <summary>
        /// Takes the entry details and totals from the acceptance summary when one exists and
        /// otherwise from the last acceptance response. PVA detection and the PVA total come from
        /// the last response's taxline responses in both cases. Example: VAT 100 with PVA lines of
        /// 30 leaves VAT 70 and PVA 30.
        /// </summary>
        private void GetAcceptanceResponseValues()
        {
            SadAcceptanceResponse responseData = ((DeclarationDataRow) ReportBusinessObjectType).SadHeader.GetLastResponse();

            if (!BusinessObjectFunctions.IsBusinessObjectNull(((SadHeaderDataRow) ((DeclarationDataRow) ReportBusinessObjectType).SadHeader).AcceptanceSummary))
            {
                PopulateValuesFromAcceptanceSummary(((SadHeaderDataRow) ((DeclarationDataRow) ReportBusinessObjectType).SadHeader).AcceptanceSummary);
            }
            else
            {
                PopulateValuesFromLastAcceptanceResponse(responseData);
            }

            m_HasPva = IsPvaUsed(responseData.TaxlineResponses);

            if (m_HasPva)
            {
                m_VatPvaPayable = GetPvaTotal(responseData.TaxlineResponses);
                // The printed VAT total thus excludes the PVA part, which gets its own line; if
                // the VAT total is null, the nullable subtraction keeps it null.
                m_VatPayable = m_VatPayable - m_VatPvaPayable;
            }
        }

        /// <summary>
        /// Copies entry details and totals from the last acceptance response; the date of entry is
        /// taken as the response already holds it.
        /// </summary>
        private void PopulateValuesFromLastAcceptanceResponse(SadAcceptanceResponse responseData)
        {
            m_EntryProcessingUnit = ((SadAcceptanceResponseDataRow)responseData).EntryEpuNumber;
            m_EntryNumber = ((SadAcceptanceResponseDataRow)responseData).EntryNumber;
            m_EntryDateOfEntry = responseData.DateOfEntry;
            m_DutyPayable = ((SadAcceptanceResponseDataRow)responseData).CustomsDutyPayable;
            m_VatPayable = ((SadAcceptanceResponseDataRow)responseData).VatPayable;
            m_OtherChargesPayable = responseData.OtherRevenue;
        }

        /// <summary>
        /// Copies entry details and totals from the acceptance summary; the entry time is formatted
        /// with the current culture's short date pattern, and a missing time gives an empty string.
        /// </summary>
        private void PopulateValuesFromAcceptanceSummary(AcceptanceSummary acceptanceSummary)
        {
            m_EntryProcessingUnit = ((AcceptanceSummaryDataRow)acceptanceSummary).EntryEpuNumber;
            m_EntryNumber = ((AcceptanceSummaryDataRow)acceptanceSummary).EntryNumber;
            m_EntryDateOfEntry = ((AcceptanceSummaryDataRow)acceptanceSummary).EntryTime?.ToString("d") ?? string.Empty;
            m_DutyPayable = ((AcceptanceSummaryDataRow)acceptanceSummary).CustomsDutyPayable;
            m_VatPayable = ((AcceptanceSummaryDataRow)acceptanceSummary).VatPayable;
            m_OtherChargesPayable = ((AcceptanceSummaryDataRow)acceptanceSummary).OtherRevenue;
        }

        /// <summary>
        /// Party boxes first, then general header fields, then the first item, then the declarant
        /// block; each writes its own tags, and only SetItem1Tags among them records worksheet
        /// entries.
        /// </summary>
        private void SetDeclarationHeaderTags(DeclarationHeaderTags headerTags)
        {
            SetBox02PartyTags(headerTags);
            SetBox08PartyTags(headerTags);
            SetBox14PartyTags(headerTags);
            SetHeaderTags(headerTags);
            SetItem1Tags(headerTags);

            SetDeclarationDeclarantDetails(headerTags);
        }

        /// <summary>
        /// Fills the place-and-date, representative, enterprise and phone tags from the user who
        /// last modified the declaration. It returns without setting these tags when no modifier is
        /// recorded or the user cannot be loaded.
        /// </summary>
        private void SetDeclarationDeclarantDetails(DeclarationHeaderTags headerTags)
        {
            // A null modifier or an empty GUID is treated as no modifier.
            if (!((DeclarationDataRow) Declaration).ModifiedBy.HasValue || ((DeclarationDataRow) Declaration).ModifiedBy.Value == Guid.Empty)
            {
                return;
            }

            IEntityQuery userQuery = UserQueries.GetUserByUserId(((DeclarationDataRow)Declaration).ModifiedBy.Value);
            User user = PersistenceManager.GetEntity<User>(userQuery);

            if (BusinessObjectFunctions.IsBusinessObjectNull(user))
            {
                return;
            }

            string site, enterpriseName;
            
            // When the OverrideOrganisationPrinting setting is on, site and enterprise come from a
            // declaration party instead of the user's site and organisation.
            if (Settings.Default.OverrideOrganisationPrinting)
            {
                var details = GetDeclarationPartyDetailsToUseForPopulatingSiteInformation();

                site = details.Site;
                enterpriseName = details.Username;
            }
            else
            {
                site = ((SiteDataRow)((UserDataRow)user).Site).SiteName.Trim();
                enterpriseName = ((OrganisationDataRow)((SiteDataRow)((UserDataRow)user).Site).Organisation).OrganisationName;
            }

            // The site is cut to 21 characters to fit the place-and-date field.
            if (!String.IsNullOrEmpty(site) && site.Length > 21)
            {
                site = site.Substring(0, 21);
            }

            // The modified date is formatted day/month/year with the invariant culture; with no
            // date, place-and-date becomes the site followed by a space.
            var modifiedDate = ((DeclarationDataRow)Declaration).ModifiedOn.HasValue ? ((DeclarationDataRow)Declaration).ModifiedOn.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty;

            headerTags.PlaceAndDate = string.Format(CultureInfo.CurrentCulture, "{0} {1}", site, modifiedDate);
            headerTags.RepresentativeName = ((UserDataRow)user).FullName;
            headerTags.EnterpriseName = enterpriseName;
            // The phone comes from the user's site even when the override above supplied the site
            // name.
            headerTags.SitePhone = ((SiteDataRow)((UserDataRow)user).Site).Phone;
        }

        /// <summary>
        /// Picks the consignee party when the representation value is "1" and the declarant party
        /// otherwise, and returns its trimmed city as the site and its trimmed name as the user
        /// name; a null party gives nulls for both.
        /// </summary>
        private SiteDetails GetDeclarationPartyDetailsToUseForPopulatingSiteInformation()
        {
            string site;
            string username;
            
            if (((RepresentationDataRow)((SadHeaderDataRow)SadHeader).Representation).Value.Equals("1"))
            {
                var consigneeParty = SadHeader.ConsigneeParty;

                if (!BusinessObjectFunctions.IsBusinessObjectNull(consigneeParty))
                {
                    site = consigneeParty?.City?.Trim();
                    username = consigneeParty?.Name?.Trim();
                }
                else
                {
                    site = null;
                    username = null;
                }
            }
            else
            {
                var declarantParty = SadHeader.DeclarantParty;

                if (!BusinessObjectFunctions.IsBusinessObjectNull(declarantParty))
                {
                    site = declarantParty?.City?.Trim();
                    username = declarantParty?.Name?.Trim();
                }
                else
                {
                    site = null;
                    username = null;
                }
            }

            return new SiteDetails(site, username);
        }

        /// <summary>
        /// Header box 44 holds 12 lines of 84 characters, 1008 characters in all, which equals the
        /// 4*7*36 limit. Longer text prints "See worksheet attached" and is stored as the worksheet
        /// entry for item number 1; shorter text is split straight into the lines.
        /// </summary>
        private void SetHeaderBox44Tags(DeclarationHeaderTags headerTags, DeclarationItem item)
        {
            string box44Text = GetBox44Text(item);
            
            if (box44Text.Length > (4*7*36))
            {
                UpdateRepeatingTags("See worksheet attached", 84, headerTags, "Item1Box44Line", 12);
                StoreWorkSheetBox44Details(box44Text, 1);
            }
            else
            {
                UpdateRepeatingTags(box44Text, 84, headerTags, "Item1Box44Line", 12);
            }
        }

        /// <summary>
        /// Fills the header page from the lowest-numbered item whose TARIC commodity code is not
        /// DEL (ignoring case and surrounding spaces); items with no code are kept.
        /// SetDeclarationItemDetailTags uses the same filter and skips the first match, so this
        /// item appears only here. First throws if no item passes the filter.
        /// </summary>
        private void SetItem1Tags(DeclarationHeaderTags headerTags)
        {
            DeclarationItem item = ((SadHeaderDataRow)SadHeader).DeclarationItems
                                                                .Where(declarationItem => string.IsNullOrEmpty(((DeclarationItemDataRow) declarationItem).TaricCommodityCode) ||
                                                                                          ((DeclarationItemDataRow) declarationItem).TaricCommodityCode.ToUpper(CultureInfo.InvariantCulture).Trim() != "DEL")
                                                                .OrderBy(x => ((DeclarationItemDataRow) x).ItemNumber)
                                                                .First();

            // Box 31 before box 44; both may store worksheet text under item number 1, whatever
            // this item's own number is.
            SetHeaderBox31Tags(headerTags, item);
            SetHeaderBox44Tags(headerTags, item);

            // Item numbers are padded to two digits; masses and quantities print with three
            // decimals and prices with two, using the invariant culture, and a missing value
            // prints empty.
            headerTags.Item1ItemNumber = ((DeclarationItemDataRow) item).ItemNumber.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');
            headerTags.Item1CommodityCode = string.IsNullOrEmpty(((DeclarationItemDataRow) item).TaricCommodityCode) ? string.Empty : ((DeclarationItemDataRow) item).TaricCommodityCode;
            headerTags.Item1EcSupplement = ((DeclarationItemDataRow) item).FirstAdditionalCode;
            headerTags.Item1EcSupplement2 = ((DeclarationItemDataRow) item).SecondAdditonalCode;
            headerTags.Item1OriginCountryCode = ((CountryDataRow)((DeclarationItemDataRow) item).OriginCountry).IsoCode;
            headerTags.Item1Gwt = ((DeclarationItemDataRow) item).GrossMass.HasValue ? ((DeclarationItemDataRow) item).GrossMass.Value.ToString("0.000", CultureInfo.InvariantCulture) : string.Empty;
            headerTags.Item1PreferenceCode = ((PreferenceCodeDataRow)((DeclarationItemDataRow) item).PreferenceCode).Code;
            headerTags.Item1Cpc = ((DeclarationItemDataRow) item).CustomsProcedureCode;
            headerTags.Item1NetMass = ((DeclarationItemDataRow) item).NetMass.HasValue ? ((DeclarationItemDataRow) item).NetMass.Value.ToString("0.000", CultureInfo.InvariantCulture) : string.Empty;
            headerTags.Item1Quota = ((DeclarationItemDataRow) item).QuotaOrderNumber;

            // Previous-document tags are set only when the item has at least one previous
            // document; otherwise they keep whatever value headerTags starts with.
            PreviousDocument previousDocument = GetFirstPreviousDocument(item);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(previousDocument))
            {
                headerTags.Item1FirstPrevDocClass = ((PreviousDocumentClassDataRow)((PreviousDocumentDataRow) previousDocument).PreviousDocumentClass).Code;
                headerTags.Item1FirstPrevDocType = ((PreviousDocumentTypeDataRow)((PreviousDocumentDataRow) previousDocument).PreviousDocumentType).Code;
                headerTags.Item1FirstPrevDocReference = ((PreviousDocumentDataRow) previousDocument).Reference;
            }

            headerTags.Item1SupplementaryUnits = ((DeclarationItemDataRow) item).SupplementaryUnits.HasValue ? ((DeclarationItemDataRow) item).SupplementaryUnits.Value.ToString("0.000", CultureInfo.InvariantCulture) : string.Empty;
            headerTags.Item1Price = ((DeclarationItemDataRow) item).ItemPrice.HasValue ? ((DeclarationItemDataRow) item).ItemPrice.Value.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
            headerTags.Item1ValuationMethodCode = ((ValuationMethodDataRow)((DeclarationItemDataRow) item).ValuationMethod).Code;
            headerTags.Item1AdjustmentCode = ((ValuationAdjustmentDataRow)((DeclarationItemDataRow) item).ValuationAdjustment).Code;
            // A missing adjustment percent prints "0" rather than empty.
            headerTags.Item1AdjustmentValue = ((DeclarationItemDataRow) item).ValuationAdjustmentPercent.HasValue ? ((DeclarationItemDataRow) item).ValuationAdjustmentPercent.Value.ToString("0.000", CultureInfo.InvariantCulture) : "0";
            headerTags.Item1StatisticalValue = ((DeclarationItemDataRow) item).StatisticalValue.HasValue ? ((DeclarationItemDataRow) item).StatisticalValue.Value.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;

            SetItemTaxLines(headerTags, item, "Item1TaxLine");
        }

        /// <summary>
        /// Box 31 takes 7 lines of 40 characters, which is the 280 limit; longer text goes to the
        /// item 1 worksheet entry with a pointer printed in its place.
        /// </summary>
        private void SetHeaderBox31Tags(DeclarationHeaderTags headerTags, DeclarationItem item)
        {
            string box31Text = GetBox31Text(item);

            if (box31Text.Length > (40*7))
            {
                UpdateRepeatingTags("See worksheet attached", 40, headerTags, "Item1Box31Line", 7);
                StoreWorkSheetBox31Details(box31Text, 1);
            }
            else
            {
                UpdateRepeatingTags(box31Text, 40, headerTags, "Item1Box31Line", 7);
            }
        }

        /// <summary>
        /// Copies header-level fields. LocationOfGoods joins the goods location code and the shed
        /// location with no separator; WarehouseTid is empty when the premises party is a null
        /// entity or empty.
        /// </summary>
        private void SetHeaderTags(DeclarationHeaderTags headerTags)
        {
            headerTags.SubDivision = ((SubDivisionDataRow) ((SadHeaderDataRow)SadHeader).SubDivision).SubDivision;
            headerTags.EntryProcessingUnit = m_EntryProcessingUnit;
            headerTags.EntryNumber = m_EntryNumber;
            headerTags.DateOfEntry = m_EntryDateOfEntry;
            headerTags.TotalItems = ((SadHeaderDataRow)SadHeader).DeclarationItems.Count;
            headerTags.TotalPackages = ((SadHeaderDataRow)SadHeader).TotalPackages;
            headerTags.TradersOwnReference = ((SadHeaderDataRow)SadHeader).TraderReference;
            headerTags.DispatchCountryCode = ((CountryDataRow)((SadHeaderDataRow)SadHeader).DispatchCountry).IsoCode;
            headerTags.TransportIdentification = ((SadHeaderDataRow)SadHeader).TransportIdentification;
            headerTags.TransportCountryCode = ((CountryDataRow)((SadHeaderDataRow)SadHeader).TransportCountry).IsoCode;
            headerTags.InvoiceCurrency = ((CurrencyDataRow)((SadHeaderDataRow)SadHeader).InvoiceAmountCurrency).Code;
            headerTags.TotalAmountInvoiced = ((SadHeaderDataRow)SadHeader).InvoiceAmount.HasValue ? ((SadHeaderDataRow)SadHeader).InvoiceAmount.Value.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
            headerTags.BorderTransportMode = ((TransportModeDataRow)((SadHeaderDataRow)SadHeader).BorderTransportMode).Code;
            headerTags.InlandModeOfTransport = ((TransportModeDataRow)((SadHeaderDataRow)SadHeader).InlandTransportMode).Code;
            headerTags.RepresentationType = ((RepresentationDataRow)((SadHeaderDataRow)SadHeader).Representation).Value;
            headerTags.LocationOfGoods = ((GoodsLocationDataRow)((SadHeaderDataRow)SadHeader).GoodsLocation).Code + ((ShedDataRow)((SadHeaderDataRow)SadHeader).GoodsLocationShed).ShedLocation;
            headerTags.WarehouseTid = ((Entity)SadHeader.PremisesParty).IsNullEntity || SadHeader.PremisesParty.IsEmpty() ? string.Empty : ((PremisesPartyDataRow)SadHeader.PremisesParty).TradersIdentityNumber;
            headerTags.Item1FirstDanPrefix = ((DanPrefixDataRow)((SadHeaderDataRow)SadHeader).FirstDanPrefix).Value;
            headerTags.Item1FirstDanNumber = ((SadHeaderDataRow)SadHeader).FirstDefermentNumber;
            headerTags.Item1SecondDanPrefix = ((DanPrefixDataRow)((SadHeaderDataRow)SadHeader).SecondDanPrefix).Value;
            headerTags.Item1SecondDanNumber = ((SadHeaderDataRow)SadHeader).SecondDefermentNumber;
        }

        /// <summary>
        /// Declarant party (box 14): street, city and post code are upper-cased, and an empty value
        /// becomes null. The consignee (box 08) and consignor (box 02) setters below follow the
        /// same pattern.
        /// </summary>
        private void SetBox14PartyTags(DeclarationHeaderTags headerTags)
        {
            headerTags.Box14PartyTid = ((DeclarantPartyDataRow)SadHeader.DeclarantParty).TradersIdentityNumber;
            headerTags.Box14PartyName = ((DeclarantPartyDataRow)SadHeader.DeclarantParty).Name;
            headerTags.Box14PartyStreet = string.IsNullOrEmpty(((DeclarantPartyDataRow)SadHeader.DeclarantParty).Street) ? null : ((DeclarantPartyDataRow)SadHeader.DeclarantParty).Street.ToUpper();
            headerTags.Box14PartyCity = string.IsNullOrEmpty(((DeclarantPartyDataRow)SadHeader.DeclarantParty).City) ? null : ((DeclarantPartyDataRow)SadHeader.DeclarantParty).City.ToUpper();
            headerTags.Box14PostCode = string.IsNullOrEmpty(((DeclarantPartyDataRow)SadHeader.DeclarantParty).PostCode) ? null : ((DeclarantPartyDataRow)SadHeader.DeclarantParty).PostCode.ToUpper();
            headerTags.Box14CountryCode = ((CountryDataRow)((DeclarantPartyDataRow)SadHeader.DeclarantParty).Country).IsoCode;
        }

        private void SetBox08PartyTags(DeclarationHeaderTags headerTags)
        {
            headerTags.Box08PartyTid = ((ConsigneePartyDataRow)SadHeader.ConsigneeParty).TradersIdentityNumber;
            headerTags.Box08PartyName = ((ConsigneePartyDataRow)SadHeader.ConsigneeParty).Name;
            headerTags.Box08PartyStreet = string.IsNullOrEmpty(((ConsigneePartyDataRow)SadHeader.ConsigneeParty).Street) ? null : ((ConsigneePartyDataRow)SadHeader.ConsigneeParty).Street.ToUpper();
            headerTags.Box08PartyCity = string.IsNullOrEmpty(((ConsigneePartyDataRow)SadHeader.ConsigneeParty).City) ? null : ((ConsigneePartyDataRow)SadHeader.ConsigneeParty).City.ToUpper();
            headerTags.Box08PostCode = string.IsNullOrEmpty(((ConsigneePartyDataRow)SadHeader.ConsigneeParty).PostCode) ? null : ((ConsigneePartyDataRow)SadHeader.ConsigneeParty).PostCode.ToUpper();
            headerTags.Box08CountryCode = ((CountryDataRow)((ConsigneePartyDataRow)SadHeader.ConsigneeParty).Country).IsoCode;
        }

        private void SetBox02PartyTags(DeclarationHeaderTags headerTags)
        {
            headerTags.Box02PartyTid = ((ConsignorPartyDataRow)SadHeader.ConsignorParty).TradersIdentityNumber;
            headerTags.Box02PartyName = ((ConsignorPartyDataRow)SadHeader.ConsignorParty).Name;
            headerTags.Box02PartyStreet = string.IsNullOrEmpty(((ConsignorPartyDataRow)SadHeader.ConsignorParty).Street) ? null : ((ConsignorPartyDataRow)SadHeader.ConsignorParty).Street.ToUpper();
            headerTags.Box02PartyCity = string.IsNullOrEmpty(((ConsignorPartyDataRow)SadHeader.ConsignorParty).City) ? null : ((ConsignorPartyDataRow)SadHeader.ConsignorParty).City.ToUpper();
            headerTags.Box02PostCode = string.IsNullOrEmpty(((ConsignorPartyDataRow)SadHeader.ConsignorParty).PostCode) ? null : ((ConsignorPartyDataRow)SadHeader.ConsignorParty).PostCode.ToUpper();
            headerTags.Box02CountryCode = ((CountryDataRow)((ConsignorPartyDataRow)SadHeader.ConsignorParty).Country).IsoCode;
        }

        /// <summary>
        /// Appends header-level lines to box 44 in a fixed order: DUCR (with " /part" when a part
        /// number exists, so D with part 2 gives "DUCR=D /2"), MUCR, GCON, RCON, warehouse,
        /// supervising office, header AI statements and produced documents. Each line ends with a
        /// newline that GetBox44Text later turns into ", ". Values that are empty after trimming
        /// are left out.
        /// </summary>
        private void AppendHeaderSpecificBox44Data(StringBuilder box44Text)
        {
            if (DoesTrimmedStringHaveValue(((SadHeaderDataRow)SadHeader).DeclarationUcr))
            {
                var trimmedDucr = ((SadHeaderDataRow)SadHeader).DeclarationUcr.Trim();

                box44Text.Append("DUCR=");
                box44Text.Append(!string.IsNullOrEmpty(((SadHeaderDataRow)SadHeader).DeclartionUcrPartNumber) ? string.Format("{0} /{1}", trimmedDucr, ((SadHeaderDataRow)SadHeader).DeclartionUcrPartNumber) : trimmedDucr);
                box44Text.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(((SadHeaderDataRow)SadHeader).MasterUcr))
            {
                box44Text.Append("MUCR=");
                box44Text.Append(((SadHeaderDataRow)SadHeader).MasterUcr.Trim());
                box44Text.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(((SadHeaderDataRow)SadHeader).GovernmentContractorEori))
            {
                box44Text.Append("GCON=");
                box44Text.Append(((SadHeaderDataRow)SadHeader).GovernmentContractorEori.Trim());
                box44Text.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(((SadHeaderDataRow)SadHeader).RegisteredConsigneeEori))
            {
                box44Text.Append("RCON=");
                box44Text.Append(((SadHeaderDataRow)SadHeader).RegisteredConsigneeEori.Trim());
                box44Text.Append(Environment.NewLine);
            }

            AddPremisesPartyDetail(box44Text, "WHSE=", SadHeader.PremisesParty);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(SadHeader.QuasalixSupervisingOffice) && !SadHeader.QuasalixSupervisingOffice.IsEmpty())
            {
                AddSupervisingOfficeDetail(box44Text, "SPOF=", SadHeader.QuasalixSupervisingOffice);
            }

            AddAiStatementDetail(box44Text, "HAIS:", SadHeader.AIStatements);
            AddProducedDocumentDetail(box44Text, SadHeader.Documents);
        }

        /// <summary>
        /// Fills the 8 tax line slots identifier1 to identifier8. taxlineCount is one more than the
        /// number of taxlines, so slot i holds taxline i-1 while i is at most the count. Example: 3
        /// taxlines fill slots 1 to 3 and set 4 to 8 to a single space; taxlines beyond the eighth
        /// are not printed.
        /// </summary>
        private static void SetItemTaxLines(IDictionary<string, object> tagDictionary, DeclarationItem item, string identifier)
        {
            int taxlineCount = ((DeclarationItemDataRow)item).Taxlines.Count + 1;

            const int MaximumNumberOfTaxlines = 8;

            for (int i = 1; i <= MaximumNumberOfTaxlines; i++)
            {
                if (i >= taxlineCount)
                {
                    tagDictionary[identifier + i] = " ";
                    continue;
                }

                tagDictionary[identifier + i] = GetTaxLineText(((DeclarationItemDataRow) item).Taxlines[i - 1]);
            }
        }

        /// <summary>
        /// Puts every printable item after the first, which is on the header page, onto
        /// continuation pages, three per page, using the same filter and order as SetItem1Tags.
        /// itemCounter starts at 0 so the second item lands in slot A of the first continuation
        /// page.
        /// </summary>
        private void SetDeclarationItemDetailTags()
        {
            DeclarationItem[] orderedDeclarationItems = ((SadHeaderDataRow)SadHeader).DeclarationItems
                                                                                     .Where(declarationItem => string.IsNullOrEmpty(((DeclarationItemDataRow) declarationItem).TaricCommodityCode) ||
                                                                                                               ((DeclarationItemDataRow) declarationItem).TaricCommodityCode.ToUpper(CultureInfo.InvariantCulture).Trim() != "DEL")
                                                                                     .OrderBy(x => ((DeclarationItemDataRow) x).ItemNumber)
                                                                                     .ToArray();

            // Only the header item exists, so no continuation page is created.
            if (orderedDeclarationItems.Length == 1)
                return;

            int itemCounter = 0;

            for (int i = 1; i < orderedDeclarationItems.Length; i++)
            {
                ProcessItem(orderedDeclarationItems[i], itemCounter);
                itemCounter++;
            }
        }

        /// <summary>
        /// Chooses slot A, B or C by position modulo 3; slot A also starts a new page dictionary,
        /// which m_CurrentDeclarationItemDetails keeps so that the next two positions write into
        /// it. Positions must therefore arrive in order starting at 0.
        /// </summary>
        private void ProcessItem(DeclarationItem item, int declarationItemPosition)
        {
            string tagPrefix = null;

            if (declarationItemPosition % 3 == 0)
            {
                tagPrefix = "ItemA";
                // The new page is added to the list before it is filled; the later slots write
                // into the same dictionary object.
                m_CurrentDeclarationItemDetails = GetNewItemDictionary();
                m_DeclarationItemDetails.Add(m_CurrentDeclarationItemDetails);

            }

            if (declarationItemPosition % 3 == 1)
            {
                tagPrefix = "ItemB";
            }

            if (declarationItemPosition % 3 == 2)
            {
                tagPrefix = "ItemC";
            }

            SetDeclarationItemDetailTags(m_CurrentDeclarationItemDetails, item, tagPrefix);
        }

        /// <summary>
        /// Starts a continuation page with the entry details. Slots B and C are seeded with runs of
        /// spaces ending in a backslash, each two spaces longer than the one before, so the
        /// backslashes of an unused slot line up diagonally down its box lines; a slot that
        /// receives an item overwrites them. Slot A is filled as soon as the page is created. All
        /// three slots' 8 tax lines start blank at 43 characters.
        /// </summary>
        private Dictionary<string, object> GetNewItemDictionary()
        {
            Dictionary<string, object> newItemDictionary = new Dictionary<string, object>();
            
            newItemDictionary["EntryProcessingUnit"] = m_EntryProcessingUnit;
            newItemDictionary["EntryNumber"] = m_EntryNumber;
            newItemDictionary["DateOfEntry"] = m_EntryDateOfEntry;
                
            newItemDictionary["ItemBBox31Line1"] = @"          \";
            newItemDictionary["ItemBBox31Line2"] = @"            \";
            newItemDictionary["ItemBBox31Line3"] = @"              \";
            newItemDictionary["ItemBBox31Line4"] = @"                \";
            newItemDictionary["ItemBBox31Line5"] = @"                  \";
            newItemDictionary["ItemBBox31Line6"] = @"                    \";
            newItemDictionary["ItemBBox31Line7"] = @"                      \"; 
            newItemDictionary["ItemBStrikeMark"] = @"                        \";

            newItemDictionary["ItemBBox44Line1"] = @"                          \";
            newItemDictionary["ItemBBox44Line2"] = @"                            \";
            newItemDictionary["ItemBBox44Line3"] = @"                              \";
            newItemDictionary["ItemBBox44Line4"] = @"                                \";
            newItemDictionary["ItemBBox44Line5"] = @"                                  \";

            newItemDictionary["ItemCBox31Line1"] = @"          \";
            newItemDictionary["ItemCBox31Line2"] = @"            \";
            newItemDictionary["ItemCBox31Line3"] = @"              \";
            newItemDictionary["ItemCBox31Line4"] = @"                \";
            newItemDictionary["ItemCBox31Line5"] = @"                  \";
            newItemDictionary["ItemCBox31Line6"] = @"                    \";
            newItemDictionary["ItemCBox31Line7"] = @"                      \";
            newItemDictionary["ItemCStrikeMark"] = @"                        \";

            newItemDictionary["ItemCBox44Line1"] = @"                          \";
            newItemDictionary["ItemCBox44Line2"] = @"                            \";
            newItemDictionary["ItemCBox44Line3"] = @"                              \";
            newItemDictionary["ItemCBox44Line4"] = @"                                \";
            newItemDictionary["ItemCBox44Line5"] = @"                                  \";

            UpdateRepeatingTags(" ", 43, newItemDictionary, "ItemATaxLine", 8);
            UpdateRepeatingTags(" ", 43, newItemDictionary, "ItemBTaxLine", 8);
            UpdateRepeatingTags(" ", 43, newItemDictionary, "ItemCTaxLine", 8);

            return newItemDictionary;
        }

        /// <summary>
        /// Writes one item's tags under the slot prefix. StrikeMark is set to a space, replacing
        /// the diagonal seed for this slot; the number and value formats match SetItem1Tags.
        /// </summary>
        private void SetDeclarationItemDetailTags(IDictionary<string, object> itemTags, DeclarationItem item, string tagPrefix)
        {
            SetItemBox31Tags(item, itemTags, tagPrefix);
            SetItemBox44Tags(item, itemTags, tagPrefix);

            itemTags[tagPrefix + "StrikeMark"] = " ";
            itemTags[tagPrefix + "ItemNumber"] = ((DeclarationItemDataRow) item).ItemNumber.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');
            itemTags[tagPrefix + "CommodityCode"] = string.IsNullOrEmpty(((DeclarationItemDataRow) item).TaricCommodityCode) ? string.Empty : ((DeclarationItemDataRow) item).TaricCommodityCode;
            itemTags[tagPrefix + "EcSupplement"] = ((DeclarationItemDataRow) item).FirstAdditionalCode;
            itemTags[tagPrefix + "EcSupplement2"] = ((DeclarationItemDataRow) item).SecondAdditonalCode;
            itemTags[tagPrefix + "OriginCountryCode"] = ((CountryDataRow)((DeclarationItemDataRow) item).OriginCountry).IsoCode;
            itemTags[tagPrefix + "Gwt"] = ((DeclarationItemDataRow) item).GrossMass.HasValue ? ((DeclarationItemDataRow) item).GrossMass.Value.ToString("0.000", CultureInfo.InvariantCulture) : string.Empty;
            itemTags[tagPrefix + "PreferenceCode"] = ((PreferenceCodeDataRow)((DeclarationItemDataRow) item).PreferenceCode).Code;
            itemTags[tagPrefix + "Cpc"] = ((DeclarationItemDataRow) item).CustomsProcedureCode;
            itemTags[tagPrefix + "NetMass"] = ((DeclarationItemDataRow) item).NetMass.HasValue ? ((DeclarationItemDataRow) item).NetMass.Value.ToString("0.000", CultureInfo.InvariantCulture) : string.Empty;
            itemTags[tagPrefix + "Quota"] = ((DeclarationItemDataRow) item).QuotaOrderNumber;

            PreviousDocument previousDocument = GetFirstPreviousDocument(item);

            // Previous-document tags are written only when a previous document exists; otherwise
            // these keys are absent from the dictionary.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(previousDocument))
            {
                itemTags[tagPrefix + "FirstPrevDocClass"] = ((PreviousDocumentClassDataRow)((PreviousDocumentDataRow) previousDocument).PreviousDocumentClass).Code;
                itemTags[tagPrefix + "FirstPrevDocType"] = ((PreviousDocumentTypeDataRow)((PreviousDocumentDataRow) previousDocument).PreviousDocumentType).Code;
                itemTags[tagPrefix + "FirstPrevDocReference"] = ((PreviousDocumentDataRow) previousDocument).Reference;
            }

            itemTags[tagPrefix + "SupplementaryUnits"] = ((DeclarationItemDataRow) item).SupplementaryUnits.HasValue ? ((DeclarationItemDataRow) item).SupplementaryUnits.Value.ToString("0.000", CultureInfo.InvariantCulture) : string.Empty;
            itemTags[tagPrefix + "Price"] = ((DeclarationItemDataRow) item).ItemPrice.HasValue ? ((DeclarationItemDataRow) item).ItemPrice.Value.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
            itemTags[tagPrefix + "ValuationMethodCode"] = ((ValuationMethodDataRow)((DeclarationItemDataRow) item).ValuationMethod).Code;
            itemTags[tagPrefix + "AdjustmentCode"] = ((ValuationAdjustmentDataRow)((DeclarationItemDataRow) item).ValuationAdjustment).Code;
            itemTags[tagPrefix + "AdjustmentValue"] = ((DeclarationItemDataRow) item).ValuationAdjustmentPercent.HasValue ? ((DeclarationItemDataRow) item).ValuationAdjustmentPercent.Value.ToString("0.000", CultureInfo.InvariantCulture) : "0";
            itemTags[tagPrefix + "StatisticalValue"] = ((DeclarationItemDataRow) item).StatisticalValue.HasValue ? ((DeclarationItemDataRow) item).StatisticalValue.Value.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;

            SetItemTaxLines(itemTags, item, tagPrefix + "TaxLine");
        }

        /// <summary>
        /// Continuation box 44 shows 5 lines of 40 characters, 200 in all. The limit is 800 for an
        /// item numbered 1, whose box 44 text also carries the header data, and 200 otherwise; text
        /// over the limit prints "See worksheet attached" and is stored under the item's own
        /// number.
        /// </summary>
        private void SetItemBox44Tags(DeclarationItem item, IDictionary<string, object> itemTags, string tagPrefix)
        {
            string box44Text = GetBox44Text(item);
            int boxLimit = ((DeclarationItemDataRow)item).ItemNumber == 1 ? 800 : 200;

            if (box44Text.Length > boxLimit)
            {
                UpdateRepeatingTags("See worksheet attached", 40, itemTags, tagPrefix + "Box44Line", 5);
                StoreWorkSheetBox44Details(box44Text, ((DeclarationItemDataRow) item).ItemNumber);
            }
            else
            {
                UpdateRepeatingTags(box44Text, 40, itemTags, tagPrefix + "Box44Line", 5);
            }
        }

        /// <summary>
        /// Same 7 by 40 layout and 280 limit as the header's box 31, but the worksheet entry is
        /// keyed by the item's own number.
        /// </summary>
        private void SetItemBox31Tags(DeclarationItem item, IDictionary<string, object> itemTags, string tagPrefix)
        {
            string box31Text = GetBox31Text(item);

            if (box31Text.Length > (40*7))
            {
                UpdateRepeatingTags("See worksheet attached", 40, itemTags, tagPrefix + "Box31Line", 7);
                StoreWorkSheetBox31Details(box31Text, ((DeclarationItemDataRow) item).ItemNumber);
            }
            else
            {
                UpdateRepeatingTags(box31Text, 40, itemTags, tagPrefix + "Box31Line", 7);
            }
        }

        /// <summary>
        /// Cuts text into consecutive chunks of maxLineLength and writes them to tagPrefix1 through
        /// tagPrefixN. The chunk that reaches the end is right-padded with spaces, and every later
        /// row gets a single space. Text longer than maxLineLength times maxRows is cut off.
        /// Example with 84 and 12: a 90-character text gives row 1 with characters 0 to 83, row 2
        /// with the last 6 plus 78 spaces, and rows 3 to 12 a space.
        /// </summary>
        private static void UpdateRepeatingTags(string text, int maxLineLength, IDictionary<string, object> headerTags, string tagPrefix, int maxRows)
        {
            int currentTextIndex = 0;
            bool hasReachedEndOfBox31Text = false;

            //Assumes maxrows are sequential
            for (int i = 0; i < maxRows; i++)
            {
                if (hasReachedEndOfBox31Text)
                {
                    headerTags[tagPrefix + (i + 1)] = " ";
                    continue;
                }

                // True while a full chunk remains from currentTextIndex; otherwise the remainder,
                // possibly empty, is padded and the text is marked finished. A text of exactly 84
                // with width 84 thus gives a full row 1 and an all-space row 2.
                if (text.Length >= currentTextIndex + maxLineLength)
                {
                    headerTags[tagPrefix + (i + 1)] = new string(text.ToCharArray(currentTextIndex, maxLineLength));
                }
                else
                {
                    headerTags[tagPrefix + (i + 1)] = new string(text.ToCharArray(currentTextIndex, text.Length - currentTextIndex)).PadRight(maxLineLength, ' ');
                    hasReachedEndOfBox31Text = true;
                }

                currentTextIndex = currentTextIndex + maxLineLength;
            }
        }

        /// <summary>
        /// Returns the item's first previous document, or null when it has none.
        /// </summary>
        private static PreviousDocument GetFirstPreviousDocument(DeclarationItem item)
        {
            return ((DeclarationItemDataRow)item).PreviousDocuments.Count < 1 ? null : ((DeclarationItemDataRow)item).PreviousDocuments[0];
        }

        /// <summary>
        /// Builds box 31 from the trimmed goods description followed by a space, then one CTR=
        /// entry per container and one PKG= entry of count, "x", kind code and marks per package.
        /// Newlines become ", ", so description BOOKS, container C1 and 10 packages of kind BX
        /// marked M give "BOOKS CTR=C1, PKG=10xBX M, ".
        /// </summary>
        private static string GetBox31Text(DeclarationItem item)
        {
            StringBuilder box31Text = new StringBuilder();

            if (DoesTrimmedStringHaveValue(((DeclarationItemDataRow) item).GoodsDescription))
            {
                box31Text.Append(((DeclarationItemDataRow) item).GoodsDescription.Trim());
                box31Text.Append(" ");
            }

            foreach (CYRETIX.Sequoia.BusinessObjectModel.Container container in ((DeclarationItemDataRow) item).Containers)
            {
                box31Text.Append("CTR=");
                box31Text.Append(((ContainerDataRow) container).Number);
                box31Text.Append(Environment.NewLine);
            }

            foreach (Package package in ((DeclarationItemDataRow) item).Packages)
            {
                box31Text.Append("PKG=");
                box31Text.Append(((PackageDataRow)package).NumberOfPackages);
                box31Text.Append("x");
                box31Text.Append(((PackageKindDataRow)((PackageDataRow)package).PackageKind).Code);
                box31Text.Append(" ");
                box31Text.Append(((PackageDataRow) package).Marks);
                box31Text.Append(Environment.NewLine);
            }

            box31Text.Replace(Environment.NewLine, ", ");

            return box31Text.ToString();
        }

        /// <summary>
        /// Appends the identifier and then the upper-cased name, street, city and post code and the
        /// country ISO code, each present value followed by a newline. Callers pass "SPOF=" at
        /// header level and "SPOFF=" at item level. A null office adds nothing.
        /// </summary>
        private static void AddSupervisingOfficeDetail(StringBuilder stringBuilder, string identifier, QuasalixSupervisingOfficeParty spoff)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(spoff))
            {
                return;
            }

            stringBuilder.Append(identifier);

            if (DoesTrimmedStringHaveValue(((QuasalixSupervisingOfficePartyDataRow) spoff).Name))
            {
                stringBuilder.Append(((QuasalixSupervisingOfficePartyDataRow) spoff).Name.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(((QuasalixSupervisingOfficePartyDataRow) spoff).Street))
            {
                stringBuilder.Append(((QuasalixSupervisingOfficePartyDataRow) spoff).Street.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(((QuasalixSupervisingOfficePartyDataRow) spoff).City))
            {
                stringBuilder.Append(((QuasalixSupervisingOfficePartyDataRow) spoff).City.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(((QuasalixSupervisingOfficePartyDataRow) spoff).PostCode))
            {
                stringBuilder.Append(((QuasalixSupervisingOfficePartyDataRow) spoff).PostCode.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(((QuasalixSupervisingOfficePartyDataRow) spoff).Country))
            {
                stringBuilder.Append(((CountryDataRow)((QuasalixSupervisingOfficePartyDataRow) spoff).Country).IsoCode.Trim());
                stringBuilder.Append(Environment.NewLine);
            }
        }

        /// <summary>
        /// Same layout for the premises party, starting with its trader identity number; nothing is
        /// added when the party reports itself empty.
        /// </summary>
        private static void AddPremisesPartyDetail(StringBuilder stringBuilder, string identifier, PremisesParty party)
        {
            if (party.IsEmpty())
            {
                return;
            }

            stringBuilder.Append(identifier);

            if (DoesTrimmedStringHaveValue(((PremisesPartyDataRow) party).TradersIdentityNumber))
            {
                stringBuilder.Append(((PremisesPartyDataRow) party).TradersIdentityNumber.Trim());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(((PremisesPartyDataRow) party).Name))
            {
                stringBuilder.Append(((PremisesPartyDataRow) party).Name.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(((PremisesPartyDataRow) party).Street))
            {
                stringBuilder.Append(((PremisesPartyDataRow) party).Street.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(((PremisesPartyDataRow) party).City))
            {
                stringBuilder.Append(((PremisesPartyDataRow) party).City.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (DoesTrimmedStringHaveValue(((PremisesPartyDataRow) party).PostCode))
            {
                stringBuilder.Append(((PremisesPartyDataRow) party).PostCode.Trim().ToUpper());
                stringBuilder.Append(Environment.NewLine);
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(((PremisesPartyDataRow) party).Country))
            {
                stringBuilder.Append(((CountryDataRow)((PremisesPartyDataRow) party).Country).IsoCode.Trim());
                stringBuilder.Append(Environment.NewLine);
            }
        }

        /// <summary>
        /// Appends one line per document: the trimmed code, " - [", the status code and "]", then
        /// the reference, part, quantity with three decimals and reason, each only when present and
        /// each preceded by a space. Example: code X, status Y, reference R and quantity 2 give "X
        /// - [Y] R 2.000".
        /// </summary>
        private static void AddProducedDocumentDetail(StringBuilder builder, IList<Document> documents)
        {
            foreach (Document document in documents)
            {
                builder.Append(((DocumentCodeDataRow)((DocumentDataRow) document).DocumentCode).Code.Trim());
                builder.Append(" - [");
                builder.Append(((DocumentStatusDataRow)((DocumentDataRow) document).DocumentStatus).Code);
                builder.Append("]");

                if (DoesTrimmedStringHaveValue(((DocumentDataRow) document).Reference))
                {
                    builder.Append(" ");
                    builder.Append(((DocumentDataRow) document).Reference.Trim());
                }

                if (DoesTrimmedStringHaveValue(((DocumentDataRow) document).Part))
                {
                    builder.Append(" ");
                    builder.Append(((DocumentDataRow) document).Part.Trim());
                }

                if (((DocumentDataRow) document).Quantity.HasValue)
                {
                    builder.Append(" ");
                    builder.Append(((DocumentDataRow) document).Quantity.Value.ToString("0.000", CultureInfo.InvariantCulture));
                }
                
                if (DoesTrimmedStringHaveValue(((DocumentDataRow) document).Reason))
                {
                    builder.Append(" ");
                    builder.Append(((DocumentDataRow) document).Reason.Trim());
                }

                builder.Append(Environment.NewLine);
            }
        }

        /// <summary>
        /// For each AI statement, appends the identifier plus its code on one line, and its trimmed
        /// text on the next when the text is not blank.
        /// </summary>
        private static void AddAiStatementDetail(StringBuilder builder, string identifier, IList<AIStatement> statements)
        {
            foreach (AIStatement statement in statements)
            {
                builder.Append(identifier);
                builder.Append(((AIStatementCodeDataRow)((AIStatementDataRow) statement).AIStatementCode).Code);
                builder.Append(Environment.NewLine);

                if (DoesTrimmedStringHaveValue(((AIStatementDataRow) statement).Text))
                {
                    builder.Append(((AIStatementDataRow) statement).Text.Trim());
                    builder.Append(Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Builds a 43-character tax line of fixed columns separated by single spaces: type (3,
        /// right-aligned), base (15), rate (3), override code (3), amount (13) and payment method
        /// (1), so 3+1+15+1+3+1+3+1+13+1+1 = 43. PadLeft only widens, so a value longer than its
        /// column shifts the later columns right.
        /// </summary>
        private static string GetTaxLineText(Taxline taxLine)
        {
            StringBuilder taxlineText = new StringBuilder();

            taxlineText.Append(((TaxTypeDataRow)((TaxlineDataRow)taxLine).TaxType).Code.PadLeft(3, ' '));
            taxlineText.Append(" ");

            // The base column shows the base amount when present, else the base quantity, else 15
            // spaces. "n3" with the invariant culture adds thousands separators, so 1234.5 prints
            // as "1,234.500".
            if (((TaxlineDataRow) taxLine).BaseAmount.HasValue)
            {
                taxlineText.Append(((TaxlineDataRow)taxLine).BaseAmount.Value.ToString("n3", CultureInfo.InvariantCulture).PadLeft(15, ' '));
            }
            else if (((TaxlineDataRow) taxLine).BaseQuantity.HasValue)
            {
                taxlineText.Append(((TaxlineDataRow)taxLine).BaseQuantity.Value.ToString("n3", CultureInfo.InvariantCulture).PadLeft(15, ' '));
            }
            else
            {
                taxlineText.Append(new string(' ', 15));
            }

            taxlineText.Append(" ");

            taxlineText.Append(((TaxRateDataRow)((TaxlineDataRow)taxLine).TaxRate).Code.PadLeft(3, ' '));
            taxlineText.Append(" ");

            taxlineText.Append(((TaxOverrideCodeDataRow)((TaxlineDataRow)taxLine).TaxOverrideCode).Code.PadLeft(3, ' '));
            taxlineText.Append(" ");

            if (((TaxlineDataRow) taxLine).Amount.HasValue)
            {
                taxlineText.Append(((TaxlineDataRow) taxLine).Amount.Value.ToString("n3", CultureInfo.InvariantCulture).PadLeft(13, ' '));
            }
            else
            {
                taxlineText.Append(new string(' ', 13));
            }

            taxlineText.Append(" ");

            taxlineText.Append(((TaxPaymentMethodDataRow)((TaxlineDataRow)taxLine).TaxPaymentMethod).Code.PadLeft(1, ' '));

            return taxlineText.ToString().PadRight(43, ' ');
        }

        /// <summary>
        /// Builds box 44 for an item: header-level data first when the item number is 1, then
        /// 3QTY=, the item's supervising office, its AI statements with "IAIS:" and its documents.
        /// All newlines become ", " at the end, so the result is a single run of text ready for
        /// UpdateRepeatingTags.
        /// </summary>
        private string GetBox44Text(DeclarationItem item)
        {
            StringBuilder box44Text = new StringBuilder();

            if (((DeclarationItemDataRow) item).ItemNumber == 1)
            {
                AppendHeaderSpecificBox44Data(box44Text);
            }

            if (((DeclarationItemDataRow) item).ThirdQuantity.HasValue)
            {
                box44Text.Append("3QTY=");
                box44Text.Append(((DeclarationItemDataRow) item).ThirdQuantity.Value);
                box44Text.Append(Environment.NewLine);
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(item.QuasalixSupervisingOffice) && !item.QuasalixSupervisingOffice.IsEmpty())
            {
                AddSupervisingOfficeDetail(box44Text, "SPOFF=", item.QuasalixSupervisingOffice);
            }
            
            AddAiStatementDetail(box44Text, "IAIS:", item.AIStatements);
            AddProducedDocumentDetail(box44Text, item.Documents);

            box44Text.Replace(Environment.NewLine, ", ");

            return box44Text.ToString();
        }

        /// <summary>
        /// True only when the string has a non-whitespace character; null, empty and all-space
        /// strings give false.
        /// </summary>
        private static bool DoesTrimmedStringHaveValue(string testString)
        {
            if (string.IsNullOrEmpty(testString))
            {
                return false;
            }

            return !string.IsNullOrEmpty(testString.Trim());
        }

        /// <summary>
        /// Reports whether any taxline response has payment method code G, compared ignoring case;
        /// a null list gives false.
        /// </summary>
        private bool IsPvaUsed(ReadOnlyEntityList<TaxlineResponse> taxlineResponses)
        {
            if (taxlineResponses == null)
            {
                return false;
            }

            foreach (TaxlineResponse taxlineResponse in taxlineResponses)
            {
                if (taxlineResponse.TaxPaymentMethodCode.Equals("G", StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sums TaxRevenue over the taxline responses with payment method G, skipping those with no
        /// revenue; a null list or no match gives 0. Example: G lines of 20 and 10 and an A line of
        /// 5 give 30.
        /// </summary>
        private decimal GetPvaTotal(ReadOnlyEntityList<TaxlineResponse> taxlineResponses)
        {
            decimal total = 0;

            if (taxlineResponses == null)
            {
                return total;
            }

            foreach (TaxlineResponse taxlineResponse in taxlineResponses)
            {
                if (taxlineResponse.TaxPaymentMethodCode.Equals("G", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (((TaxlineResponseDataRow)taxlineResponse).TaxRevenue.HasValue)
                    {
                        total = total + ((TaxlineResponseDataRow)taxlineResponse).TaxRevenue.Value;
                    }
                }
            }

            return total;
        }

        /// <summary>
        /// Site and name pair returned by
        /// GetDeclarationPartyDetailsToUseForPopulatingSiteInformation; Username holds the party's
        /// name, which the caller prints as the enterprise name.
        /// </summary>
        private class SiteDetails
        {
            public string Site { get; }
            public string Username { get; }

            public SiteDetails(string site, string username)
            {
                Site = site;
                Username = username;
            }
        }
    }
}

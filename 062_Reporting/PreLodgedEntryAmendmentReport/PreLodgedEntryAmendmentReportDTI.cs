/*
 * Builds the tag data for a pre-lodged entry amendment report from an acceptance response and its
 * declaration. Each TagSetter subclass fills one section of the shared
 * PreLodgedEntryAmendmentReportTags: scalar header tags, or lists of per-line dictionaries keyed
 * by tag name, with some rows holding nested lists. Amendment lines get a previous/current pair
 * only for values that differ, so a line can end up holding just its label. The two report classes
 * choose which setters run and which flags they get, deciding per field whether
 * ReportBase.CheckMandatoryValue is applied. Stages they override with empty bodies add no tags.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgedEntryAmendmentReport
{
    /// <summary>
    /// Adds one row to ConsignmentAmendments for each header-level amendment in the response, in
    /// response order.
    /// </summary>
    public class ConsignmentAmendmentTags : TagSetter<PreLodgedEntryAmendmentReportTags>
    {
        public ConsignmentAmendmentTags(PreLodgedEntryAmendmentReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData) : base(tags, reportBase, responseData) { }

        public override void SetTags()
        {
            foreach (AmendmentResponse amendmentItem in ResponseData.AmendmentResponses)
            {
                AddConsignmentAmendmentsReportLine(amendmentItem);
            }
        }

        /// <summary>
        /// The row is built fully before it is added. An empty AmendmentResponses collection leaves
        /// ConsignmentAmendments unchanged.
        /// </summary>
        private void AddConsignmentAmendmentsReportLine(AmendmentResponse amendmentItem)
        {
            var consignmentAmendmentItem = new Dictionary<string, object>();
            SetLineItemTags(consignmentAmendmentItem, amendmentItem);
            TagsDictionary.ConsignmentAmendments.Add(consignmentAmendmentItem);
        }

        /// <summary>
        /// The label goes through CheckMandatoryValue. Each of the four value kinds then adds its
        /// Prev/Curr pair only when the two sides differ, so a row may hold any mix of pairs, or
        /// only AmdHdrLabel.
        /// </summary>
        private void SetLineItemTags(IDictionary<string, object> consignmentAmendmentItem, AmendmentResponse amendmentItem)
        {
            consignmentAmendmentItem["AmdHdrLabel"] = ReportBase.CheckMandatoryValue(amendmentItem.Label, EntityPropertyDescriptors.AmendmentResponse.Label.Name, 35);
            SetQuantityAmendmentTags(consignmentAmendmentItem, amendmentItem);
            SetAmountAmendmentTags(consignmentAmendmentItem, amendmentItem);
            SetIntegerAmendmentTags(consignmentAmendmentItem, amendmentItem);
            SetCharacterAmendmentTags(consignmentAmendmentItem, amendmentItem);
        }

        /// <summary>
        /// Adds both keys or neither, so the report never gets a previous quantity without its
        /// current partner.
        /// </summary>
        private static void SetQuantityAmendmentTags(IDictionary<string, object> consignmentAmendmentItem, AmendmentResponse amendmentItem)
        {
            // Uses ==; when the two formatted quantities match, the row gets no quantity keys.
            if (amendmentItem.FormatedPreviousQuantity == amendmentItem.FormatedCurrentQuantity)
                return;

            consignmentAmendmentItem["HdrPrevQty"] = amendmentItem.FormatedPreviousQuantity;
            consignmentAmendmentItem["HdrCurrQty"] = amendmentItem.FormatedCurrentQuantity;
        }

        /// <summary>
        /// Same pattern as the quantity pair, using the HdrPrevVal and HdrCurrVal keys.
        /// </summary>
        private static void SetAmountAmendmentTags(IDictionary<string, object> consignmentAmendmentItem, AmendmentResponse amendmentItem)
        {
            if (amendmentItem.FormatedPreviousAmount == amendmentItem.FormatedCurrentAmount)
                return;

            consignmentAmendmentItem["HdrPrevVal"] = amendmentItem.FormatedPreviousAmount;
            consignmentAmendmentItem["HdrCurrVal"] = amendmentItem.FormatedCurrentAmount;
        }

        /// <summary>
        /// Same pattern for integer values, using the HdrPrevIntgr and HdrCurrIntgr keys.
        /// </summary>
        private static void SetIntegerAmendmentTags(IDictionary<string, object> consignmentAmendmentItem, AmendmentResponse amendmentItem)
        {
            if (amendmentItem.FormatedPreviousIntegerValue == amendmentItem.FormatedCurrentIntegerValue)
                return;

            consignmentAmendmentItem["HdrPrevIntgr"] = amendmentItem.FormatedPreviousIntegerValue;
            consignmentAmendmentItem["HdrCurrIntgr"] = amendmentItem.FormatedCurrentIntegerValue;
        }

        /// <summary>
        /// Unlike the other pairs, text is compared loosely, but the stored values are the
        /// untrimmed, original-case strings.
        /// </summary>
        private static void SetCharacterAmendmentTags(IDictionary<string, object> consignmentAmendmentItem, AmendmentResponse amendmentItem)
        {
            // Null is turned into empty here, so a null previous value and an empty current value
            // count as unchanged.
            var prevChar = amendmentItem.PreviousCharacters ?? string.Empty;
            var currChar = amendmentItem.CurrentCharacters ?? string.Empty;

            // Upper-cases with the invariant culture and trims before comparing. For example, "abc
            // " against "ABC" counts as equal and adds no keys, while "abc" against "abd" adds
            // both.
            if (prevChar.ToUpper(CultureInfo.InvariantCulture).Trim() == currChar.ToUpper(CultureInfo.InvariantCulture).Trim())
                return;

            // The raw text is stored, so a change such as "a" to "b " shows with its trailing
            // space.
            consignmentAmendmentItem["HdrPrevChars"] = prevChar;
            consignmentAmendmentItem["HdrCurrChars"] = currChar;

        }
    }

    /// <summary>
    /// Fills the upper consignment header tags: the declaration UCR and its part number, the MRN,
    /// and either the consignee or the consignor party.
    /// </summary>
    public class ConsignmentDetailTagsTop : TagSetter<PreLodgedEntryAmendmentReportTags>
    {
        /// <summary>
        /// Each flag is fixed for the object's life. The report class picks the values when it
        /// builds this setter.
        /// </summary>
        private readonly bool m_IsMrnMandatory;
        private readonly bool m_isConsignee;

        public ConsignmentDetailTagsTop(PreLodgedEntryAmendmentReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData, bool isMrnMandatory, bool isConsignee) : base(tags, reportBase, responseData)
        {
            m_IsMrnMandatory = isMrnMandatory;
            m_isConsignee = isConsignee;
        }

        /// <summary>
        /// The four steps write separate tags, so their order does not change the result.
        /// </summary>
        public override void SetTags()
        {
            SetDeclnUcr1Tag();
            SetDeclnUcr2Tag();
            SetMrnTag();
            SetConsigneeConsignorFieldTags();
        }

        /// <summary>
        /// The declaration UCR is always routed through CheckMandatoryValue, whatever flags this
        /// setter was given.
        /// </summary>
        private void SetDeclnUcr1Tag()
        {
            TagsDictionary.DeclnUcr1 = ReportBase.CheckMandatoryValue(Declaration.SadHeader.DeclarationUcr, EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, 35);
        }

        private void SetDeclnUcr2Tag()
        {
            // A null or empty part number leaves DeclnUcr2 unset rather than blank.
            if (string.IsNullOrEmpty(Declaration.SadHeader.DeclartionUcrPartNumber))
                return;

            // Keeps at most the first three characters. For example, "1234" becomes "123", while
            // "12" is used as it is.
            TagsDictionary.DeclnUcr2 = Declaration.SadHeader.DeclartionUcrPartNumber.Length > 3
                ? Declaration.SadHeader.DeclartionUcrPartNumber.Substring(0, 3)
                : Declaration.SadHeader.DeclartionUcrPartNumber;
        }

        /// <summary>
        /// Only when the flag is set does the MRN go through CheckMandatoryValue; otherwise the raw
        /// value, null included, is stored.
        /// </summary>
        private void SetMrnTag()
        {
            if (m_IsMrnMandatory)
            {
                TagsDictionary.Mrn = ReportBase.CheckMandatoryValue(ResponseData.Mrn, EntityPropertyDescriptors.SadAcceptanceResponse.Mrn.Name, 18);
            }
            else
            {
                TagsDictionary.Mrn = ResponseData.Mrn;
            }
        }

        /// <summary>
        /// Exactly one party is shown. ConsignLabel, ConsignTid and ConsignName are set together,
        /// so the label always matches the party whose data follows it.
        /// </summary>
        private void SetConsigneeConsignorFieldTags()
        {
            if (m_isConsignee)
                SetConsigneeFieldTags();
            else
                SetConsignorFieldTags();
        }

        private void SetConsignorFieldTags()
        {
            TagsDictionary.ConsignLabel = "Consignor";
            TagsDictionary.ConsignTid = Declaration.SadHeader.ConsignorParty.TradersIdentityNumber;
            TagsDictionary.ConsignName = Declaration.SadHeader.ConsignorParty.Name;
        }

        private void SetConsigneeFieldTags()
        {
            TagsDictionary.ConsignLabel = "Consignee";
            TagsDictionary.ConsignTid = Declaration.SadHeader.ConsigneeParty.TradersIdentityNumber;
            TagsDictionary.ConsignName = Declaration.SadHeader.ConsigneeParty.Name;
        }

    }

    /// <summary>
    /// Fills the lower consignment tags: master UCR, inventory system identity, goods location code
    /// and total packages. Each is checked as mandatory or copied as it is, according to the
    /// constructor arguments.
    /// </summary>
    public class ConsignmentDetailTagsBottom : TagSetter<PreLodgedEntryAmendmentReportTags>
    {
        private readonly bool m_AreMasterAndInvySysMandatory;
        private readonly bool m_IsGoodsLocnCodeMandatory;
        /// <summary>
        /// A three-way switch. Unlike the boolean flags, it can also leave TotPkgs out entirely.
        /// </summary>
        private readonly SetFieldAs m_SetTotPkgs;

        public ConsignmentDetailTagsBottom(PreLodgedEntryAmendmentReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData, bool areMasterAndInventorySysMandatory, bool isGoodsLocationCodeMandatory, SetFieldAs setTotPkgs)
            : base(tags, reportBase, responseData)
        {
            m_AreMasterAndInvySysMandatory = areMasterAndInventorySysMandatory;
            m_IsGoodsLocnCodeMandatory = isGoodsLocationCodeMandatory;
            m_SetTotPkgs = setTotPkgs;
        }

        public override void SetTags()
        {
            SetMasterUcrInvySysIdTags();
            SetGdsLocnCodeTag();
            SetTotPkgs();
        }

        /// <summary>
        /// One flag governs both tags, so master UCR and inventory system identity are either both
        /// checked or both copied unchecked.
        /// </summary>
        private void SetMasterUcrInvySysIdTags()
        {
            if (m_AreMasterAndInvySysMandatory)
            {
                TagsDictionary.MasterUcr = ReportBase.CheckMandatoryValue(Declaration.SadHeader.MasterUcr, EntityPropertyDescriptors.SadHeader.MasterUcr.Name, 35);
                TagsDictionary.InvySysId = ReportBase.CheckMandatoryValue(ResponseData.InventorySystemIdentity, EntityPropertyDescriptors.SadAcceptanceResponse.InventorySystemIdentity.Name, 4);
            }
            else
            {
                TagsDictionary.MasterUcr = Declaration.SadHeader.MasterUcr;
                TagsDictionary.InvySysId = ResponseData.InventorySystemIdentity;
            }
        }

        /// <summary>
        /// With the flag off, GoodsLocationCode is stored as it is, even when it is null.
        /// </summary>
        private void SetGdsLocnCodeTag()
        {
            if (m_IsGoodsLocnCodeMandatory)
            {
                TagsDictionary.GdsLocnCode = ReportBase.CheckMandatoryValue(ResponseData.GoodsLocationCode, EntityPropertyDescriptors.SadAcceptanceResponse.GoodsLocationCode.Name, 17);
            }
            else
            {
                TagsDictionary.GdsLocnCode = ResponseData.GoodsLocationCode;
            }

        }

        /// <summary>
        /// Any SetFieldAs value other than the three handled here also leaves TotPkgs unset.
        /// </summary>
        private void SetTotPkgs()
        {
            // DoNotSet returns before Declaration.TotalNumberOfPackages is read at all.
            if (m_SetTotPkgs == SetFieldAs.DoNotSet)
                return;

            // The mandatory path passes the package total with its descriptor name. The
            // non-mandatory path stores the raw value.
            if (m_SetTotPkgs == SetFieldAs.SetAsMandatory)
            {
                TagsDictionary.TotPkgs = ReportBase.CheckMandatoryValue(Declaration.TotalNumberOfPackages, EntityPropertyDescriptors.Declaration.TotalNumberOfPackages.Name, 7);
            }
            else if (m_SetTotPkgs == SetFieldAs.SetAsNonMandatory)
            {
                TagsDictionary.TotPkgs = Declaration.TotalNumberOfPackages;
            }
        }

    }

    /// <summary>
    /// Fills the entry acceptance header tags. Acceptance date, time and EPU number are added only
    /// for two report subtypes, and the trader's own reference only when the caller asks for it.
    /// </summary>
    public class EntryAcceptanceDetailTags : TagSetter<PreLodgedEntryAmendmentReportTags>
    {
        /// <summary>
        /// Compared with exact, case-sensitive string equality in SetTags.
        /// </summary>
        private readonly string m_ReportSubType;
        private readonly bool m_IncludeTdrOwnRef;

        public EntryAcceptanceDetailTags(PreLodgedEntryAmendmentReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData, string reportSubType, bool includeTdrOwnRef) : base(tags, reportBase, responseData)
        {
            m_ReportSubType = reportSubType;
            m_IncludeTdrOwnRef = includeTdrOwnRef;
        }

        /// <summary>
        /// The declarant and submitting-turn tags are set for every subtype. The acceptance tags
        /// are added only when the subtype test passes.
        /// </summary>
        public override void SetTags()
        {
            // Any other subtype, including null, skips both acceptance methods, so AcptncDtmDate,
            // AcptncDtmTime and AcptncEpuNo stay unset.
            if (m_ReportSubType == "DTI-E7" || m_ReportSubType == "DTI-X7")
            {
                SetAcptncDtmTags();
                SetAcptncEpuNoTag();
            }

            SetDecltTidTag();
            SetSubmitTurnTag();
            SetTdrOwnRefEntTag();
        }

        private void SetAcptncDtmTags()
        {
            TagsDictionary.AcptncDtmDate = ReportBase.CheckMandatoryValue(ResponseData.EntryAcceptanceDate, EntityPropertyDescriptors.SadAcceptanceResponse.EntryAcceptanceDate.Name, 10);
            TagsDictionary.AcptncDtmTime = ReportBase.CheckMandatoryValue(ResponseData.EntryAcceptanceTime, EntityPropertyDescriptors.SadAcceptanceResponse.EntryAcceptanceTime.Name, 5);
        }

        private void SetAcptncEpuNoTag()
        {
            TagsDictionary.AcptncEpuNo = ReportBase.CheckMandatoryValue(ResponseData.AcceptanceEpuNumber, EntityPropertyDescriptors.SadAcceptanceResponse.AcceptanceEpuNumber.Name, 4);
        }

        private void SetDecltTidTag()
        {
            TagsDictionary.DecltTid = ReportBase.CheckMandatoryValue(Declaration.DeclarantTradersIdentity, EntityPropertyDescriptors.DeclarantParty.TradersIdentityNumber.Name, 18);
        }

        private void SetSubmitTurnTag()
        {
            TagsDictionary.SubmitTurn = ReportBase.CheckMandatoryValue(ResponseData.SubmittingTurn, EntityPropertyDescriptors.SadAcceptanceResponse.SubmittingTurn.Name, 12);
        }

        /// <summary>
        /// When included, TraderReference is copied without a mandatory check, so a missing
        /// reference still produces the tag.
        /// </summary>
        private void SetTdrOwnRefEntTag()
        {
            if (m_IncludeTdrOwnRef)
                TagsDictionary.TdrOwnRefEnt = Declaration.SadHeader.TraderReference;
        }
    }

    /// <summary>
    /// Adds one row to Items per item response. Each row holds the item number, and unless
    /// onlySetItemNo is set it also holds parallel previous/current tax lists. Every row also gets
    /// a list of that item's amendment lines.
    /// </summary>
    public class ItemAmendmentTags : TagSetter<PreLodgedEntryAmendmentReportTags>
    {
        /// <summary>
        /// Skips only the tax lists. Item amendment rows are still built when this is true.
        /// </summary>
        private readonly bool m_OnlySetItemNo;

        public ItemAmendmentTags(PreLodgedEntryAmendmentReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData, bool onlySetItemNo) : base(tags, reportBase, responseData)
        {
            m_OnlySetItemNo = onlySetItemNo;
        }

        /// <summary>
        /// The row is added to Items before it is filled, so Items holds the same dictionary
        /// instance that the later calls populate.
        /// </summary>
        public override void SetTags()
        {
            foreach (ItemResponse itemResponse in ResponseData.ItemResponses)
            {
                IDictionary<string, object> itemReportRow = CreateItemReportRow();
                SetItemRowAndControlNestedTaxRows(itemResponse, itemReportRow);
                // Runs after the tax step for every item, including when onlySetItemNo made that
                // step return early.
                ControlNestedItemAmendmentRows(itemResponse, itemReportRow);
            }
        }

        /// <summary>
        /// Adding the empty dictionary first means its position in Items matches the order of
        /// ItemResponses.
        /// </summary>
        private IDictionary<string, object> CreateItemReportRow()
        {
            var itemReportRow = new Dictionary<string, object>();
            TagsDictionary.Items.Add(itemReportRow);
            return itemReportRow;
        }

        /// <summary>
        /// The item number is turned into a string with the invariant culture before the mandatory
        /// check, so the digits do not depend on the current culture.
        /// </summary>
        private void SetItemRowAndControlNestedTaxRows(ItemResponseDataRow itemResponse, IDictionary<string, object> itemReportRow)
        {
            itemReportRow["ItemNo"] = ReportBase.CheckMandatoryValue(itemResponse.ItemNumber.ToString(CultureInfo.InvariantCulture), EntityPropertyDescriptors.ItemResponse.ItemNumber.Name, 3);

            // Returning here leaves the row without ItemsPreviousTax or ItemsCurrentTax keys, not
            // with empty lists.
            if (m_OnlySetItemNo)
                return;

            // Both lists are attached to the row before the loop, so an item with no tax lines
            // still gets two empty lists.
            IList<IDictionary<string, object>> previousReportRowList = CreatePreviousReportRowTaxList(itemReportRow);
            IList<IDictionary<string, object>> currentReportRowList = CreateCurrentReportRowTaxList(itemReportRow);

            // Each tax line adds exactly one entry to each list, so the two lists keep the same
            // length and entry n in each describes the same tax line.
            foreach (ItemAmendmentTaxlineResponse itemTaxlineResponse in itemResponse.ItemAmendmentTaxlineResponses)
            {
                SetPreviousTaxTags(itemTaxlineResponse, previousReportRowList);
                SetCurrentTaxTags(itemTaxlineResponse, currentReportRowList);
            }
        }

        /// <summary>
        /// Returns the list it has just stored under ItemsPreviousTax, so later additions show up
        /// in the row.
        /// </summary>
        private static IList<IDictionary<string, object>> CreatePreviousReportRowTaxList(IDictionary<string, object> itemReportRow)
        {
            IList<IDictionary<string, object>> previousReportRowList = new List<IDictionary<string, object>>();
            itemReportRow["ItemsPreviousTax"] = previousReportRowList;

            return previousReportRowList;
        }

        private static IList<IDictionary<string, object>> CreateCurrentReportRowTaxList(IDictionary<string, object> itemReportRow)
        {
            IList<IDictionary<string, object>> currentReportRowList = new List<IDictionary<string, object>>();
            itemReportRow["ItemsCurrentTax"] = currentReportRowList;

            return currentReportRowList;
        }

        /// <summary>
        /// Copies all six previous-side fields without comparing them to the current side, unlike
        /// the amendment pairs.
        /// </summary>
        private static void SetPreviousTaxTags(ItemAmendmentTaxlineResponse itemTaxlineResponse, ICollection<IDictionary<string, object>> previousTaxReportList)
        {
            IDictionary<string, object> previousTaxReportLine = new Dictionary<string, object>();
            previousTaxReportList.Add(previousTaxReportLine);

            previousTaxReportLine["PrevTtyCode"] = itemTaxlineResponse.PreviousTaxTypeCode;
            previousTaxReportLine["PrevBaseAmt"] = itemTaxlineResponse.FormatedPreviousTaxAmount;
            previousTaxReportLine["PrevBaseQty"] = itemTaxlineResponse.FormatedPreviousBaseQuantity;
            previousTaxReportLine["PrevTaxRateId"] = itemTaxlineResponse.PreviousTaxRateCode;
            previousTaxReportLine["PrevRevAmt"] = itemTaxlineResponse.FormatedPreviousRevenueAmount;
            previousTaxReportLine["PrevMopCode"] = itemTaxlineResponse.PreviousMethodOfPaymentCode;
        }

        /// <summary>
        /// Mirrors SetPreviousTaxTags with the Curr-prefixed keys and the current-side values.
        /// </summary>
        private static void SetCurrentTaxTags(ItemAmendmentTaxlineResponse itemTaxlineResponse, ICollection<IDictionary<string, object>> currentTaxReportList)
        {
            IDictionary<string, object> currentTaxReportLine = new Dictionary<string, object>();
            currentTaxReportList.Add(currentTaxReportLine);

            currentTaxReportLine["CurrTtyCode"] = itemTaxlineResponse.CurrentTaxTypeCode;
            currentTaxReportLine["CurrBaseAmt"] = itemTaxlineResponse.FormatedCurrentTaxAmount;
            currentTaxReportLine["CurrBaseQty"] = itemTaxlineResponse.FormatedCurrentBaseQuantity;
            currentTaxReportLine["CurrTaxRateId"] = itemTaxlineResponse.CurrentTaxRateCode;
            currentTaxReportLine["CurrRevAmt"] = itemTaxlineResponse.FormatedCurrentRevenueAmount;
            currentTaxReportLine["CurrMopCode"] = itemTaxlineResponse.CurrentMethodOfPaymentCode;
        }

        /// <summary>
        /// The list is attached even when AmendmentResponses is empty, so every item row carries an
        /// ItemAmendments key.
        /// </summary>
        private void ControlNestedItemAmendmentRows(ItemResponse itemResponse, IDictionary<string, object> itemReportRow)
        {
            IList<IDictionary<string, object>> itemAmendmentList = CreateItemAmendmentList(itemReportRow);

            foreach (AmendmentResponse amendmentResponse in itemResponse.AmendmentResponses)
            {
                SetItemAmendmentTags(amendmentResponse, itemAmendmentList);
            }
        }

        /// <summary>
        /// Returns the list it has just stored under ItemAmendments, so rows added later show up in
        /// the item row.
        /// </summary>
        private static IList<IDictionary<string, object>> CreateItemAmendmentList(IDictionary<string, object> itemReportRow)
        {
            IList<IDictionary<string, object>> itemAmendmentList = new List<IDictionary<string, object>>();
            itemReportRow["ItemAmendments"] = itemAmendmentList;

            return itemAmendmentList;
        }

        /// <summary>
        /// Same rules as the header amendment rows, with Item-prefixed keys. The label is
        /// mandatory, and each value pair is added only when its two sides differ.
        /// </summary>
        private void SetItemAmendmentTags(AmendmentResponse amendmentResponse, ICollection<IDictionary<string, object>> itemAmendmentsList)
        {
            IDictionary<string, object> itemAmendmentsRow = CreateItemAmendmentsRow(itemAmendmentsList);
            itemAmendmentsRow["AmdItemLabel"] = ReportBase.CheckMandatoryValue(amendmentResponse.Label, EntityPropertyDescriptors.AmendmentResponse.Label.Name, 35);

            SetQuantityAmendmentTags(itemAmendmentsRow, amendmentResponse);
            SetAmountAmendmentTags(itemAmendmentsRow, amendmentResponse);
            SetIntegerAmendmentTags(itemAmendmentsRow, amendmentResponse);
            SetCharacterAmendmentTags(itemAmendmentsRow, amendmentResponse);
        }

        private static IDictionary<string, object> CreateItemAmendmentsRow(ICollection<IDictionary<string, object>> itemAmendmentsList)
        {
            IDictionary<string, object> itemAmendmentsRow = new Dictionary<string, object>();
            itemAmendmentsList.Add(itemAmendmentsRow);
            return itemAmendmentsRow;
        }
        /// <summary>
        /// The order of the two assignments has no effect on the dictionary. Both keys are added,
        /// or neither is.
        /// </summary>
        private static void SetQuantityAmendmentTags(IDictionary<string, object> itemAmendmentsRow, AmendmentResponse amendmentResponse)
        {
            if (amendmentResponse.FormatedPreviousQuantity == amendmentResponse.FormatedCurrentQuantity)
                return;

            itemAmendmentsRow["ItemCurrQty"] = amendmentResponse.FormatedCurrentQuantity;
            itemAmendmentsRow["ItemPrevQty"] = amendmentResponse.FormatedPreviousQuantity;
        }

        private static void SetAmountAmendmentTags(IDictionary<string, object> itemAmendmentsRow, AmendmentResponse amendmentResponse)
        {
            if (amendmentResponse.FormatedPreviousAmount == amendmentResponse.FormatedCurrentAmount)
                return;

            itemAmendmentsRow["ItemPrevVal"] = amendmentResponse.FormatedPreviousAmount;
            itemAmendmentsRow["ItemCurrVal"] = amendmentResponse.FormatedCurrentAmount;
        }

        private static void SetIntegerAmendmentTags(IDictionary<string, object> itemAmendmentsRow, AmendmentResponse amendmentResponse)
        {
            if (amendmentResponse.FormatedPreviousIntegerValue == amendmentResponse.FormatedCurrentIntegerValue)
                return;

            itemAmendmentsRow["ItemPrevIntgr"] = amendmentResponse.FormatedPreviousIntegerValue;
            itemAmendmentsRow["ItemCurrIntgr"] = amendmentResponse.FormatedCurrentIntegerValue;
        }

        /// <summary>
        /// As for header amendments, null becomes empty and the comparison ignores case and
        /// surrounding whitespace, while the stored values keep their original form.
        /// </summary>
        private static void SetCharacterAmendmentTags(IDictionary<string, object> itemAmendmentsRow, AmendmentResponse amendmentResponse)
        {
            var prevChar = amendmentResponse.PreviousCharacters ?? string.Empty;
            var currChar = amendmentResponse.CurrentCharacters ?? string.Empty;

            // For example, " x" against "X" counts as unchanged, so no ItemPrevChars or
            // ItemCurrChars keys are added.
            if (prevChar.ToUpper(CultureInfo.InvariantCulture).Trim() == currChar.ToUpper(CultureInfo.InvariantCulture).Trim())
                return;

            itemAmendmentsRow["ItemPrevChars"] = prevChar;
            itemAmendmentsRow["ItemCurrChars"] = currChar;
        }
    }

    /// <summary>
    /// Splits added and deleted item numbers into report rows of up to m_ItemChangesLineLength
    /// numbers each. Only the first row of each kind carries the visible label.
    /// </summary>
    public class ItemChangesTags : TagSetter<PreLodgedEntryAmendmentReportTags>
    {
        /// <summary>
        /// Sets the row width. The counters run from 1 to 14 and key the slots
        /// AddItemNo1..AddItemNo14 and DelItemNo1..DelItemNo14.
        /// </summary>
        private const int m_ItemChangesLineLength = 14;
        /// <summary>
        /// Instance state: these are cleared once the first row of each kind exists, so calling
        /// SetTags twice on one object would give unlabelled rows.
        /// </summary>
        private bool m_IsFirstAddedRow = true;
        private bool m_IsFirstDeletedRow = true;

        public ItemChangesTags(PreLodgedEntryAmendmentReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData) : base(tags, reportBase, responseData) { }

        /// <summary>
        /// Each kind has its own counter and current row, so added and deleted items can be
        /// interleaved in ItemAmendments without affecting each other's rows.
        /// </summary>
        public override void SetTags()
        {
            // A count of 1 tells SetItemsAdded or SetItemsDeleted to start a new row. It is the
            // slot number that the next item will use.
            int itemsAddedCount = 1;
            int itemsDeletedCount = 1;

            Dictionary<string, object> addedListItem = null;
            Dictionary<string, object> deletedListItem = null;

            // Any amendment that is not flagged as added is treated as deleted.
            foreach (ItemAmendment itemAmendment in ResponseData.ItemAmendments)
            {
                if (itemAmendment.IsItemAdded)
                {
                    addedListItem = SetItemsAdded(addedListItem, itemAmendment, itemsAddedCount++);
                }
                else
                {
                    deletedListItem = SetItemsDeleted(deletedListItem, itemAmendment, itemsDeletedCount++);
                }

                // The post-increment above has already moved past the slot just used. For example,
                // the 14th added item fills slot 14, the count becomes 15 and is reset here, so
                // the 15th item opens a second row at slot 1.
                if (itemsAddedCount > m_ItemChangesLineLength)
                    itemsAddedCount = 1;

                if (itemsDeletedCount > m_ItemChangesLineLength)
                    itemsDeletedCount = 1;
            }
        }

        /// <summary>
        /// The current row is passed in and handed back, because SetTags keeps only a local
        /// reference to it between calls.
        /// </summary>
        private Dictionary<string, object> SetItemsAdded(Dictionary<string, object> addedListItemPassed, ItemAmendmentDataRow addedItem, int itemsAddedCount)
        {
            Dictionary<string, object> addedListItem;

            // At count 1 the passed row is ignored and replaced. Otherwise the passed row is
            // reused; it is not null there, because count 1 always comes first.
            if (itemsAddedCount == 1) // New addedListItem
            {
                addedListItem = CreateNewItemAddedRow();
            }
            else
            {
                addedListItem = addedListItemPassed;
            }

            addedListItem["AddItemNo" + itemsAddedCount] = addedItem.ItemNumber;

            return addedListItem;
        }

        /// <summary>
        /// Adds the new row to ItemChangesAdd at once, so its slots are filled in place by later
        /// calls.
        /// </summary>
        private Dictionary<string, object> CreateNewItemAddedRow()
        {
            var addedListItem = new Dictionary<string, object>();
            // Only the first row gets the text label. Later rows get a run of spaces in its place.
            if (m_IsFirstAddedRow)
            {
                addedListItem["ItemsAddedLabel"] = "Items added:";
            }
            else
            {
                addedListItem["ItemsAddedLabel"] = new String(' ', 12);
            }

            // Cleared after every row, so the label appears once per SetTags run.
            m_IsFirstAddedRow = false;
            TagsDictionary.ItemChangesAdd.Add(addedListItem);

            return addedListItem;
        }

        /// <summary>
        /// Mirrors SetItemsAdded for deleted items, using the DelItemNo keys and the
        /// ItemChangesDelete list.
        /// </summary>
        private Dictionary<string, object> SetItemsDeleted(Dictionary<string, object> deletedListItemPassed, ItemAmendmentDataRow deletedItem, int itemsDeletedCount)
        {
            Dictionary<string, object> deletedListItem;

            if (itemsDeletedCount == 1) // New deletedListItem
            {
                deletedListItem = CreateNewItemDeletedRow();
            }
            else
            {
                deletedListItem = deletedListItemPassed;
            }

            deletedListItem["DelItemNo" + itemsDeletedCount] = deletedItem.ItemNumber;

            return deletedListItem;
        }

        /// <summary>
        /// Creates and adds a fresh deleted-items row. It mirrors CreateNewItemAddedRow, but later
        /// rows pad with m_ItemChangesLineLength spaces.
        /// </summary>
        private Dictionary<string, object> CreateNewItemDeletedRow()
        {
            var deletedListItem = new Dictionary<string, object>();

            if (m_IsFirstDeletedRow)
            {
                deletedListItem["ItemsDeletedLabel"] = "Items deleted:";
            }
            else
            {
                deletedListItem["ItemsDeletedLabel"] = new String(' ', m_ItemChangesLineLength);
            }

            // Cleared after each row, so only the first deleted row carries the text label.
            m_IsFirstDeletedRow = false;
            TagsDictionary.ItemChangesDelete.Add(deletedListItem);

            return deletedListItem;
        }
    }

    /// <summary>
    /// Report variant that configures the shared setters for EXS: MRN is mandatory and the
    /// consignor is shown, and item rows carry only their numbers and amendment lines.
    /// </summary>
    [Serializable]
    public class PreLodgedEntryAmendmentReportEXS : PreLodgedEntryAmendmentReportBase
    {
        /// <summary>
        /// Trader own reference is excluded. The acceptance date and EPU tags still depend on
        /// ReportSubType.
        /// </summary>
        protected override void SetEntryAcceptanceDetailTags()
        {
            new EntryAcceptanceDetailTags(Tags, this, ResponseData, ReportSubType, false).SetTags();
        }

        protected override void SetConsignmentDetailTagsTop()
        {
            // MRN is checked as mandatory, and isConsignee is false, so the consignor party fills
            // the Consign tags.
            new ConsignmentDetailTagsTop(Tags, this, ResponseData, true, false).SetTags();
        }

        protected override void SetConsignmentDetailTagsBottom()
        {
            // Master UCR and inventory system identity are copied unchecked, the goods location
            // code is mandatory, and TotPkgs is never set.
            new ConsignmentDetailTagsBottom(Tags, this, ResponseData, false, true, SetFieldAs.DoNotSet).SetTags();
        }

        /// <summary>
        /// Left empty, so ItemChangesAdd and ItemChangesDelete get no rows for this report.
        /// </summary>
        protected override void SetItemChanges()
        {
            // Not applicable EXS report does not have items added / deleted
        }

        protected override void SetRevenueChangesForEntry()
        {
            // Not applicable EXS report does not have revenue changes
        }

        /// <summary>
        /// Passing true skips the tax lists; each item row still gets its ItemAmendments list.
        /// </summary>
        protected override void SetItemAmendment()
        {
            new ItemAmendmentTags(Tags, this, ResponseData, true).SetTags();
        }
    }

    /// <summary>
    /// Variant that changes only the lower consignment section and the item changes. The other
    /// stages keep the base class behaviour.
    /// </summary>
    [Serializable]
    public class PreLodgedEntryAmendmentReportExportC21 : PreLodgedEntryAmendmentReportBase
    {
        /// <summary>
        /// Same as the EXS settings except that TotPkgs is copied without a mandatory check instead
        /// of being left out.
        /// </summary>
        protected override void SetConsignmentDetailTagsBottom()
        {
            new ConsignmentDetailTagsBottom(Tags, this, ResponseData, false, true, SetFieldAs.SetAsNonMandatory).SetTags();
        }

        /// <summary>
        /// Left empty, so no added or deleted item rows are produced for this variant.
        /// </summary>
        protected override void SetItemChanges()
        {
            // Not applicable Export C progression report does not have items added / deleted
        }
    }
}

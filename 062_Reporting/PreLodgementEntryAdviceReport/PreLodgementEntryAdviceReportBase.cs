/*
 * Builds the tag set for a text-rendered entry advice report from a declaration and its acceptance
 * response, filling a typed tag object that the renderer then holds. SetReportTags drives the work
 * in a fixed order: it installs a fresh typed tag object, sets the title and comment, then walks
 * the sections (header and footer, acceptance entry details, consignment, entry value, revenue
 * totals, item details) before setting the link and key. Every setter reaches that object through
 * the lazily cached Tags property, so the section setters depend on InitialiseTypedTags having run
 * first. Subclasses supply the consignee-or-consignor choice and the package total, and may
 * override section setters, reusing the protected helpers for export values, item value lines,
 * per-item tax lines and reason lines.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgementEntryAdviceReport
{
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Reporting.Reports.Properties;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// The tag cache and the running statistical total are marked NonSerialized, so a deserialized
    /// instance starts with both empty and rebuilds them on first use.
    /// </summary>
    [Serializable]
    public abstract class PreLodgementEntryAdviceReportBase : DeclarationTextReportBase
    {
        /// <summary>
        /// Comment texts chosen by SetCommentTag: the held text for the -H2 and -P2 subtypes, the
        /// accepted text for the -XH subtypes.
        /// </summary>
        private const string ReportCommentDataHeld = "ENTRY DATA HELD PENDING GOODS ARRIVAL";
        private const string ReportCommentEntryAccepted = "ENTRY ACCEPTED EX-HOLD - GOODS NOW ARRIVED";

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Typed view of the renderer's tags, filled by the Tags getter on its first successful
        /// cast.
        /// </summary>
        [NonSerialized]
        private IPreLodgementEntryAdviceReportTags m_Tags;
        /// <summary>
        /// Sum of item statistical values; null until StatisticalValueTotal is first read, then
        /// reused for the life of the instance.
        /// </summary>
        [NonSerialized]
        private decimal? m_StatisitcalValueTotal;

        /// <summary>
        /// Implementations set ConsignLabel, ConsignTid and ConsignName; the protected
        /// SetConsignorFieldTags and SetConsigneeFieldTags fill exactly those three tags. Runs
        /// inside SetConsignmentDetailTags between the MRN and the master UCR.
        /// </summary>
        protected abstract void SetConsigneeConsignorFieldTags();

        /// <summary>
        /// Runs last in SetConsignmentDetailTags; the SetTotPkgs(bool) overload lets an
        /// implementation choose whether a missing package total is padded and logged.
        /// </summary>
        protected abstract void SetTotPkgs();

        /// <summary>
        /// Casts the renderer's tags once and caches the result; throws InvalidOperationException
        /// when the renderer is null or its Tags object does not implement the interface. Because
        /// the cast is cached, a later reassignment of the renderer's Tags is not seen here.
        /// </summary>
        protected IPreLodgementEntryAdviceReportTags Tags
        {
            get
            {
                if (m_Tags == null)
                {
                    var tags = TextReportRenderer != null ? TextReportRenderer.Tags as IPreLodgementEntryAdviceReportTags : null;
                    if (tags == null)
                    {
                        throw new InvalidOperationException(Properties.Resources.RendererNotSetToPreLodgementReportTagsType);
                    }

                    m_Tags = tags;
                }

                return m_Tags;
            }
        }

        /// <summary>
        /// Index of the most recently added item dictionary, which every item line setter writes
        /// into; with three item rows it returns 2. Throws when no row exists, so a row must be
        /// added before any line setter runs.
        /// </summary>
        protected int LastItemDetailItemIndex
        {
            get
            {
                if (Tags == null || Tags.ItemDetailItems == null || Tags.ItemDetailItems.Count == 0)
                {
                    throw new InvalidOperationException(Properties.Resources.TagsItemDetailItemNullOrNoItems);
                }

                return Tags.ItemDetailItems.Count - 1;
            }
        }

        /// <summary>
        /// Sums StatisticalValue over all item responses, counting null as zero, caches the sum,
        /// and formats it with two decimals and no grouping in the invariant culture: 12.50, null
        /// and 3.456 give 15.956, printed as 15.96. Throws when ItemResponses is null; an empty
        /// list gives 0.00.
        /// </summary>
        protected string StatisticalValueTotal
        {
            get
            {
                if (!m_StatisitcalValueTotal.HasValue)
                {
                    if (ResponseData.ItemResponses == null)
                    {
                        throw new InvalidOperationException(Properties.Resources.ResponseDataItemResponsesNull);
                    }

                    var output = 0.00M;
                    foreach (var responseItem in ResponseData.ItemResponses)
                    {
                        output += responseItem.StatisticalValue ?? 0.00M;
                    }

                    m_StatisitcalValueTotal = output;
                }

                return m_StatisitcalValueTotal.Value.ToString("#########0.00", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Order matters: base tags first, then a fresh typed tag object so Tags can cast it, then
        /// title and comment, then the sections. LinkUri and Key come last and do not read tags;
        /// for a ReportName of ABC the link becomes \declaration\ABC.
        /// </summary>
        protected override void SetReportTags()
        {
            base.SetReportTags();

            InitialiseTypedTags();

            SetReportTitle();
            SetCommentTag();

            SetTagsByReportSection();

            LinkUri = "\\declaration\\" + ReferenceData.ReportName;

            Key = ReportBusinessObjectType.SadResponse.SadHeader.DeclarationID;
        }

        /// <summary>
        /// Installs a new typed tag object with empty lists for revenue rows, item details and
        /// reason lines, so the section setters can Add to them without null checks.
        /// </summary>
        private void InitialiseTypedTags()
        {
            var tags = new PreLodgementEntryAdviceReportTags
                {
                    EntryRevenueTotalItems = new List<IDictionary<string, object>>(),
                    ItemDetailItems = new List<IDictionary<string, object>>(),
                    ReasonSection = new List<IDictionary<string, object>>()
                };

            TextReportRenderer.Tags = tags;
        }

        /// <summary>
        /// Copies the response's report type name into the title once the guard calls have checked
        /// the type and its name.
        /// </summary>
        private void SetReportTitle()
        {
            Guard.Check.ObjectNotNull(ResponseData.ReportType, EntityPropertyDescriptors.SadAcceptanceResponse.ReportType.Name);
            Guard.Check.ArgumentNotNullString(ResponseData.ReportType.Name, EntityPropertyDescriptors.ReportType.Name_.Name);

            Tags.ReportTitle = ResponseData.ReportType.Name;
        }

        /// <summary>
        /// Maps ReportSubType to the comment text. The plain -E2, -X2, -AMD and -R subtypes listed
        /// last leave Comment unset, and any subtype not listed throws InvalidOperationException,
        /// so a new subtype must be added here before it can render.
        /// </summary>
        private void SetCommentTag()
        {
            switch (ReportSubType)
            {
                case "DTI-E2-XH":
                case "DTI-E2-XH-R":
                case "DTI-X2-XH":
                    Tags.Comment = ReportCommentEntryAccepted;
                    break;
                case "DTI-H2":
                case "DTI-H2-AMD":
                case "DTI-P2":
                case "DTI-P2-AMD":
                    Tags.Comment = ReportCommentDataHeld;
                    break;
                case "DTI-E2":
                case "DTI-E2-AMD":
                case "DTI-E2-R":
                case "DTI-E2-AMD-R":
                case "DTI-X2":
                case "DTI-X2-AMD":
                case "DTI-X2-R":
                    break;
                default:
                    throw new InvalidOperationException(Properties.Resources.InvalidReportSubtype);
            }
        }

        /// <summary>
        /// Sections run in report order; each is virtual, so a subclass can replace one section
        /// while keeping the rest.
        /// </summary>
        protected virtual void SetTagsByReportSection()
        {
            SetHeaderFooterTags();

            SetAcceptanceEntryDetailTags();

            SetConsignmentDetailTags();

            SetEntryValueDetailsTags();

            SetEntryRevenueTotalsTags();

            SetItemDetailTags();
        }

        /// <summary>
        /// Time is 24-hour HH:mm and date is two-digit day, two-digit month, four-digit year, both
        /// invariant so output does not vary with the server culture. PrintReference is always
        /// blank.
        /// </summary>
        protected virtual void SetHeaderFooterTags()
        {
            SetCurrencyMarkTag();

            Tags.PrintReference = string.Empty;

            Tags.Time = ReportDateTime.ToString("HH:mm", CultureInfo.InvariantCulture);
            Tags.Date = ReportDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

            Tags.RepType = ReportSubType;

            SetEntRefTag();

            SetEntTypeTag();

            SetEntVerNoTag();

            SetUserRefTag();

            SetRoeTag();

            SetGdsEpuNoTag();

            SetIcsTag();
        }

        /// <summary>
        /// This and the following header setters each pass a source value, a property name and a
        /// per-field number to CheckMandatoryValue and store its result; currency and entry type
        /// come from the declaration, the rest from the response.
        /// </summary>
        private void SetCurrencyMarkTag()
        {
            Tags.CurrencyMark = CheckMandatoryValue(Declaration.SadHeader.DeclarationCurrency.Code, EntityPropertyDescriptors.Currency.Code.Name, 19);
        }

        private void SetEntRefTag()
        {
            Tags.EntRef = CheckMandatoryValue(ResponseData.GetFormattedEntryReferenceWithDate(), "FormattedEntryReferenceWithDate", 22);
        }

        private void SetEntTypeTag()
        {
            Tags.EntType = CheckMandatoryValue(Declaration.DeclarationTypeString, EntityPropertyDescriptors.Declaration.DeclarationType.Name, 4);
        }

        private void SetEntVerNoTag()
        {
            Tags.EntVerNo = CheckMandatoryValue(ResponseData.EntryVersionNumber, EntityPropertyDescriptors.SadAcceptanceResponse.EntryVersionNumber.Name, 2);
        }

        private void SetUserRefTag()
        {
            Tags.UserRef = CheckMandatoryValue(ResponseData.UserReference, EntityPropertyDescriptors.SadAcceptanceResponse.UserReference.Name, 12);
        }

        private void SetRoeTag()
        {
            Tags.Roe = CheckMandatoryValue(ResponseData.RouteOfEntry, EntityPropertyDescriptors.EntryRoute.Code.Name, 2);
        }

        private void SetGdsEpuNoTag()
        {
            Tags.GdsEpuNo = CheckMandatoryValue(ResponseData.GoodsLocationEpuNumber, EntityPropertyDescriptors.SadAcceptanceResponse.GoodsLocationEpuNumber.Name, 4);
        }

        private void SetIcsTag()
        {
            Tags.Ics = CheckMandatoryValue(ResponseData.Ics, EntityPropertyDescriptors.IcsCode.Code.Name, 2);
        }

        protected virtual void SetAcceptanceEntryDetailTags()
        {
            SetEntryAcceptedTags();

            SetTdrPresDtmTag();

            SetDecltTidTag();

            SetSubmitTurnTag();

            SetTdrOwnRefEntTag();
        }

        /// <summary>
        /// Acceptance date, time and EPU are set only for subtypes containing -E2 or -X2, which
        /// includes the -XH variants; for the -H2 and -P2 subtypes these tags stay unset.
        /// </summary>
        private void SetEntryAcceptedTags()
        {
            if (!(ReportSubType.Contains("-E2") || ReportSubType.Contains("-X2")))
            {
                return;
            }

            SetAcptncDtmTags();

            SetAcptncEpuNoTag();
        }

        private void SetAcptncDtmTags()
        {
            Tags.AcptncDtmDate = CheckMandatoryValue(ResponseData.EntryAcceptanceDate, EntityPropertyDescriptors.SadAcceptanceResponse.EntryAcceptanceDate.Name, 10);
            Tags.AcptncDtmTime = CheckMandatoryValue(ResponseData.EntryAcceptanceTime, EntityPropertyDescriptors.SadAcceptanceResponse.EntryAcceptanceTime.Name, 5);
        }

        private void SetAcptncEpuNoTag()
        {
            Tags.AcptncEpuNo = CheckMandatoryValue(ResponseData.AcceptanceEpuNumber, EntityPropertyDescriptors.SadAcceptanceResponse.AcceptanceEpuNumber.Name, 4);
        }

        /// <summary>
        /// Presentation date and time appear only for subtypes containing -E2 and only when
        /// LatestPresentationTime has a value; -X2 subtypes never get them.
        /// </summary>
        private void SetTdrPresDtmTag()
        {
            if (!ReportSubType.Contains("-E2"))
            {
                return;
            }

            if (!ResponseData.LatestPresentationTime.HasValue)
            {
                return;
            }

            Tags.TdrPresDtmDate = ResponseData.TraderLatestPresentationDate;
            Tags.TdrPresDtmTime = ResponseData.TraderLatestPresentationTime;
        }

        private void SetDecltTidTag()
        {
            Tags.DecltTid = CheckMandatoryValue(ResponseData.DeclarantTradersIndentity, EntityPropertyDescriptors.DeclarantParty.TradersIdentityNumber.Name, 18);
        }

        private void SetSubmitTurnTag()
        {
            Tags.SubmitTurn = CheckMandatoryValue(ResponseData.SubmittingTurn, EntityPropertyDescriptors.SadAcceptanceResponse.SubmittingTurn.Name, 12);
        }

        /// <summary>
        /// Copied without the mandatory check, so a null trader reference leaves the tag null.
        /// </summary>
        protected virtual void SetTdrOwnRefEntTag()
        {
            Tags.TdrOwnRefEnt = Declaration.SadHeader.TraderReference;
        }

        /// <summary>
        /// SetConsigneeConsignorFieldTags and SetTotPkgs are abstract, so each concrete report
        /// decides these two parts of the consignment block.
        /// </summary>
        protected virtual void SetConsignmentDetailTags()
        {
            SetDeclnUcr1Tag();

            SetDeclnUcr2Tag();

            SetMrnTag();

            SetConsigneeConsignorFieldTags();

            SetMasterUcrTag();

            SetInvySysIdTag();

            SetGdsLocnCodeTag();

            SetSOETag();

            SetTotPkgs();
        }

        private void SetDeclnUcr1Tag()
        {
            Tags.DeclnUcr1 = CheckMandatoryValue(Declaration.SadHeader.DeclarationUcr, EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, 35);
        }

        /// <summary>
        /// The part number is cut to its first three characters, so 12345 becomes 123 and 7 stays
        /// 7; null or empty leaves DeclnUcr2 unset.
        /// </summary>
        private void SetDeclnUcr2Tag()
        {
            var partNumber = Declaration.SadHeader.DeclartionUcrPartNumber;
            if (string.IsNullOrEmpty(partNumber))
            {
                return;
            }

            Tags.DeclnUcr2 = partNumber.Length > 3 ? partNumber.Substring(0, 3) : partNumber;
        }

        protected virtual void SetMrnTag()
        {
            Tags.Mrn = ResponseData.Mrn;
        }

        /// <summary>
        /// Both helpers write the same three tags, so whichever runs last wins.
        /// </summary>
        protected void SetConsignorFieldTags()
        {
            Tags.ConsignLabel = "Consignor";
            Tags.ConsignTid = Declaration.SadHeader.ConsignorParty.TradersIdentityNumber;
            Tags.ConsignName = Declaration.SadHeader.ConsignorParty.Name;
        }

        protected void SetConsigneeFieldTags()
        {
            Tags.ConsignLabel = "Consignee";
            Tags.ConsignTid = Declaration.SadHeader.ConsigneeParty.TradersIdentityNumber;
            Tags.ConsignName = Declaration.SadHeader.ConsigneeParty.Name;
        }

        protected virtual void SetMasterUcrTag()
        {
            Tags.MasterUcr = Declaration.SadHeader.MasterUcr;
        }

        protected virtual void SetInvySysIdTag()
        {
            Tags.InvySysId = ResponseData.InventorySystemIdentity;
        }

        protected virtual void SetGdsLocnCodeTag()
        {
            Tags.GdsLocnCode = ResponseData.GoodsLocationCode;
        }

        /// <summary>
        /// With a status code the label reads Status; without one the label becomes six spaces and
        /// the code one space rather than staying unset.
        /// </summary>
        protected virtual void SetSOETag()
        {
            if (!string.IsNullOrEmpty(ResponseData.StatusOfExportEntry.Code))
            {
                Tags.StatusLabel = "Status";
                Tags.Soe = ResponseData.StatusOfExportEntry.Code;
            }
            else
            {
                Tags.StatusLabel = new string(' ', 6);
                Tags.Soe = " ";
            }
        }

        /// <summary>
        /// A present package total is copied; a missing one becomes seven spaces and is logged only
        /// when mandatory, otherwise TotPkgs stays unset.
        /// </summary>
        protected void SetTotPkgs(bool mandatory)
        {
            if (!string.IsNullOrEmpty(Declaration.TotalNumberOfPackages))
            {
                Tags.TotPkgs = Declaration.TotalNumberOfPackages;
            }
            else if (mandatory)
            {
                Tags.TotPkgs = new string(' ', 7);
                LogErrorMessage(EntityPropertyDescriptors.SadHeader.TotalPackages.Name);
            }
        }

        /// <summary>
        /// Empty by default, so the entry value block stays blank unless a subclass overrides this,
        /// for example by calling SetEntryValueForExport.
        /// </summary>
        protected virtual void SetEntryValueDetailsTags()
        {
        }

        /// <summary>
        /// The statistical total is set only when there is at least one item response, so an empty
        /// list leaves StatVal unset rather than 0.00; currency and exchange rate are each set only
        /// when present, the rate in invariant form.
        /// </summary>
        protected void SetEntryValueForExport()
        {
            if (ResponseData.ItemResponses.Count > 0)
            {
                Tags.StatVal = StatisticalValueTotal;
            }

            if (!string.IsNullOrEmpty(ResponseData.DeclarationCurrency.Code))
            {
                Tags.DeclnCrrn = ResponseData.DeclarationCurrency.Code;
            }

            if (ResponseData.DeclarationExchangeRate.HasValue)
            {
                Tags.DeclnExch = ResponseData.DeclarationExchangeRate.Value.ToString(CultureInfo.InvariantCulture);
            }
        }

        protected virtual void SetEntryRevenueTotalsTags()
        {
            SetEntryRevenueTotalRowTags();

            SetEntryRevenueTotalSummaryTags();
        }

        /// <summary>
        /// Pairs header tax lines, sorted by tax type code, two per row: an odd entry starts a new
        /// dictionary with keys ending in 1, the next fills keys ending in 2 in that same row. With
        /// tax types A, B, C the rows are A and B, then C alone, so the last row of an odd count
        /// has no slot-2 keys.
        /// </summary>
        private void SetEntryRevenueTotalRowTags()
        {
            var isRowOdd = true;
            foreach (var headerTaxlineResponse in ResponseData.TaxlineResponses.OrderBy(taxlineResponse => taxlineResponse.TaxTypeCode))
            {
                if (isRowOdd)
                {
                    Tags.EntryRevenueTotalItems.Add(new Dictionary<string, object>());

                    SetAnEntryRevenueTotal(1, headerTaxlineResponse);

                    isRowOdd = false;
                }
                else
                {
                    SetAnEntryRevenueTotal(2, headerTaxlineResponse);

                    isRowOdd = true;
                }
            }
        }

        /// <summary>
        /// Each summary total is set only when its underlying value is present, using the
        /// response's formatted text.
        /// </summary>
        private void SetEntryRevenueTotalSummaryTags()
        {
            if (ResponseData.DeferedRevenue.HasValue)
            {
                Tags.DefTot = ResponseData.FormatedDeferedRevenue;
            }

            if (ResponseData.ImmediateRevenue.HasValue)
            {
                Tags.ImmTot = ResponseData.FormatedImmediateRevenue;
            }

            if (ResponseData.RevenuePayable.HasValue)
            {
                Tags.RevPaybl = ResponseData.FormatedRevenuePayable;
            }
        }

        /// <summary>
        /// Writes into the last row, which SetEntryRevenueTotalRowTags has just added or half
        /// filled, so it must not run before that row exists.
        /// </summary>
        private void SetAnEntryRevenueTotal(int itemInRow, TaxlineResponse headerTaxlineResponse)
        {
            var currentRow = Tags.EntryRevenueTotalItems.Count - 1;

            SetEntTtyCodeTag(currentRow, itemInRow, headerTaxlineResponse);

            SetEntTaxRevTag(currentRow, itemInRow, headerTaxlineResponse);

            SetEntMopCodeTag(currentRow, itemInRow, headerTaxlineResponse);
        }

        private void SetEntTtyCodeTag(int currentRow, int itemInRow, TaxlineResponse headerTaxlineResponse)
        {
            Tags.EntryRevenueTotalItems[currentRow]["EntTtyCode" + itemInRow] = CheckMandatoryValue(headerTaxlineResponse.TaxTypeCode, EntityPropertyDescriptors.TaxType.Code.Name, 3);
        }

        /// <summary>
        /// Missing revenue becomes thirteen spaces without logging.
        /// </summary>
        private void SetEntTaxRevTag(int currentRow, int itemInRow, TaxlineResponse headerTaxlineResponse)
        {
            if (headerTaxlineResponse.TaxRevenue.HasValue)
            {
                Tags.EntryRevenueTotalItems[currentRow]["EntTaxRev" + itemInRow] = headerTaxlineResponse.FormatedTaxRevenue;
            }
            else
            {
                Tags.EntryRevenueTotalItems[currentRow]["EntTaxRev" + itemInRow] = new string(' ', 13);
            }
        }

        /// <summary>
        /// A blank payment method becomes a single space, also without logging.
        /// </summary>
        private void SetEntMopCodeTag(int currentRow, int itemInRow, TaxlineResponse headerTaxlineResponse)
        {
            if (!string.IsNullOrEmpty(headerTaxlineResponse.TaxPaymentMethod.Code))
            {
                Tags.EntryRevenueTotalItems[currentRow]["EntMopCode" + itemInRow] = headerTaxlineResponse.TaxPaymentMethodCode;
            }
            else
            {
                Tags.EntryRevenueTotalItems[currentRow]["EntMopCode" + itemInRow] = " ";
            }
        }

        /// <summary>
        /// Items are walked in item number order, skipping those whose commodity code is DEL. A row
        /// is added before the response lookup, so an item with no matching response still gets an
        /// empty row and only a warning; if responses repeat an item number, the first match is
        /// used.
        /// </summary>
        protected virtual void SetItemDetailTags()
        {
            foreach (var declarationItem in Declaration.SadHeader.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                if (declarationItem.TaricCommodityCode != "DEL")
                {
                    Tags.ItemDetailItems.Add(new Dictionary<string, object>());

                    var itemResponse = ResponseData.ItemResponses.Where(x => x.ItemNumber == declarationItem.ItemNumber).FirstOrDefault();

                    if (itemResponse != null)
                    {
                        SetItemDetailLineTags(declarationItem, itemResponse);
                    }
                    else
                    {
                        Logger.Warn(x => x.Message("Could not find matching item #{0} response for DUCR {1} {2}", 
                                                   declarationItem.ItemNumber,
                                                   Declaration.SadHeader.DeclarationUcr, 
                                                   Declaration.SadHeader.DeclartionUcrPartNumber));
                    }
                }
            }
        }

        /// <summary>
        /// The base version sets only ItemNo; item number 0 is shown as three spaces and logged.
        /// Overrides can add the other line tags through the protected helpers, all of which write
        /// into the row at LastItemDetailItemIndex.
        /// </summary>
        protected virtual void SetItemDetailLineTags(DeclarationItem declarationItem, ItemResponse responseItem)
        {
            if (declarationItem.ItemNumber == 0)
            {
                Tags.ItemDetailItems[LastItemDetailItemIndex]["ItemNo"] = new string(' ', 3);
                LogErrorMessage(EntityPropertyDescriptors.DeclarationItem.ItemNumber.Name);
            }
            else
            {
                Tags.ItemDetailItems[LastItemDetailItemIndex]["ItemNo"] = declarationItem.ItemNumber.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The value helpers fall back to 0.00 when the amount is missing; the customs and licence
        /// helpers also treat a null response that way, while the VAT and statistical helpers read
        /// the response directly.
        /// </summary>
        protected void SetItemPrcLineItemTag(DeclarationItem declarationItem)
        {
            Tags.ItemDetailItems[LastItemDetailItemIndex]["ItemPrc"] = declarationItem.ItemPrice.HasValue ? declarationItem.FormatedItemPrice : "0.00";
        }

        protected void SetItemVatValLineItemTag(ItemResponse responseItem)
        {
            Tags.ItemDetailItems[LastItemDetailItemIndex]["ItemVatVal"] = responseItem.ValueForVat.HasValue ? responseItem.FormatedValueForVat : "0.00";
        }

        protected void SetItemCstmsValLineItemTag(ItemResponse responseItem)
        {
            Tags.ItemDetailItems[LastItemDetailItemIndex]["ItemCstmsVal"] = responseItem != null && responseItem.CustomsValue.HasValue ? responseItem.FormatedCustomsValue : "0.00";
        }

        protected void SetItemStatValLineItemTag(ItemResponse itemResponse)
        {
            Tags.ItemDetailItems[LastItemDetailItemIndex]["ItemStatVal"] = itemResponse.StatisticalValue.HasValue ? itemResponse.FormatedStatisticalValue : "0.00";
        }

        protected void SetItemLcncValLineItemTag(ItemResponse responseItem)
        {
            Tags.ItemDetailItems[LastItemDetailItemIndex]["ItemLcncVal"] = responseItem != null && responseItem.LicenseValue.HasValue ? responseItem.FormatedLicenseValue : "0.00";
        }

        /// <summary>
        /// Items with no tax lines are skipped, so TaxLabel and ItemDetailTaxItems exist only on
        /// items that have at least one.
        /// </summary>
        protected void SetTaxTypeMopByLineItemTags(ItemResponse itemResponse)
        {
            if (itemResponse.TaxlineResponses.Count < 1)
            {
                return;
            }

            SetTaxlineItems(itemResponse);
        }

        /// <summary>
        /// Builds the nested tax line list with the same two-per-row pairing as the revenue totals,
        /// keyed TtyCode, ItlnChgeTax and MopCode with suffix 1 or 2. Rows added by
        /// SetItemDetailTags are Dictionary instances, so calling this twice for the same row
        /// throws ArgumentException on the final Add.
        /// </summary>
        private void SetTaxlineItems(ItemResponse itemResponse)
        {
            IList<IDictionary<string, object>> taxlineList = new List<IDictionary<string, object>>();
            IDictionary<string, object> taxLineDictionary = null;

            var isRowOdd = true;
            Tags.ItemDetailItems[LastItemDetailItemIndex]["TaxLabel"] = "Tax Type  Total Amount MOP     Tax Type  Total Amount MOP";

            foreach (var taxlineResponse in itemResponse.TaxlineResponses.OrderBy(taxlineResponse => taxlineResponse.TaxTypeCode))
            {
                if (isRowOdd)
                {
                    // taxLineDictionary carries the odd row into the next iteration so the even
                    // entry lands beside it.
                    taxLineDictionary = SetupTaxlineOddRow(taxlineList, taxlineResponse);
                    isRowOdd = false;
                }
                else
                {
                    SetupTaxlineEvenRow(taxlineResponse, taxLineDictionary);
                    isRowOdd = true;
                }
            }

            Tags.ItemDetailItems[LastItemDetailItemIndex].Add("ItemDetailTaxItems", taxlineList);
        }

        private IDictionary<string, object> SetupTaxlineOddRow(ICollection<IDictionary<string, object>> taxlineList, TaxlineResponse taxlineResponse)
        {
            var taxLineDictionary = new Dictionary<string, object>();
            taxlineList.Add(taxLineDictionary);

            SetAnItemDetailTaxTag(1, taxlineResponse, taxLineDictionary);

            return taxLineDictionary;
        }

        private void SetupTaxlineEvenRow(TaxlineResponse taxlineResponse, IDictionary<string, object> taxLineDictionary)
        {
            SetAnItemDetailTaxTag(2, taxlineResponse, taxLineDictionary);
        }

        private void SetAnItemDetailTaxTag(int itemInRow, TaxlineResponse taxlineResponse, IDictionary<string, object> taxLineDictionary)
        {
            SetTtyCodeTag(taxLineDictionary, itemInRow, taxlineResponse);

            SetItlnChgeTaxTag(taxLineDictionary, itemInRow, taxlineResponse);

            SetMopCodeTag(taxLineDictionary, itemInRow, taxlineResponse);
        }

        private void SetTtyCodeTag(IDictionary<string, object> taxLineDictionary, int itemInRow, TaxlineResponse taxlineResponse)
        {
            taxLineDictionary["TtyCode" + itemInRow] = CheckMandatoryValue(taxlineResponse.TaxType.Code, EntityPropertyDescriptors.TaxType.Code.Name, 3);
        }

        /// <summary>
        /// Unlike the header totals, a missing item tax revenue or payment method is logged as well
        /// as padded, with thirteen spaces and one space respectively.
        /// </summary>
        private void SetItlnChgeTaxTag(IDictionary<string, object> taxLineDictionary, int itemInRow, TaxlineResponse taxlineResponse)
        {
            if (taxlineResponse.TaxRevenue.HasValue)
            {
                taxLineDictionary["ItlnChgeTax" + itemInRow] = taxlineResponse.FormatedTaxRevenue;
            }
            else
            {
                taxLineDictionary["ItlnChgeTax" + itemInRow] = new string(' ', 13);
                LogErrorMessage(EntityPropertyDescriptors.TaxlineResponse.TaxRevenue.Name);
            }
        }

        private void SetMopCodeTag(IDictionary<string, object> taxLineDictionary, int itemInRow, TaxlineResponse taxlineResponse)
        {
            if (!string.IsNullOrEmpty(taxlineResponse.TaxPaymentMethod.Code))
            {
                taxLineDictionary["MopCode" + itemInRow] = taxlineResponse.TaxPaymentMethod.Code;
            }
            else
            {
                taxLineDictionary["MopCode" + itemInRow] = " ";
                LogErrorMessage(EntityPropertyDescriptors.TaxPaymentMethod.Code.Name);
            }
        }

        /// <summary>
        /// Reason lines are added only when the response has a non-empty reason.
        /// </summary>
        protected void SetReasonTags()
        {
            if (string.IsNullOrEmpty(ResponseData.Reason))
            {
                return;
            }

            SetReasonLineTags();
        }

        /// <summary>
        /// Each piece returned by Utilities.SplitMessageText with argument 70 becomes its own
        /// dictionary with a single Reason key, added in the order returned.
        /// </summary>
        private void SetReasonLineTags()
        {
            var splitReasons = Utilities.SplitMessageText(ResponseData.Reason, 70);
            foreach (var splitReason in splitReasons)
            {
                var reasonLine = new Dictionary<string, object>();

                reasonLine["Reason"] = splitReason;
                Tags.ReasonSection.Add(reasonLine);
            }
        }
    }
}

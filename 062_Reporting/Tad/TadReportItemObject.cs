/*
 * Turns customs declaration goods items into flat, string-valued rows for the Tad report. A row
 * comes from one of three sources: an NCTS declaration item through the first PopulateItemObject,
 * prepared CTC report data through the second overload, or the header-page factory, which makes a
 * placeholder row. Every path goes through the constructor, which stores the report type and item
 * count in thread-static fields. GetDocuments and GetSpecialMentions read those fields instead of
 * taking parameters, so they give correct output only after the constructor has run on the same
 * thread. Most helpers build text with a StringBuilder, one entry per line, and trim the ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Reporting.Reports.ReportDataConverters;

namespace CYRETIX.Sequoia.Reporting.Reports.Tad
{
    /// <summary>
    /// The static fields are shared by every instance on a thread, so each new row changes the mode
    /// that later helper calls see; the instance properties hold only formatted text and flags for
    /// the report layout.
    /// </summary>
    [Serializable]
    public class TadReportItemObject
    {
        /// <summary>
        /// Report type of the object most recently constructed on this thread. A thread that never
        /// ran the constructor sees the enum's default value.
        /// </summary>
        [ThreadStatic]
        private static TadReportType ReportType;
        /// <summary>
        /// Item count of the object most recently constructed on this thread. The CTC overload and
        /// the header-page factory set it to 0, so for them only a TadLoiReport type can enable the
        /// document and special-mention helpers.
        /// </summary>
        [ThreadStatic]
        private static int NumberOfItems;
        public string PageIndicator { get; private set; }
        public bool IsFallback { get; set; }
        public string MovementReferenceNumber { get; private set; }
        /// <summary>
        /// True only when a movement reference number is set; the header-page factory passes null,
        /// so its row reports false.
        /// </summary>
        public bool ShouldPrintMovementReferenceNumber { get { return !string.IsNullOrEmpty(MovementReferenceNumber); } }
        public string ItemNumber { get; set; }
        public string PackagesAndMarks { get; set; }
        public string NumberKind { get; set; }
        public string DescriptionOfGoods { get; set; }
        public string ItemConsignor { get; set; }
        public string ItemConsignee { get; set; }
        public string CountryOfExport { get; set; }
        public string CountryOfDestination { get; set; }
        public string CommodityCode { get; set; }
        public string GrossMass { get; set; }
        public string NetMass { get; set; }
        public string Containers { get; set; }
        public string PreviousDocuments { get; set; }
        public string Documents { get; set; }
        public string SpecialMentions { get; set; }
        public string Regime { get; private set; }
        public string SensitivityCode { get; private set; }
        public string SensitivityQuantity { get; private set; }
        public string Box44 { get; private set; }
        public string OfficeOfDeparture { get; private set; }
        public string AcceptanceDate { get; private set; }
        public string Box31MarksNumbersAndContainers { get; private set; }
        public string Box32ItemNumber { get; private set; }
        public string Box33CommodityCode { get; private set; }
        public string Box40PreviousDocuments { get; private set; }
        public string Box44Documents { get; private set; }

        /// <summary>
        /// Overwrites the thread-static ReportType and NumberOfItems as a side effect, so every
        /// object created here changes how the static helpers behave for later calls on the same
        /// thread.
        /// </summary>
        public TadReportItemObject(TadReportType eadReportType, string movementReferenceNumber, int numberOfItems)
        {
            ReportType = eadReportType;
            MovementReferenceNumber = movementReferenceNumber;
            NumberOfItems = numberOfItems;
        }

        /// <summary>
        /// Builds one row from an NCTS declaration item. For a TadReport with more than one item,
        /// the row comes back nearly empty. A TadLoiReport row, or the row of a single-item
        /// declaration, gets every field filled, and the Box fields are filled only for item number
        /// 1.
        /// </summary>
        internal static TadReportItemObject PopulateItemObject(TadReportType reportType, string movementReferenceNumber, NctsDeclarationItem declarationItem, string pageIndicator, string officeOfDeparture, string acceptanceDate)
        {
            // Counts all items on the header that owns this item; the constructor below stores
            // this count in NumberOfItems before any helper reads it.
            var numberOfItems = ((NctsDeclarationHeaderDataRow)declarationItem.NctsDeclarationHeader).NctsDeclarationItems.Select(item => item).Count();
            var reportItemObject = new TadReportItemObject(reportType, movementReferenceNumber, numberOfItems)
                                              {
                                                  PageIndicator = pageIndicator,
                                                  OfficeOfDeparture = officeOfDeparture,
                                                  AcceptanceDate = acceptanceDate
                                              };

            // In this mode the helpers called by SetItemContentToEmpty see NumberOfItems > 1 and
            // ReportType TadReport, so Documents and SpecialMentions come out empty and only the
            // page, office and date fields carry data.
            if (numberOfItems > 1 && reportType == TadReportType.TadReport)
            {
                SetItemContentToEmpty(reportItemObject, declarationItem);
                return reportItemObject;
            }
            
            reportItemObject.Regime = ((NctsDeclarationTypeDataRow) declarationItem.NctsDeclarationType).Code;
            reportItemObject.CommodityCode = declarationItem.CommodityCode;
            // Zero-pads to three digits with invariant culture, e.g. item 7 becomes "007"; numbers
            // of 1000 or more keep all their digits.
            reportItemObject.ItemNumber = declarationItem.ItemNumber.ToString("000", CultureInfo.InvariantCulture);

            // With a single item, item 1 puts its full details into the Box fields. With several
            // items, which can reach this point only for TadLoiReport, Box31 gets a pointer text
            // instead.
            if (declarationItem.ItemNumber == 1) 
            {
                if (numberOfItems == 1)
                {
                    PopulateBox31Details(reportItemObject, declarationItem);

                    reportItemObject.Box32ItemNumber = declarationItem.ItemNumber.ToString("000", CultureInfo.InvariantCulture);
                    reportItemObject.Box33CommodityCode = declarationItem.CommodityCode;
                    reportItemObject.Box40PreviousDocuments = GetPreviousDocuments(declarationItem);
                    var specialMentions = GetSpecialMentions(declarationItem);
                    // The special mentions go on a new line after the documents, and the break is
                    // left out when there are none, so the box never ends with an empty line.
                    reportItemObject.Box44Documents = !string.IsNullOrEmpty(specialMentions) ? GetDocuments(declarationItem) + Environment.NewLine + specialMentions : GetDocuments(declarationItem);
                }
                else
                {
                    reportItemObject.Box31MarksNumbersAndContainers = "See list of items";
                }
            }

            // This call writes PackagesAndMarks and NumberKind first; the single-item branch below
            // then rewrites PackagesAndMarks from that value.
            GetPackagesAndMarks(reportItemObject, declarationItem);
            if (numberOfItems == 1)
            {
                // For a single item, the goods description follows the marks on a new line. When
                // the description is null or empty, the whole field becomes an empty string, marks
                // included.
                reportItemObject.PackagesAndMarks = !string.IsNullOrEmpty(declarationItem.GoodsDescription) ? reportItemObject.PackagesAndMarks + Environment.NewLine + declarationItem.GoodsDescription : string.Empty;
            }
            reportItemObject.DescriptionOfGoods = GetGoodsDescription(declarationItem);
            GetParties(reportItemObject, declarationItem);
            reportItemObject.CountryOfExport = ((CountryDataRow)declarationItem.DispatchCountry).IsoCode;
            reportItemObject.CountryOfDestination = ((CountryDataRow)declarationItem.DestinationCountry).IsoCode;
            // F3 gives three decimals with a dot, e.g. 12.5 becomes "12.500". A missing gross mass
            // shows as "---", while a missing net mass on the next line becomes an empty string.
            reportItemObject.GrossMass = (declarationItem.GrossMass.HasValue ? declarationItem.GrossMass.GetValueOrDefault().ToString("F3", CultureInfo.InvariantCulture) : null) ?? "---";
            reportItemObject.NetMass = (declarationItem.NetMass.HasValue ? declarationItem.NetMass.GetValueOrDefault().ToString("F3", CultureInfo.InvariantCulture) : null) ?? string.Empty;
            reportItemObject.Containers = GetContainersFromItem(declarationItem);
            reportItemObject.PreviousDocuments = reportType == TadReportType.TadReport && numberOfItems > 1 ? string.Empty : GetPreviousDocuments(declarationItem);
            reportItemObject.Documents = reportType == TadReportType.TadReport && numberOfItems > 1 ? string.Empty : GetDocuments(declarationItem);
            reportItemObject.SpecialMentions = GetSpecialMentions(declarationItem);
            // Uses the same join rule as Box44Documents: special mentions go on a new line after
            // the documents only when there are any.
            reportItemObject.Box44 = !string.IsNullOrEmpty(reportItemObject.SpecialMentions) ? reportItemObject.Documents + Environment.NewLine + reportItemObject.SpecialMentions : reportItemObject.Documents;
            SetSensitiveGoods(reportItemObject, declarationItem);

            return reportItemObject;
        }

        /// <summary>
        /// Writes one line per sensitive-goods entry into two strings kept in the same entry order.
        /// The code string gets "1" when the entry has a code and an empty line otherwise; the
        /// quantity string gets the entry's quantity.
        /// </summary>
        private static void SetSensitiveGoods(TadReportItemObject tadReportItemObject, NctsDeclarationItem declarationItem)
        {
            var sensitiveGoodsCode = new StringBuilder();
            var sensitiveGoodsQuantity = new StringBuilder();
            foreach (SensitiveGoods sensitiveGoods in ((NctsDeclarationItemDataRow)declarationItem).SensitiveGoodses)
            {
                sensitiveGoodsCode.Append(((SensitiveGoodsDataRow)sensitiveGoods).Code.HasValue ? "1"  : "");
                sensitiveGoodsCode.Append(Environment.NewLine);
                sensitiveGoodsQuantity.Append(((SensitiveGoodsDataRow)sensitiveGoods).Quantity);
                sensitiveGoodsQuantity.Append(Environment.NewLine);
            }
            // Trim drops the final line break and any blank lines at either end, e.g. two coded
            // entries give "1", newline, "1". An item with no entries gives empty strings.
            tadReportItemObject.SensitivityCode = sensitiveGoodsCode.ToString().Trim();
            tadReportItemObject.SensitivityQuantity = sensitiveGoodsQuantity.ToString().Trim();
        }

        /// <summary>
        /// Returns an empty string for a null or empty description. Otherwise each CRLF pair
        /// becomes a space, e.g. "Shoes\r\nleather" becomes "Shoes leather"; lone LF characters are
        /// kept.
        /// </summary>
        private static string GetGoodsDescription(NctsDeclarationItem declarationItem)
        {
            return !string.IsNullOrEmpty(((NctsDeclarationItemDataRow)declarationItem).GoodsDescription) ? !((NctsDeclarationItemDataRow)declarationItem).GoodsDescription.Contains("\r\n") ? declarationItem.GoodsDescription : ((NctsDeclarationItemDataRow)declarationItem).GoodsDescription.Replace("\r\n", " ") : string.Empty;
        }

        /// <summary>
        /// Used for multi-item TadReport rows. It clears ItemNumber and assigns Documents and
        /// SpecialMentions from the helpers, which return empty strings in that mode.
        /// </summary>
        private static void SetItemContentToEmpty(TadReportItemObject eadReportItemObject, NctsDeclarationItem declarationItem)
        {
            eadReportItemObject.ItemNumber = string.Empty;
            eadReportItemObject.Documents = GetDocuments(declarationItem);
            eadReportItemObject.SpecialMentions = GetSpecialMentions(declarationItem);
        }

        /// <summary>
        /// Writes "[code] info" for each special mention, but only when this thread's NumberOfItems
        /// is 1 or its ReportType is TadLoiReport; otherwise it returns an empty string.
        /// </summary>
        private static string GetSpecialMentions(NctsDeclarationItem declarationItem)
        {
            var specialMentionsStringBuilder = new StringBuilder();
            if (NumberOfItems == 1 || (ReportType == TadReportType.TadLoiReport))
            {
                foreach (SpecialMention specialMention in ((NctsDeclarationItemDataRow)declarationItem).SpecialMentions)
                {
                    if (((SpecialMentionDataRow)specialMention).SpecialMentionCode == "CAL")
                    {
                        // For code "CAL" only the text after the first "P" is kept, e.g. "XP123"
                        // gives "[CAL] 123". With no "P", IndexOf returns -1 and Substring(0)
                        // keeps the whole text. No line break follows a CAL entry, so the next
                        // mention continues on the same line.
                        var index = ((SpecialMentionDataRow)specialMention).AdditionalInformation.IndexOf("P");
                        specialMentionsStringBuilder.Append(string.Format(CultureInfo.InvariantCulture, "[{0}] {1}", ((SpecialMentionDataRow)specialMention).SpecialMentionCode,((SpecialMentionDataRow)specialMention).AdditionalInformation.Substring(index+1)));
                    }
                    else
                    {
                        // A null or empty AdditionalInformation leaves just "[code] " before the
                        // line break; the final Trim removes the last break.
                        specialMentionsStringBuilder.Append(string.Format(CultureInfo.InvariantCulture, "[{0}] {1}", ((SpecialMentionDataRow)specialMention).SpecialMentionCode, string.IsNullOrEmpty(((SpecialMentionDataRow)specialMention).AdditionalInformation) ? string.Empty : ((SpecialMentionDataRow)specialMention).AdditionalInformation));
                        specialMentionsStringBuilder.Append(Environment.NewLine);
                    }
                }
            }
            return specialMentionsStringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Lists the item's documents as "[code] reference", adding "-other information" when
        /// present, one per line. It uses the same NumberOfItems/ReportType check as
        /// GetSpecialMentions.
        /// </summary>
        private static string GetDocuments(NctsDeclarationItem declarationItem)
        {
            var documentsStringBuilder = new StringBuilder();
            if (NumberOfItems == 1 || ReportType == TadReportType.TadLoiReport)
            {
                // The first document whose produced-document code, once trimmed, equals "ZZZ" is
                // written first. The null-conditional operators make a document without a code
                // simply not match.
                var commercialInvoice = ((NctsDeclarationItemDataRow)declarationItem).NctsDocuments.FirstOrDefault(x => ((NctsProducedDocumentCodeDataRow)((NctsDocumentDataRow) x).NctsProducedDocumentCode)?.Code?.Trim() == "ZZZ");
                if (commercialInvoice != null)
                {
                    documentsStringBuilder.Append(
                        string.Format("[{0}] {1}",
                            ((NctsDocumentDataRow) commercialInvoice).NctsProducedDocumentCode.Code,
                            ((NctsDocumentDataRow) commercialInvoice).Reference) +
                        string.Format("{0}",
                            !string.IsNullOrEmpty(((NctsDocumentDataRow) commercialInvoice).OtherInformation)
                                ? string.Format("-{0}",
                                    ((NctsDocumentDataRow) commercialInvoice).OtherInformation)
                                : string.Empty));
                }
                // The other documents follow in collection order. The reference comparison skips
                // the one already written, and a line break goes only between entries, so the text
                // never starts with one.
                foreach (NctsDocument document in ((NctsDeclarationItemDataRow)declarationItem).NctsDocuments)
                {
                    if (document == commercialInvoice) continue;
                    if (documentsStringBuilder.Length > 0)
                    {
                        documentsStringBuilder.Append(Environment.NewLine);
                    }
                    documentsStringBuilder.Append(
                        string.Format("[{0}] {1}", ((NctsDocumentDataRow) document).NctsProducedDocumentCode.Code,
                            ((NctsDocumentDataRow) document).Reference) +
                        string.Format("{0}",
                            !string.IsNullOrEmpty(((NctsDocumentDataRow) document).OtherInformation)
                                ? string.Format("-{0}",
                                    ((NctsDocumentDataRow) document).OtherInformation)
                                : string.Empty));
                }
            }
            return documentsStringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Each previous document becomes "[type] reference-other" on its own line, e.g. "[T1]
        /// 123-abc". The dash is written even when OtherInformation is empty, and Trim removes the
        /// last line break.
        /// </summary>
        private static string GetPreviousDocuments(NctsDeclarationItem declarationItem)
        {
            var stringBuilder = new StringBuilder();
            foreach (NctsPreviousDocument previousDocument in ((NctsDeclarationItemDataRow)declarationItem).NctsPreviousDocuments)
            {
                stringBuilder.Append(string.Format(CultureInfo.InvariantCulture,  "[{0}] {1}-{2}", 
                    ((NctsPreviousDocumentTypeDataRow)((NctsPreviousDocumentDataRow)previousDocument).NctsPreviousDocumentType).Code,
                    ((NctsPreviousDocumentDataRow)previousDocument).Reference, 
                    ((NctsPreviousDocumentDataRow)previousDocument).OtherInformation));
                stringBuilder.Append(Environment.NewLine);
            }
            return stringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Wraps each container number in brackets on its own line, e.g. "[C1]", newline, "[C2]";
        /// an item with no containers gives an empty string.
        /// </summary>
        private static string GetContainersFromItem(NctsDeclarationItem declarationItem)
        {
            var containersStringBuilder = new StringBuilder();
            foreach (NctsDeclarationItemContainer container in ((NctsDeclarationItemDataRow)declarationItem).NctsDeclarationItemContainers)
            {
                containersStringBuilder.Append(string.Format(CultureInfo.InvariantCulture,  "[{0}]", ((NctsDeclarationItemContainerDataRow)container).ContainerNumber));
                containersStringBuilder.Append(Environment.NewLine);
            }

            return containersStringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Both party strings come from NctsReportPartyAddress.BuildWithTin, so the layout of the
        /// consignor and consignee text is set there.
        /// </summary>
        private static void GetParties(TadReportItemObject eadReportItemObject, NctsDeclarationItem declarationItem)
        {
            eadReportItemObject.ItemConsignor = NctsReportPartyAddress.BuildWithTin(declarationItem.ConsignorParty);
            eadReportItemObject.ItemConsignee = NctsReportPartyAddress.BuildWithTin(declarationItem.ConsigneeParty);
        }

        /// <summary>
        /// Builds two multi-line strings with one line per package, in collection order: the marks,
        /// and "count kind" such as "10 CT". Breaks go only between packages, so no trim is needed
        /// and line n of each string refers to the same package.
        /// </summary>
        private static void GetPackagesAndMarks(TadReportItemObject tadReportItemObject, NctsDeclarationItem declarationItem)
        {
            var packagesStringBuilder = new StringBuilder();
            var numberKindStringBuilder = new StringBuilder();

            for (var i = 0; i < ((NctsDeclarationItemDataRow)declarationItem).NctsPackages.Count; i++)
            {
                packagesStringBuilder.Append(((NctsPackageDataRow)((NctsDeclarationItemDataRow)declarationItem).NctsPackages[i]).Marks);
                numberKindStringBuilder.Append(string.Format(CultureInfo.InvariantCulture,  "{0} {1}", ((NctsPackageDataRow)((NctsDeclarationItemDataRow)declarationItem).NctsPackages[i]).NumberOfPackages, GetPackageKindCode(((NctsDeclarationItemDataRow)declarationItem).NctsPackages[i])));
                if (i != ((NctsDeclarationItemDataRow)declarationItem).NctsPackages.Count - 1)
                {
                    packagesStringBuilder.Append(Environment.NewLine);
                    numberKindStringBuilder.Append(Environment.NewLine);
                }
            }
            tadReportItemObject.PackagesAndMarks = packagesStringBuilder.ToString();
            tadReportItemObject.NumberKind = numberKindStringBuilder.ToString();
        }

        private static string GetPackageKindCode(NctsPackage package)
        {
            var AN = new Guid("1A87174B-99BE-4B03-B5AB-9E1EC435FD78");
            // When the package kind's ID equals the fixed Guid held in AN, the package's own
            // PackageTypeCode is shown; for any other kind, the kind's Code is used.
            return ((PackageKindDataRow)((NctsPackageDataRow)package).PackageKind).PackageKindID == AN ? ((NctsPackageDataRow)package).PackageTypeCode : ((PackageKindDataRow)((NctsPackageDataRow)package).PackageKind).Code;
        }

        /// <summary>
        /// Builds the Box31 text in this order: goods description, a blank line, all packages on
        /// one line as "count [kind] marks" joined by "; ", then a blank line and "Cntrs:" with
        /// each container in brackets. For example, "Shoes" with 10 CT marked "M1" and container
        /// "C1" gives the lines "Shoes", "", "10 [CT] M1", "", "Cntrs: [C1]".
        /// </summary>
        private static void PopulateBox31Details(TadReportItemObject tadReportItemObject, NctsDeclarationItem declarationItem)
        {
            var box31Content = new StringBuilder(GetGoodsDescription(declarationItem));

            if (box31Content.Length > 0)
            {
                // Two line breaks end the description and add an empty line. With no description
                // nothing is added, so the packages start the text.
                box31Content.AppendLine().AppendLine();
            }

            foreach (NctsPackage package in ((NctsDeclarationItemDataRow)declarationItem).NctsPackages)
            {
                box31Content.Append(((NctsPackageDataRow)package).NumberOfPackages);
                box31Content.AppendFormat(" [{0}] ", GetPackageKindCode(package));
                box31Content.Append(((NctsPackageDataRow)package).Marks);
                box31Content.Append("; ");
            }

            if (((NctsDeclarationItemDataRow)declarationItem).NctsPackages.Count > 0)
            {
                // Runs only when the loop appended at least one entry, so the length is at least 2
                // and removing the last two characters stays in range.
                box31Content.Remove(box31Content.Length - 2, 2); //Remove the last '; ' from the marks
                box31Content.AppendLine();
            }

            // The break added here follows the one that ended the package line, which makes the
            // empty line before "Cntrs:". With no description and no packages, nothing precedes
            // "Cntrs:".
            if (((NctsDeclarationItemDataRow)declarationItem).NctsDeclarationItemContainers.Count > 0)
            {
                if (box31Content.Length > 0)
                {
                    box31Content.Append(Environment.NewLine);
                }

                box31Content.Append("Cntrs:");

                foreach (NctsDeclarationItemContainer container in ((NctsDeclarationItemDataRow)declarationItem).NctsDeclarationItemContainers)
                {
                    box31Content.AppendFormat(" [{0}]", ((NctsDeclarationItemContainerDataRow)container).ContainerNumber);
                }
            }

            tadReportItemObject.Box31MarksNumbersAndContainers = box31Content.ToString();
        }

        /// <summary>
        /// Besides setting Box31, the constructor call resets this thread's ReportType to TadReport
        /// and its NumberOfItems to 0.
        /// </summary>
        public static TadReportItemObject GenerateTadItemForCtcTadHeaderPage()
        {
            return new TadReportItemObject(TadReportType.TadReport, null, 0)
            {
                Box31MarksNumbersAndContainers = "See list of items"
            };
        }

        /// <summary>
        /// Maps a prepared CTC item to a row in one object initializer, always with TadLoiReport
        /// and an item count of 0. ItemConsignor, the sensitivity fields, Box31, Box32, Box33,
        /// Box40 and Box44Documents stay unset.
        /// </summary>
        public static TadReportItemObject PopulateItemObject(CYRETIX.Sequoia.Common.Domain.Reports.CtcTad.CtcDeclarationReportItemReportData item)
        {
            // "d" gives a short date in the current thread culture, and the masses use plain
            // ToString, so the output depends on culture, unlike the invariant F3 of the NCTS
            // path. Null values stay null, and a null count or type leaves an empty part in
            // NumberKind.
            var reportItemObject = new TadReportItemObject(TadReportType.TadLoiReport, item.MovementReferenceNumber, 0)
                                       {
                                           PageIndicator = "A",
                                           OfficeOfDeparture = item.CustomsOfficeOfDeparture,
                                           AcceptanceDate = item.PreperationDateTime?.ToString("d"),
                                           MovementReferenceNumber = item.MovementReferenceNumber,
                                           ItemNumber = FormatItemNumber(item.GoodsItemNumber, item.DeclarationGoodsItemNumber),
                                           PackagesAndMarks = item.PackageMarks,
                                           NumberKind = $"{item.NumberOfPackages} {item.PackageType}",
                                           DescriptionOfGoods = item.GoodsDescription,
                                           Regime = item.DeclarationType,
                                           CommodityCode = item.CommodityCode,
                                           PreviousDocuments = FormatPreviousDocuments(item.PreviousDocuments),
                                           CountryOfExport = item.DispatchCountry,
                                           CountryOfDestination = item.DestinationCountry,
                                           GrossMass = item.GrossMass?.ToString(),
                                           NetMass = item.NetMass?.ToString(),
                                           ItemConsignee = FormatParty(item.Consignee),
                                           Box44 = FormatItemAdditionalDetails(item),
                                           Containers = FormatContainerNumbers(item.ContainerIdentificationNumbers)
                                       };

            return reportItemObject;
        }

        /// <summary>
        /// A null list gives null and an empty list gives an empty string. Null or empty entries
        /// are skipped, and the rest go one per line without brackets, unlike the NCTS container
        /// format.
        /// </summary>
        private static string FormatContainerNumbers(List<string> containerNumbers)
        {
            if (containerNumbers == null) return null;

            var stringBuilder = new StringBuilder();
            foreach (var containerNumber in containerNumbers)
            {
                if (!string.IsNullOrEmpty(containerNumber))
                {
                    stringBuilder.Append($"{containerNumber}");
                    stringBuilder.AppendLine();
                }
            }

            return stringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Joins four lists into the Box44 text in a fixed order. Each entry ends with a line break
        /// and only the outer Trim removes breaks, so an entry whose fields are all empty still
        /// leaves a blank line inside the text.
        /// </summary>
        private static string FormatItemAdditionalDetails(CYRETIX.Sequoia.Common.Domain.Reports.CtcTad.CtcDeclarationReportItemReportData item)
        {
            var stringBuilder = new StringBuilder();

            FormatSupporingDocuments(item.SupportingDocuments, stringBuilder);
            FormatTransportDocuments(item.TransportDocument, stringBuilder);
            FormatAdditionalInformation(item.AdditionalInformation, stringBuilder);
            FormatAdditionalReferences(item.AdditionalReferences, stringBuilder);

            return stringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Each reference becomes "[type] number" on its own line, with a missing part left out; a
        /// null list adds nothing. The information and transport-document methods below follow the
        /// same pattern.
        /// </summary>
        private static void FormatAdditionalReferences(List<CYRETIX.Sequoia.Common.Domain.Reports.CtcTad.CtcDeclarationDocumentReportData> additionalReferences, StringBuilder stringBuilder)
        {
            if (additionalReferences == null) return;

            foreach (var additionalReference in additionalReferences)
            {
                if (!string.IsNullOrEmpty(additionalReference.Type)) stringBuilder.Append($"[{additionalReference.Type}] ");
                if (!string.IsNullOrEmpty(additionalReference.ReferenceNumber)) stringBuilder.Append(additionalReference.ReferenceNumber);
                stringBuilder.AppendLine();
            }
        }

        private static void FormatAdditionalInformation(List<CYRETIX.Sequoia.Common.Domain.Reports.CtcTad.CtcDeclarationAdditionalInformationReportData> additionalInformationList, StringBuilder stringBuilder)
        {
            if (additionalInformationList == null) return;

            foreach (var additionalInformation in additionalInformationList)
            {
                if (!string.IsNullOrEmpty(additionalInformation.Code)) stringBuilder.Append($"[{additionalInformation.Code}] ");
                if (!string.IsNullOrEmpty(additionalInformation.Text)) stringBuilder.Append(additionalInformation.Text);
                stringBuilder.AppendLine();
            }
        }

        private static void FormatTransportDocuments(List<CYRETIX.Sequoia.Common.Domain.Reports.CtcTad.CtcDeclarationDocumentReportData> transportDocuments, StringBuilder stringBuilder)
        {
            if (transportDocuments == null) return;

            foreach (var transportDocument in transportDocuments)
            {
                if (!string.IsNullOrEmpty(transportDocument.Type)) stringBuilder.Append($"[{transportDocument.Type}] ");
                if (!string.IsNullOrEmpty(transportDocument.ReferenceNumber)) stringBuilder.Append(transportDocument.ReferenceNumber);
                stringBuilder.AppendLine();
            }
        }

        /// <summary>
        /// Each document becomes "[type] reference (complement)", e.g. "[N380] INV-1 (copy)". The
        /// space after the reference stays even when the complement is empty.
        /// </summary>
        private static void FormatSupporingDocuments(List<CYRETIX.Sequoia.Common.Domain.Reports.CtcTad.CtcDeclarationSupportingDocumentReportData> supportingDocuments, StringBuilder stringBuilder)
        {
            if (supportingDocuments == null) return;

            foreach (var supportingDocument in supportingDocuments)
            {
                if (!string.IsNullOrEmpty(supportingDocument.Type)) stringBuilder.Append($"[{supportingDocument.Type}] ");
                if (!string.IsNullOrEmpty(supportingDocument.ReferenceNumber)) stringBuilder.Append($"{supportingDocument.ReferenceNumber} ");
                if (!string.IsNullOrEmpty(supportingDocument.ComplementOfInformation)) stringBuilder.Append($"({supportingDocument.ComplementOfInformation})");

                stringBuilder.AppendLine();
            }
        }

        /// <summary>
        /// Uses the same layout as the supporting documents, one line each. A null list returns
        /// null, and an empty list returns an empty string after Trim.
        /// </summary>
        private static string FormatPreviousDocuments(List<CYRETIX.Sequoia.Common.Domain.Reports.CtcTad.CtcDeclarationHouseItemPreviousDocumentReportData> previousDocuments)
        {
            if (previousDocuments == null) return null;

            var stringBuilder = new StringBuilder();

            foreach (var previousDocument in previousDocuments)
            {
                if (!string.IsNullOrEmpty(previousDocument.Type)) stringBuilder.Append($"[{previousDocument.Type}] ");
                if (!string.IsNullOrEmpty(previousDocument.ReferenceNumber)) stringBuilder.Append($"{previousDocument.ReferenceNumber} ");
                if (!string.IsNullOrEmpty(previousDocument.ComplementOfInformation)) stringBuilder.Append($"({previousDocument.ComplementOfInformation})");
                
                stringBuilder.AppendLine();
            }

            return stringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Joins the two numbers as zero-padded parts, e.g. 5 and 12 give "005/012". With only the
        /// goods number, "005/" is trimmed to "005"; with only the declaration number the result is
        /// "012"; with neither it is empty.
        /// </summary>
        private static string FormatItemNumber(int? goodsItemNumber, int? declarationGoodsItemNumber)
        {
            var stringBuilder = new StringBuilder();
            if (goodsItemNumber.HasValue)
                stringBuilder.Append($"{goodsItemNumber.Value.ToString().PadLeft(3, '0')}/");
            if (declarationGoodsItemNumber.HasValue)
                stringBuilder.Append(declarationGoodsItemNumber.Value.ToString().PadLeft(3, '0'));

            return stringBuilder.ToString().Trim('/');
        }

        /// <summary>
        /// Builds "[TIN] Name" on the first line and "Street, City, PostCode, Country" on the
        /// second, leaving out empty parts; a null party returns null.
        /// </summary>
        private static string FormatParty(CYRETIX.Sequoia.Common.Domain.Reports.CtcTad.CtcDeclarationPartyReportData party)
        {

            if (party == null) return null;

            var stringBuilder = new StringBuilder();

            if (!string.IsNullOrEmpty(party.TradersIdentityNumber))
                stringBuilder.Append($"[{party.TradersIdentityNumber}] ");

            if (!string.IsNullOrEmpty(party.Name))
                stringBuilder.Append(party.Name);

            // The line break is added only when a TIN or name was written, so an address-only
            // party starts directly with the street.
            if (stringBuilder.Length > 0)
                stringBuilder.AppendLine();

            if (!string.IsNullOrEmpty(party.Street))
                stringBuilder.Append($"{party.Street}, ");

            if (!string.IsNullOrEmpty(party.City))
                stringBuilder.Append($"{party.City}, ");

            // PostCode and Country are joined with ", " only when both exist; otherwise whichever
            // one is present is appended alone.
            if (!string.IsNullOrEmpty(party.PostCode))
                stringBuilder.Append(!string.IsNullOrEmpty(party.Country) ? $"{party.PostCode}, {party.Country}" : party.PostCode);
            else if (!string.IsNullOrEmpty(party.Country))
                stringBuilder.Append(party.Country);

            // Trim strips only commas and spaces at both ends, e.g. "Main St, Town, " becomes
            // "Main St, Town". Line breaks are not trimmed, so a party with a name but no address
            // keeps its trailing break.
            return stringBuilder.ToString().Trim(',', ' ');
        }
    }
}

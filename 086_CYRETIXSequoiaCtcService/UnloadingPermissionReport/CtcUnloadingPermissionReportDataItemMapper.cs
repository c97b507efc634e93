/*
 * Builds the text fields of one unloading permission report item from a CTC house consignment
 * item, formatting documents, packages, masses, parties and container numbers into display
 * strings. The constructor captures values shared by every item of a report, and GetReportItemData
 * is then called once per declaration item, calling the private helpers in sequence. The report
 * item count and the LOI flag gate how much is filled in. When there is more than one item and the
 * report is not LOI, only the header fields and the document fields are set. Otherwise the full
 * item detail is produced.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Reports;

namespace CYRETIX.Sequoia.CtcService.UnloadingPermissionReport
{
    /// <summary>
    ///     Maps CTC Data to Report data items.
    /// </summary>
    internal class CtcUnloadingPermissionReportDataItemMapper
    {
        /// <summary>
        /// Header values copied into every item this instance maps; the transport equipment list is
        /// kept as the reference passed in, so later changes to it are seen by later calls.
        /// </summary>
        private readonly string m_MovementReferenceNumber;
        private readonly DateTime? m_AcceptanceDateUtc;
        private readonly string m_PageIndicator;
        private readonly List<ICtcTransportEquipment> m_TransportEquipmentList;
        private readonly bool m_IsLoiReport;
        /// <summary>
        /// Number of items in the report. It is compared to 1 to choose between the full layout and
        /// the reduced multi-item layout.
        /// </summary>
        private readonly int m_ItemsCount;

        /// <summary>
        ///     Initializes a new instance of the <see cref="CtcUnloadingPermissionReportDataItemMapper" /> class.
        /// </summary>
        /// <param name="ctcResponseMovementReferenceNumber">The movement reference number from the ctc response.</param>
        /// <param name="unloadingPermissionAcceptanceDateUtc">The unloading permission acceptance date in UTC.</param>
        /// <param name="pageIndicator">The page indicator of the report item.</param>
        /// <param name="isLoiReport">if set to <c>true</c> [is loi report].</param>
        /// <param name="itemsCount">Items Count (Bag Count).</param>
        /// <param name="unloadingPermissionTransportEquipment">The unloading permission transport equipment.</param>
        public CtcUnloadingPermissionReportDataItemMapper(string ctcResponseMovementReferenceNumber,
            DateTime? unloadingPermissionAcceptanceDateUtc,
            string pageIndicator,
            bool isLoiReport,
            int itemsCount,
            List<ICtcTransportEquipment> unloadingPermissionTransportEquipment)
        {
            m_MovementReferenceNumber = ctcResponseMovementReferenceNumber;
            m_AcceptanceDateUtc = unloadingPermissionAcceptanceDateUtc;
            m_PageIndicator = pageIndicator;
            m_IsLoiReport = isLoiReport;
            m_ItemsCount = itemsCount;
            m_TransportEquipmentList = unloadingPermissionTransportEquipment;
        }

        /// <summary>
        ///     Gets the report item data.
        /// </summary>
        /// <param name="declarationItem">The declaration item.</param>
        /// <returns>
        ///     <see cref="UnloadingPermissionReportItemData" />
        /// </returns>
        public UnloadingPermissionReportItemData GetReportItemData(ICtcHouseConsignmentItem declarationItem)
        {
            // The acceptance date uses the custom "dd/MM/yyyy" pattern with no culture passed, so
            // "/" is rendered as the current culture's date separator. A null date gives an empty
            // string.
            var reportItemData = new UnloadingPermissionReportItemData
            {
                PageIndicator = m_PageIndicator,
                MovementReferenceNumber = m_MovementReferenceNumber,
                AcceptanceDate =
                    m_AcceptanceDateUtc == null ? string.Empty : m_AcceptanceDateUtc.Value.ToString("dd/MM/yyyy")
            };

            // More than one item on a non-LOI report keeps only the header fields set above, plus
            // the document fields set by SetItemContentToEmpty.
            if ((m_ItemsCount > 1) && (m_IsLoiReport == false))
            {
                // Passing false matches this branch, which is only taken when the report is not
                // LOI.
                SetItemContentToEmpty(reportItemData, declarationItem, false);
                return reportItemData;
            }

            reportItemData.Regime = declarationItem.Type;
            reportItemData.CommodityCode = declarationItem.CommodityCode;
            if (declarationItem.GoodsItemNumber.HasValue)
            {
                // Pads to at least three digits, so 7 becomes "007" and 1234 stays "1234".
                reportItemData.ItemNumber = declarationItem.GoodsItemNumber.Value.ToString("000",
                    CultureInfo.InvariantCulture);
            }

            if (declarationItem.GoodsItemNumber.HasValue)
            {
                // Only goods item 1 gets the combined Box 31 text of description, packages and
                // containers.
                if (declarationItem.GoodsItemNumber.Value == 1)
                {
                    PopulateBox31Details(reportItemData, declarationItem);
                }
            }

            // Fills PackagesAndMarks and NumberKind. If the item has no packaging list, both
            // properties keep the values they already had.
            GetPackagesAndMarks(reportItemData, declarationItem);
            if (m_ItemsCount == 1)
            {
                // For a single-item report the raw goods description is appended after the
                // shipping marks. Unlike DescriptionOfGoods, its CRLF line breaks are kept.
                reportItemData.PackagesAndMarks += Environment.NewLine + declarationItem.GoodsDescription;
            }

            reportItemData.DescriptionOfGoods = GetGoodsDescription(declarationItem);
            GetParties(reportItemData, declarationItem);
            reportItemData.CountryOfExport = declarationItem.DispatchCountry;
            reportItemData.CountryOfDestination = declarationItem.DestinationCountry;
            // A missing gross mass shows "---", while a missing net mass below shows an empty
            // string. Both use two decimals, so 12.5 becomes "12.50".
            reportItemData.GrossMass = declarationItem.GrossMass.HasValue
                ? declarationItem.GrossMass.Value.ToString("F2", CultureInfo.InvariantCulture)
                : "---";
            reportItemData.NetMass = declarationItem.NetMass.HasValue
                ? declarationItem.NetMass.Value.ToString("F2", CultureInfo.InvariantCulture)
                : string.Empty;
            if (declarationItem.GoodsItemNumber.HasValue)
            {
                // Containers are only looked up when the item has a goods item number, because the
                // lookup matches on it.
                reportItemData.Containers = GetContainersFromItem(declarationItem.GoodsItemNumber.Value);
            }

            reportItemData.PreviousDocuments = GetPreviousDocuments(declarationItem);
            reportItemData.Documents = GetDocuments(declarationItem, m_IsLoiReport);
            reportItemData.SpecialMentions = GetAdditionalInformation(declarationItem, m_IsLoiReport);
            // Joins documents, special mentions and additional references with newlines. Empty
            // parts still leave their separators, so three empty parts give two bare newlines.
            reportItemData.Box44 = reportItemData.Documents + Environment.NewLine +
                reportItemData.SpecialMentions + Environment.NewLine +
                GetAdditionalReferences(declarationItem, m_IsLoiReport);
            return reportItemData;
        }

        /// <summary>
        /// Produces one "[Type] Reference-Complement" line per previous document. Trim removes the
        /// final newline and any whitespace at both ends of the whole text.
        /// </summary>
        private string GetPreviousDocuments(ICtcHouseConsignmentItem declarationItem)
        {
            if (declarationItem.PreviousDocuments == null)
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder();
            foreach (ICtcHouseItemPreviousDocument previousDoc in declarationItem.PreviousDocuments)
            {
                stringBuilder.Append(string.Format(CultureInfo.InvariantCulture, "[{0}] {1}-{2}",
                    previousDoc.Type,
                    previousDoc.ReferenceNumber,
                    previousDoc.ComplementOfInformation));
                stringBuilder.Append(Environment.NewLine);
            }

            return stringBuilder.ToString().Trim();
        }

        private void GetParties(UnloadingPermissionReportItemData reportItemData,
            ICtcHouseConsignmentItem declarationItem)
        {
            // The consignee is formatted by CtcReportPartyAddress.BuildWithTin, which is the only
            // party set on the item.
            var addressBuilder = new CtcReportPartyAddress();
            reportItemData.ItemConsignee = addressBuilder.BuildWithTin(declarationItem.Consignee);
        }

        /// <summary>
        /// Builds two parallel texts with one line per packaging entry. Separators go only between
        /// entries, so there is no trailing newline. For example, (3, BX, M1) and (2, PK, M2) give
        /// marks "M1\r\nM2" and kinds "3 BX\r\n2 PK" on Windows.
        /// </summary>
        private void GetPackagesAndMarks(UnloadingPermissionReportItemData reportItemData,
            ICtcHouseConsignmentItem declarationItem)
        {
            if (declarationItem.PackagesAndMarks == null)
            {
                return;
            }

            var sbB = new StringBuilder();
            var sbC = new StringBuilder();
            for (int i = 0; i < declarationItem.PackagesAndMarks.Count; i++)
            {
                sbB.Append(declarationItem.PackagesAndMarks[i].ShippingMarks);
                sbC.Append(string.Format(CultureInfo.InvariantCulture, "{0} {1}",
                    declarationItem.PackagesAndMarks[i].NumberOfPackages,
                    declarationItem.PackagesAndMarks[i].Type));
                if (i != declarationItem.PackagesAndMarks.Count - 1)
                {
                    sbB.Append(Environment.NewLine);
                    sbC.Append(Environment.NewLine);
                }
            }

            reportItemData.PackagesAndMarks = sbB.ToString();
            reportItemData.NumberKind = sbC.ToString();
        }

        /// <summary>
        /// Without a packaging list, nothing is written and Box 31 is left unset, even if a
        /// description exists.
        /// </summary>
        private void PopulateBox31Details(UnloadingPermissionReportItemData reportItemData,
            ICtcHouseConsignmentItem declarationItem)
        {
            if (declarationItem.PackagesAndMarks == null)
            {
                return;
            }

            // Starts from the flattened description, followed by a blank line when the description
            // is not empty.
            var box31Builder = new StringBuilder(GetGoodsDescription(declarationItem));
            if (box31Builder.Length > 0)
            {
                box31Builder.AppendLine();
                box31Builder.AppendLine();
            }

            // Each package is written as "count [type] marks; ". The last two characters are then
            // removed, giving for example "3 [BX] M1; 2 [PK] M2".
            foreach (ICtcPackaging packaging in declarationItem.PackagesAndMarks)
            {
                box31Builder.Append(packaging.NumberOfPackages);
                box31Builder.AppendFormat(" [{0}] ", packaging.Type);
                box31Builder.Append(packaging.ShippingMarks);
                box31Builder.Append("; ");
            }

            if (declarationItem.PackagesAndMarks.Count > 0)
            {
                // Removes the trailing "; " left by the loop and ends the package line. It is
                // guarded by the count check, since an empty list appended nothing to remove.
                box31Builder.Remove(box31Builder.Length - 2, 2);
                box31Builder.AppendLine();
            }

            PopulateContainerNumbers(declarationItem, box31Builder);
            reportItemData.Box31MarksNumbersAndContainers = box31Builder.ToString();
        }

        /// <summary>
        /// Appends "Cntrs:" followed by " [number]" for each container of the item. A newline is
        /// added first whenever the builder already has text, even if that text already ends with a
        /// line break.
        /// </summary>
        private void PopulateContainerNumbers(ICtcHouseConsignmentItem declarationItem, StringBuilder box31Builder)
        {
            if (declarationItem.GoodsItemNumber.HasValue)
            {
                IList<string> containerNumbers =
                    GetContainerNumbersForItem(declarationItem.GoodsItemNumber.Value);
                if (containerNumbers.Count > 0)
                {
                    if (box31Builder.Length > 0)
                    {
                        box31Builder.Append(Environment.NewLine);
                    }

                    box31Builder.Append("Cntrs:");
                    foreach (string item in containerNumbers)
                    {
                        box31Builder.AppendFormat(" [{0}]", item);
                    }
                }
            }
        }

        /// <summary>
        /// Formats the item's containers as one "[number]" per line. Trim drops the final newline,
        /// and no containers give an empty string.
        /// </summary>
        private string GetContainersFromItem(int itemNumber)
        {
            IEnumerable<string> containerNumbers = GetContainerNumbersForItem(itemNumber);
            var stringBuilder = new StringBuilder();
            if (containerNumbers.Any())
            {
                foreach (string item in containerNumbers)
                {
                    stringBuilder.Append(string.Format(CultureInfo.InvariantCulture, "[{0}]", item));
                    stringBuilder.Append(Environment.NewLine);
                }
            }
            return stringBuilder.ToString().Trim();
        }

        /// <summary>
        /// A null equipment list means no containers. Each goods reference that names this item
        /// number contributes its equipment's container number. One equipment referencing the same
        /// item twice therefore appears twice, in list order.
        /// </summary>
        private IList<string> GetContainerNumbersForItem(int itemNumber)
        {
            if (m_TransportEquipmentList == null)
            {
                return new List<string>();
            }

            return m_TransportEquipmentList.SelectMany(ctcTransportEquipment =>
                ctcTransportEquipment.GoodsReferences.Where(ctcGoodsReference => ctcGoodsReference.DeclarationGoodsItemNumber.HasValue)
                    .Where(ctcGoodsReference => ctcGoodsReference.DeclarationGoodsItemNumber.Value == itemNumber),
                (ctcTransportEquipment, ctcGoodsReference) => ctcTransportEquipment.ContainerIdentificationNumber).ToList();
        }

        /// <summary>
        /// Only CRLF pairs are replaced, so "A\r\nB" becomes "A B" while a lone "\n" stays. A null
        /// or empty description gives an empty string.
        /// </summary>
        private string GetGoodsDescription(ICtcHouseConsignmentItem declarationItem)
        {
            if (!string.IsNullOrEmpty(declarationItem.GoodsDescription))
            {
                return declarationItem.GoodsDescription.Replace("\r\n", " ");
            }

            return string.Empty;
        }

        /// <summary>
        /// Used only for the multi-item, non-LOI case. There the document helpers see m_ItemsCount
        /// other than 1 with isLoiReport false, so Documents and SpecialMentions come back empty.
        /// </summary>
        private void SetItemContentToEmpty(UnloadingPermissionReportItemData reportItemData,
            ICtcHouseConsignmentItem item,
            bool isLoiReport)
        {
            reportItemData.ItemNumber = string.Empty;
            reportItemData.Documents = GetDocuments(item, isLoiReport);
            reportItemData.SpecialMentions = GetAdditionalInformation(item, isLoiReport);
        }

        /// <summary>
        /// The content is written only when the report has exactly one item or is an LOI report.
        /// Each entry becomes "[Code] Text", with the text left out when it is empty.
        /// </summary>
        private string GetAdditionalInformation(ICtcHouseConsignmentItem item, bool isLoiReport)
        {
            if (item.AdditionalInformation == null)
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder();
            if (m_ItemsCount == 1 || isLoiReport)
            {
                foreach (ICtcAdditionalInformation additionalInformation in item.AdditionalInformation)
                {
                    stringBuilder.AppendFormat("[{0}]", additionalInformation.Code);
                    if (!string.IsNullOrEmpty(additionalInformation.Text))
                    {
                        stringBuilder.AppendFormat(" {0}", additionalInformation.Text);
                    }

                    stringBuilder.Append(Environment.NewLine);
                }
            }

            return stringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Follows the same single-item or LOI gate as additional information. Each line is "[Type]
        /// Reference", with the reference left out when it is empty.
        /// </summary>
        private string GetAdditionalReferences(ICtcHouseConsignmentItem item, bool isLoiReport)
        {
            if (item.AdditionalReferences == null)
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder();
            if (m_ItemsCount == 1 || isLoiReport)
            {
                foreach (ICtcDocument additionalReference in item.AdditionalReferences)
                {
                    stringBuilder.AppendFormat("[{0}]", additionalReference.Type);
                    if (!string.IsNullOrEmpty(additionalReference.ReferenceNumber))
                    {
                        stringBuilder.AppendFormat(" {0}", additionalReference.ReferenceNumber);
                    }

                    stringBuilder.Append(Environment.NewLine);
                }
            }

            return stringBuilder.ToString().Trim();
        }

        /// <summary>
        /// The newline is added only after non-empty supporting documents. With supporting "[X]"
        /// and no transport documents, the result is "[X]" followed by a newline.
        /// </summary>
        private string GetDocuments(ICtcHouseConsignmentItem item, bool isLoiReport)
        {
            string supportingDocuments = GetSupportingDocuments(item, isLoiReport);
            string transportDocuments = GetTransportDocuments(item, isLoiReport);
            return supportingDocuments + AddNewLine(!string.IsNullOrEmpty(supportingDocuments)) +
                transportDocuments;
        }

        private static string AddNewLine(bool addLine)
        {
            return (addLine) ? Environment.NewLine : string.Empty;
        }

        /// <summary>
        /// Each line is "[Type] Ref-Complement". When there is no reference the complement follows
        /// a space instead, as in "[Type] Complement".
        /// </summary>
        private string GetSupportingDocuments(ICtcHouseConsignmentItem item, bool isLoiReport)
        {
            if (item.SupportingDocuments == null)
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder();
            // The gate is checked after the null check, so a null collection returns empty
            // whatever the item count.
            if (m_ItemsCount != 1 && !isLoiReport)
            {
                return stringBuilder.ToString().Trim();
            }

            foreach (ICtcSupportingDocument supportingDocument in item.SupportingDocuments)
            {
                stringBuilder.AppendFormat("[{0}]", supportingDocument.Type);
                if (!string.IsNullOrEmpty(supportingDocument.ReferenceNumber))
                {
                    stringBuilder.AppendFormat(" {0}", supportingDocument.ReferenceNumber);
                }

                if (!string.IsNullOrEmpty(supportingDocument.ComplementOfInformation))
                {
                    stringBuilder.Append(string.IsNullOrEmpty(supportingDocument.ReferenceNumber)
                        ? string.Format(" {0}", supportingDocument.ComplementOfInformation)
                        : string.Format("-{0}", supportingDocument.ComplementOfInformation));
                }

                stringBuilder.Append(Environment.NewLine);
            }

            return stringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Transport documents use the same single-item or LOI gate as supporting documents. Each
        /// line is "[Type] Reference" with no complement.
        /// </summary>
        private string GetTransportDocuments(ICtcHouseConsignmentItem item, bool isLoiReport)
        {
            if (item.TransportDocuments == null)
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder();
            if (m_ItemsCount != 1 && !isLoiReport)
            {
                return stringBuilder.ToString().Trim();
            }

            foreach (ICtcDocument transportDocument in item.TransportDocuments)
            {
                stringBuilder.AppendFormat("[{0}]", transportDocument.Type);
                if (!string.IsNullOrEmpty(transportDocument.ReferenceNumber))
                {
                    stringBuilder.AppendFormat(" {0}", transportDocument.ReferenceNumber);
                }

                stringBuilder.Append(Environment.NewLine);
            }

            return stringBuilder.ToString().Trim();
        }
    }
}

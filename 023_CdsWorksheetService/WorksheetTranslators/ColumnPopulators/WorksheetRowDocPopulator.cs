/*
 * Finds repeated groups of document-reference columns in a worksheet header row, then turns each
 * data row's values at those positions into document, certificate and authorisation reference
 * entities. Setup must run before PopulateRowFromColumn. It first collects the captions configured
 * for eight column kinds by key URI, then walks the header cells left to right, using an
 * IterationContext to place each recognised caption in the current group or a new one. A group
 * carries on while column kinds appear in rising Order; a Type caption, a repeated or lower Order,
 * or an unrecognised cell ends it. PopulateRowFromColumn then reads, checks and converts the
 * values of every group found, skipping groups that are blank in that row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    public class WorksheetRowDocPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// One metadata object per column kind. Each pairs a fixed key URI and Order with a caption
        /// list that Setup fills, and the lists keep their contents for the life of this instance.
        /// </summary>
        private readonly DocTypeColumnMetaData m_DocType = new DocTypeColumnMetaData();
        private readonly DocStatusColumnMetaData m_DocStatus = new DocStatusColumnMetaData();
        private readonly DocReferenceColumnMetaData m_DocReference = new DocReferenceColumnMetaData();
        private readonly DocUnitsColumnMetaData m_DocUnits = new DocUnitsColumnMetaData();
        private readonly DocQuantityColumnMetaData m_DocQuantity = new DocQuantityColumnMetaData();
        private readonly DocValidityDateColumnMetaData m_DocValidityDate = new DocValidityDateColumnMetaData();
        private readonly DocIssuingAuthColumnMetaData m_DocIssuingAuth = new DocIssuingAuthColumnMetaData();
        private readonly DocReasonColumnMetaData m_DocReason = new DocReasonColumnMetaData();
        /// <summary>
        /// Column groups in the order Setup found them in the header row. Groups are only ever
        /// added to this list, never removed, and PopulateRowFromColumn emits one reference per
        /// non-blank group in the same order.
        /// </summary>
        private readonly IList<DocColumnGroup> m_DocColumnInfo = new List<DocColumnGroup>();

        public WorksheetRowDocPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        /// <summary>
        /// Reads the header row once to record which cell positions belong to which document group;
        /// these positions are later used as indexes into every data row.
        /// </summary>
        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // Captions must be known before the header scan, because every handler below matches
            // cells against these lists.
            PopulateKnownColumnCaptions(worksheetColumnData);

            // Starting with no current group means the first recognised doc caption always opens a
            // new group, whatever its kind.
            var iterationContext = new IterationContext() {DocColumnGroup = null, LastIdentifiedColumnOrder = 100};

            // The handlers are tried in Order sequence and the first match wins, so a caption
            // configured for two kinds is only ever treated as the earlier kind.
            foreach (var cell in topRow.Cells)
            {
                if (HandledCellValueIsDocType(topRow, cell, iterationContext))
                {
                    continue;
                }

                if (HandledCellValueIsDocStatus(topRow, cell, iterationContext))
                {
                    continue;
                }

                if (HandledCellValueIsDocReference(topRow, cell, iterationContext))
                {
                    continue;
                }

                if (HandledCellValueIsDocUnits(topRow, cell, iterationContext))
                {
                    continue;
                }

                if (HandledCellValueIsDocQuantity(topRow, cell, iterationContext))
                {
                    continue;
                }

                if (HandledCellValueIsDocValidityDate(topRow, cell, iterationContext))
                {
                    continue;
                }

                if (HandledCellValueIsDocIssuingAuth(topRow, cell, iterationContext))
                {
                    continue;
                }

                if (HandledCellValueIsDocReason(topRow, cell, iterationContext))
                {
                    continue;
                }


                //null it out just in case the doc info does not start at the beginning of the doc info group
                iterationContext.DocColumnGroup = null;
            }
        }

        /// <summary>
        /// Routes each configured column caption to the metadata whose Uri equals the column's key
        /// URI. Columns with any other URI are ignored, and several captions may build up for one
        /// kind.
        /// </summary>
        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var columnData in worksheetColumnData)
            {
                var uri = columnData.ColumnKeyUri;

                if (uri == m_DocType.Uri)
                {
                    m_DocType.KnownCaptions.Add(columnData.ColumnCaption);
                }
                else if (uri == m_DocStatus.Uri)
                {
                    m_DocStatus.KnownCaptions.Add(columnData.ColumnCaption);
                }
                else if (uri == m_DocReference.Uri)
                {
                    m_DocReference.KnownCaptions.Add(columnData.ColumnCaption);
                }
                else if (uri == m_DocUnits.Uri)
                {
                    m_DocUnits.KnownCaptions.Add(columnData.ColumnCaption);
                }
                else if (uri == m_DocQuantity.Uri)
                {
                    m_DocQuantity.KnownCaptions.Add(columnData.ColumnCaption);
                }
                else if (uri == m_DocValidityDate.Uri)
                {
                    m_DocValidityDate.KnownCaptions.Add(columnData.ColumnCaption);
                }
                else if (uri == m_DocIssuingAuth.Uri)
                {
                    m_DocIssuingAuth.KnownCaptions.Add(columnData.ColumnCaption);
                }
                else if (uri == m_DocReason.Uri)
                {
                    m_DocReason.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        /// <summary>
        /// A column joins the open group only if its Order is strictly greater than the last one
        /// placed. For example, after Units (4), Quantity (5) joins because 4 &lt; 5. After Date
        /// (6), Units (4) opens a new group, and so does a second Status after Status (2 &lt; 2 is
        /// false). Kinds may be skipped: Type then Quantity stay together, and the group's Status,
        /// Reference and Units indexes stay null.
        /// </summary>
        private bool ShouldValueBePartOfExistingDocGroup(int previousColumnOrder, int currentColumnOrder)
        {
            return (previousColumnOrder < currentColumnOrder);
        }

        /// <summary>
        /// Appends the new group to m_DocColumnInfo at once, so it is kept even if later cells
        /// never add to it.
        /// </summary>
        private DocColumnGroup CreateNewDocColumnInfo()
        {
            var docColumnInfo = new DocColumnGroup();

            m_DocColumnInfo.Add(docColumnInfo);

            return docColumnInfo;
        }

        #region "Cell value is comparers"
        /// <summary>
        /// Type has the lowest Order, so it always starts a fresh group instead of checking the
        /// open one. For example, headers "Doc Type, Doc Status, Doc Type" give two groups, {Type
        /// 0, Status 1} and {Type 2}.
        /// </summary>
        private bool HandledCellValueIsDocType(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            // Captions are matched against the header cell value ignoring case, using the
            // invariant culture.
            if (m_DocType.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                // The index stored is the cell's position within the header row's cell list.
                iterationContext.DocColumnGroup.TypeIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_DocType.Order;

                return true;
            }

            return false;
        }

        /// <summary>
        /// This and the handlers that follow share one pattern. With no open group they start one;
        /// when the Order rises they add to the open group; otherwise they start a new group. In
        /// every case this kind's Order becomes the last identified one.
        /// </summary>
        private bool HandledCellValueIsDocStatus(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_DocStatus.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                // This case arises for the first doc cell, or right after an unrecognised cell has
                // cleared the context.
                if (iterationContext.DocColumnGroup == null)
                {
                    iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                    iterationContext.DocColumnGroup.StatusIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocStatus.Order;

                    return true;
                }

                if (ShouldValueBePartOfExistingDocGroup(iterationContext.LastIdentifiedColumnOrder, m_DocStatus.Order))
                {
                    iterationContext.DocColumnGroup.StatusIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocStatus.Order;

                    return true;
                }

                // A repeated or out-of-order Status is taken as the start of another document
                // group, not as an overwrite of the open group's StatusIndex.
                iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                iterationContext.DocColumnGroup.StatusIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_DocStatus.Order;

                return true;
            }

            return false;
        }

        private bool HandledCellValueIsDocReference(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_DocReference.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.DocColumnGroup == null)
                {
                    iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                    iterationContext.DocColumnGroup.ReferenceIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocReference.Order;

                    return true;
                }

                if (ShouldValueBePartOfExistingDocGroup(iterationContext.LastIdentifiedColumnOrder, m_DocReference.Order))
                {
                    iterationContext.DocColumnGroup.ReferenceIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocReference.Order;

                    return true;
                }

                iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                iterationContext.DocColumnGroup.ReferenceIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_DocReference.Order;

                return true;
            }

            return false;
        }

        private bool HandledCellValueIsDocUnits(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_DocUnits.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.DocColumnGroup == null)
                {
                    iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                    iterationContext.DocColumnGroup.UnitsIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocUnits.Order;

                    return true;
                }

                if (ShouldValueBePartOfExistingDocGroup(iterationContext.LastIdentifiedColumnOrder, m_DocUnits.Order))
                {
                    iterationContext.DocColumnGroup.UnitsIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocUnits.Order;

                    return true;
                }

                iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                iterationContext.DocColumnGroup.UnitsIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_DocUnits.Order;

                return true;
            }

            return false;
        }

        private bool HandledCellValueIsDocQuantity(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_DocQuantity.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.DocColumnGroup == null)
                {
                    iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                    iterationContext.DocColumnGroup.QuantityIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocQuantity.Order;

                    return true;
                }

                if (ShouldValueBePartOfExistingDocGroup(iterationContext.LastIdentifiedColumnOrder, m_DocQuantity.Order))
                {
                    iterationContext.DocColumnGroup.QuantityIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocQuantity.Order;

                    return true;
                }

                iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                iterationContext.DocColumnGroup.QuantityIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_DocQuantity.Order;

                return true;
            }

            return false;
        }

        private bool HandledCellValueIsDocValidityDate(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_DocValidityDate.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.DocColumnGroup == null)
                {
                    iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                    iterationContext.DocColumnGroup.DateIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocValidityDate.Order;

                    return true;
                }

                if (ShouldValueBePartOfExistingDocGroup(iterationContext.LastIdentifiedColumnOrder, m_DocValidityDate.Order))
                {
                    iterationContext.DocColumnGroup.DateIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocValidityDate.Order;

                    return true;
                }

                iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                iterationContext.DocColumnGroup.DateIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_DocValidityDate.Order;

                return true;
            }

            return false;
        }

        private bool HandledCellValueIsDocIssuingAuth(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_DocIssuingAuth.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.DocColumnGroup == null)
                {
                    iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                    iterationContext.DocColumnGroup.AuthIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocIssuingAuth.Order;

                    return true;
                }

                if (ShouldValueBePartOfExistingDocGroup(iterationContext.LastIdentifiedColumnOrder, m_DocIssuingAuth.Order))
                {
                    iterationContext.DocColumnGroup.AuthIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocIssuingAuth.Order;

                    return true;
                }

                iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                iterationContext.DocColumnGroup.AuthIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_DocIssuingAuth.Order;

                return true;
            }

            return false;
        }

        private bool HandledCellValueIsDocReason(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_DocReason.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.DocColumnGroup == null)
                {
                    iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                    iterationContext.DocColumnGroup.ReasonIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocReason.Order;

                    return true;
                }

                if (ShouldValueBePartOfExistingDocGroup(iterationContext.LastIdentifiedColumnOrder, m_DocReason.Order))
                {
                    iterationContext.DocColumnGroup.ReasonIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_DocReason.Order;

                    return true;
                }

                iterationContext.DocColumnGroup = CreateNewDocColumnInfo();

                iterationContext.DocColumnGroup.ReasonIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_DocReason.Order;

                return true;
            }

            return false;
        }
        #endregion
        /// <summary>
        /// Builds the reference list for one data row from the groups found by Setup. Problems
        /// found while reading cells are passed through validationErrors.
        /// </summary>
        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // With no groups, the row's existing DocumentCertificateAuthorisationReferences is
            // left as it is rather than replaced.
            if (m_DocColumnInfo == null)
            {
                return;
            }

            if (!m_DocColumnInfo.Any())
            {
                return;
            }

            // The row gets a fresh list even if every group turns out blank, in which case the
            // list stays empty.
            rowToPopulate.DocumentCertificateAuthorisationReferences = new List<ICdsDocumentCertificateAuthorisationReference>();

            foreach (var docColumnGroup in m_DocColumnInfo)
            {
                // Type must be exactly four uppercase letters or digits, and Status exactly two
                // uppercase letters.
                var docType = GetCellValueByMaxLengthMatchingRegex(currentRow, docColumnGroup.TypeIndex, 4, @"^[A-Z0-9]{4}$", validationErrors, "Doc Type", true);
                var docStatus = GetCellValueByMaxLengthMatchingRegex(currentRow, docColumnGroup.StatusIndex, 2, @"^[A-Z]{2}$", validationErrors, "Doc Status", true);
                // Reference and Reason allow 0 to 35 characters, and Units 1 to 4 uppercase
                // letters or digits. A group with no column of some kind passes a null index for
                // it.
                var docReference = GetCellValueByMaxLengthMatchingRegex(currentRow, docColumnGroup.ReferenceIndex, 35, @"^.{0,35}$", validationErrors, "Doc Reference", true);
                var docUnits = GetCellValueByMaxLengthMatchingRegex(currentRow, docColumnGroup.UnitsIndex, 4, @"^[A-Z0-9]{1,4}$", validationErrors, "Doc Units", true);
                // Quantity and validity date go through the typed readers, not a regex check, and
                // come back as nullable values.
                decimal? docQuantity = GetDecimalCellValue(currentRow, docColumnGroup.QuantityIndex, validationErrors, "Doc Quantity");
                DateTime? docValidityDate = GetDateTimeCellValue(currentRow, docColumnGroup.DateIndex, validationErrors, "Doc Validity Date");
                // Issuing authority allows 1 to 70 characters and is the only field read with
                // false as the last argument.
                var docIssuingAuth = GetCellValueByMaxLengthMatchingRegex(currentRow, docColumnGroup.AuthIndex, 70, @"^.{1,70}$", validationErrors, "Doc Issuing Auth", false);
                var docReason = GetCellValueByMaxLengthMatchingRegex(currentRow, docColumnGroup.ReasonIndex, 35, @"^.{0,35}$", validationErrors, "Doc Reason", true);


                // Quantity and date become strings only when they have a value, so the blank check
                // sees null for missing ones. A group passing this check adds nothing to the row.
                if (AllValuesAreNullOrEmpty(new[] {docType, docStatus, docReference, docUnits, docQuantity.HasValue ? docQuantity.ToString() : null, docValidityDate.HasValue ? docValidityDate.ToString() : null, docIssuingAuth, docReason }))
                {
                    continue;
                }

                // The entity comes from the domain provider rather than a constructor, and one
                // entity is made per non-blank group.
                var worksheetCdsDocCertAuthorisationItem = DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();

                worksheetCdsDocCertAuthorisationItem.Type = docType;
                worksheetCdsDocCertAuthorisationItem.Status = docStatus;
                worksheetCdsDocCertAuthorisationItem.Identifier = docReference;
                worksheetCdsDocCertAuthorisationItem.Unit = docUnits;
                // Quantity is kept to six decimal places, with halves rounded away from zero:
                // 1.0000005 becomes 1.000001 and -1.0000005 becomes -1.000001.
                worksheetCdsDocCertAuthorisationItem.Quantity = docQuantity == null ? (decimal?)null : Math.Round((decimal)docQuantity, 6, MidpointRounding.AwayFromZero);
                worksheetCdsDocCertAuthorisationItem.ValidityDate = docValidityDate;
                worksheetCdsDocCertAuthorisationItem.IssuingAuthority = docIssuingAuth;
                worksheetCdsDocCertAuthorisationItem.Reason = docReason;

                rowToPopulate.DocumentCertificateAuthorisationReferences.Add(worksheetCdsDocCertAuthorisationItem);
            }
        }

        #region doc column info groups
        /// <summary>
        /// Column kind metadata. Order gives each kind's place within a group, from 1 for Type to 8
        /// for Reason, and the scan in Setup compares these values.
        /// </summary>
        private class DocTypeColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/docType";

            public int Order => 1;

            /// <summary>
            /// This list is filled from the worksheet column configuration and matched against
            /// header cell values.
            /// </summary>
            public List<string> KnownCaptions { get; } = new List<string>();
        }
        private class DocStatusColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/docStatus";

            public int Order => 2;

            public List<string> KnownCaptions { get; } = new List<string>();
        }
        private class DocReferenceColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/docReference";

            public int Order => 3;

            public List<string> KnownCaptions { get; } = new List<string>();
        }
        private class DocUnitsColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/docUnits";

            public int Order => 4;

            public List<string> KnownCaptions { get; } = new List<string>();
        }
        private class DocQuantityColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/docQuantity";

            public int Order => 5;

            public List<string> KnownCaptions { get; } = new List<string>();
        }
        private class DocValidityDateColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/docValidityDate";

            public int Order => 6;

            public List<string> KnownCaptions { get; } = new List<string>();
        }
        private class DocIssuingAuthColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/docIssuingAuth";

            public int Order => 7;

            public List<string> KnownCaptions { get; } = new List<string>();
        }
        private class DocReasonColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/docReason";

            public int Order => 8;

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        /// <summary>
        /// Header-row positions for one document group. An index stays null when that kind was not
        /// seen before the group ended.
        /// </summary>
        private class DocColumnGroup
        {
            public int? TypeIndex { get; set; }
            public int? StatusIndex { get; set; }
            public int? ReferenceIndex { get; set; }
            public int? UnitsIndex { get; set; }
            public int? QuantityIndex { get; set; }
            public int? DateIndex { get; set; }
            public int? AuthIndex { get; set; }
            public int? ReasonIndex { get; set; }
        }
        #endregion

        /// <summary>
        /// State carried from one header cell to the next during Setup. It holds the group being
        /// filled and the Order of the last kind placed in it.
        /// </summary>
        private class IterationContext
        {
            public DocColumnGroup DocColumnGroup { get; set; }
            public int LastIdentifiedColumnOrder { get; set; }
        }
    }
}

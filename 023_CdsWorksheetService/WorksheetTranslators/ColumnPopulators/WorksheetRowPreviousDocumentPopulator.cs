/*
 * Recognises one or more groups of previous-document columns (category, type, reference and
 * identifier) in a worksheet's header row. For each data row it turns every group into a
 * previous-document entity on that row. Setup first registers the captions configured for each of
 * the four column URIs. It then walks the header cells left to right, using a shared
 * IterationContext to decide whether each recognised column joins the group being built or starts
 * a new one. Each new group is appended to m_PrevDocColumnInfo as soon as it is created, and
 * PopulateRowFromColumn later reads the four cells of each group in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    public class WorksheetRowPreviousDocumentPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Column groups in the order they were opened during the header scan. Each group yields at
        /// most one previous document per data row.
        /// </summary>
        private readonly IList<PrevDocColumnGroup> m_PrevDocColumnInfo = new List<PrevDocColumnGroup>();
        private readonly PrevDocCategoryMetaData m_PrevDocCategoryMetaData = new PrevDocCategoryMetaData();
        private readonly PrevDocTypeMetaData m_PrevDocTypeMetaData = new PrevDocTypeMetaData();
        private readonly PrevDocReferenceMetaData m_PrevDocReferenceMetaData = new PrevDocReferenceMetaData();
        private readonly PrevDocIdentifierMetaData m_PrevDocIdentifierMetaData = new PrevDocIdentifierMetaData();

        /// <summary>
        /// Takes the provider before the lookup service, the reverse of the base constructor and of
        /// the other populators, so callers passing arguments by position must use this order.
        /// </summary>
        public WorksheetRowPreviousDocumentPopulator(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            // With no group open at the start, the first recognised column always opens a new
            // group, whatever its kind.
            IterationContext iterationContext = new IterationContext { PrevDocColumnGroup = null, LastIdentifiedColumnOrder = 100 }; // top-level items are in, say, 100's to caputure most recent item iteration to apply to vs. prevdoc

            foreach (ICell cell in topRow.Cells)
            {
                // The checks run in this order, so a caption registered under more than one URI
                // counts as a category first, then as a type, reference or identifier. Each
                // handler returns true once it has claimed the cell.
                if (HandledCellValueIsCategory(topRow, cell, iterationContext)) continue;
                if (HandledCellValueIsType(topRow, cell, iterationContext)) continue;
                if (HandledCellValueIsReference(topRow, cell, iterationContext)) continue;
                if (HandledCellValueIsIdentifier(topRow, cell, iterationContext)) continue;

                // LastIdentifiedColumnOrder is left as it was here, but it is not compared again
                // until a group is open.
                iterationContext.PrevDocColumnGroup = null; // indicate we can no longer append a previous document if there is an unknown column value
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // The list is created only when absent, so entries already on the row are kept and new
            // ones are appended after them.
            if (rowToPopulate.PreviousDocuments == null) rowToPopulate.PreviousDocuments = new List<Common.Domain.Entities.Cds.ICdsPreviousDocument>();

            // One candidate previous document per group per data row, in header order. A kind of
            // column that never joined a group passes a null index for it.
            foreach (PrevDocColumnGroup prevDocColumn in m_PrevDocColumnInfo)
            {
                // On their own, the patterns accept: a category of exactly one letter A–Z, a type
                // of exactly three characters from A–Z and 0–9, a reference of one to 35
                // characters other than a newline, and an identifier of one to five digits. The
                // length limits 1, 3, 35 and 5 are passed alongside.
                string category = GetCellValueByMaxLengthMatchingRegex(currentRow, prevDocColumn.CategoryIndex, 1, "^[A-Z]{1}$", validationErrors, "Previous Document Category", true);
                string type = GetCellValueByMaxLengthMatchingRegex(currentRow, prevDocColumn.TypeIndex, 3, "^[A-Z0-9]{3}$", validationErrors, "Previous Document Type", true);
                string reference = GetCellValueByMaxLengthMatchingRegex(currentRow, prevDocColumn.ReferenceIndex, 35, "^.{1,35}$", validationErrors, "Previous Document Reference", true);
                string identifier = GetCellValueByMaxLengthMatchingRegex(currentRow, prevDocColumn.IdentifierIndex, 5, "^[0-9]{1,5}$", validationErrors, "Previous Document Identifier", true);

                // An entity is created only when AllValuesAreNullOrEmpty returns false for the
                // four values read from this group.
                if (!AllValuesAreNullOrEmpty(category, type, reference, identifier))
                {
                    // Each entry is a fresh entity from the provider, filled with the strings
                    // returned above.
                    var prevDoc = DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Cds.ICdsPreviousDocument>();

                    prevDoc.Category = category;
                    prevDoc.Type = type;
                    prevDoc.Reference = reference;
                    prevDoc.Identifier = identifier;

                    rowToPopulate.PreviousDocuments.Add(prevDoc);
                }
            }

        }

        /// <summary>
        /// Order ranks the kinds inside one group: category 1, type 2, reference 3, identifier 4. A
        /// column may join the open group only when its rank is higher than the rank of the last
        /// column added.
        /// </summary>
        private class PrevDocCategoryMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();
            public string Uri => "uri://worksheetColumn/prevDocCategory";
            public int Order => 1;
        }

        /// <summary>
        /// At rank 2, a type can follow a category in the same group, but not a reference or an
        /// identifier.
        /// </summary>
        private class PrevDocTypeMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();
            public string Uri => "uri://worksheetColumn/prevDocType";
            public int Order => 2;
        }

        /// <summary>
        /// At rank 3, a reference joins an open group whose last column was a category or a type.
        /// </summary>
        private class PrevDocReferenceMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();
            public string Uri => "uri://worksheetColumn/prevDocReference";
            public int Order => 3;
        }

        /// <summary>
        /// At rank 4, the highest, an identifier closes off a group: any recognised column after it
        /// starts a new group.
        /// </summary>
        private class PrevDocIdentifierMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();
            public string Uri => "uri://worksheetColumn/prevDocIdentifier";
            public int Order => 4;
        }
        /// <summary>
        /// Scan state shared by the handlers during one Setup call. It holds the group open for
        /// appending (null when none) and the Order of the column last added.
        /// </summary>
        private class IterationContext
        {
            public PrevDocColumnGroup PrevDocColumnGroup { get; set; }
            public int LastIdentifiedColumnOrder { get; set; }
        }
        /// <summary>
        /// Header positions of one previous document's columns. An index stays null when that kind
        /// never joined the group.
        /// </summary>
        private class PrevDocColumnGroup
        {
            public int? CategoryIndex { get; set; }
            public int? TypeIndex { get; set; }
            public int? ReferenceIndex { get; set; }
            public int? IdentifierIndex { get; set; }
        }
        /// <summary>
        /// Unlike the other kinds, a category never joins the open group. It always opens a new
        /// group and becomes that group's first column.
        /// </summary>
        private bool HandledCellValueIsCategory(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            // Header matching ignores case under the invariant culture, and a null header value
            // matches nothing.
            if (m_PrevDocCategoryMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                iterationContext.PrevDocColumnGroup = CreateNewPrevDocColumnInfo();
                iterationContext.PrevDocColumnGroup.CategoryIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_PrevDocCategoryMetaData.Order;
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only for a strictly higher rank. For example, last 2 (type) and current 3
        /// (reference) joins. Last 3 with current 3 or 2 starts a new group, so a repeated kind
        /// never overwrites an index already set.
        /// </summary>
        private bool ShouldValueBePartOfExistingPrevDoc(int previousColumnOrder, int currentColumnOrder)
        {
            return previousColumnOrder < currentColumnOrder; // e.g. user appending item needed for their prev doc; e.g. "jca, type"
        }
        /// <summary>
        /// Three outcomes: with no open group, open one; with a rank higher than the last column's,
        /// join the open group; otherwise open a new group. For headers Category, Reference, Type:
        /// Category opens group A (last 1), and Reference joins A (3 &gt; 1, last 3). Type has rank
        /// 2, not above 3, so group B is opened holding only a type index.
        /// </summary>
        private bool HandledCellValueIsType(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_PrevDocTypeMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.PrevDocColumnGroup == null)
                {
                    iterationContext.PrevDocColumnGroup = CreateNewPrevDocColumnInfo();
                    SetIterationContextForType(topRow, cell, iterationContext);

                    return true;
                }

                if (ShouldValueBePartOfExistingPrevDoc(iterationContext.LastIdentifiedColumnOrder, m_PrevDocTypeMetaData.Order))
                {
                    SetIterationContextForType(topRow, cell, iterationContext);

                    return true;
                }
                else
                {
                    iterationContext.PrevDocColumnGroup = CreateNewPrevDocColumnInfo();
                    SetIterationContextForType(topRow, cell, iterationContext);

                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Expects PrevDocColumnGroup to be non-null. Each caller either creates a group or has
        /// found one open before calling.
        /// </summary>
        private void SetIterationContextForType(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            iterationContext.PrevDocColumnGroup.TypeIndex = topRow.Cells.IndexOf(cell);
            iterationContext.LastIdentifiedColumnOrder = m_PrevDocTypeMetaData.Order;

        }
        /// <summary>
        /// Same three-way rule as for type, at rank 3. For headers Type, Notes, Reference: Notes is
        /// unrecognised and clears the group, so Reference opens a new group instead of joining the
        /// type.
        /// </summary>
        private bool HandledCellValueIsReference(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_PrevDocReferenceMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.PrevDocColumnGroup == null)
                {
                    iterationContext.PrevDocColumnGroup = CreateNewPrevDocColumnInfo();
                    SetIterationContextForReference(topRow, cell, iterationContext);

                    return true;
                }

                if (ShouldValueBePartOfExistingPrevDoc(iterationContext.LastIdentifiedColumnOrder, m_PrevDocReferenceMetaData.Order))
                {
                    SetIterationContextForReference(topRow, cell, iterationContext);

                    return true;
                }
                else
                {
                    iterationContext.PrevDocColumnGroup = CreateNewPrevDocColumnInfo();
                    SetIterationContextForReference(topRow, cell, iterationContext);

                    return true;
                }
            }

            return false;
        }
        private void SetIterationContextForReference(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            iterationContext.PrevDocColumnGroup.ReferenceIndex = topRow.Cells.IndexOf(cell);
            iterationContext.LastIdentifiedColumnOrder = m_PrevDocReferenceMetaData.Order;
        }

        /// <summary>
        /// Same rule at rank 4. For headers Category, Type, Reference, Identifier, Type: the first
        /// four fill one group (1 &lt; 2 &lt; 3 &lt; 4). The second Type has rank 2, below 4, so it
        /// starts another group.
        /// </summary>
        private bool HandledCellValueIsIdentifier(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_PrevDocIdentifierMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.PrevDocColumnGroup == null)
                {
                    iterationContext.PrevDocColumnGroup = CreateNewPrevDocColumnInfo();
                    SetIterationContextForIdentifier(topRow, cell, iterationContext);

                    return true;
                }

                if (ShouldValueBePartOfExistingPrevDoc(iterationContext.LastIdentifiedColumnOrder, m_PrevDocIdentifierMetaData.Order))
                {
                    SetIterationContextForIdentifier(topRow, cell, iterationContext);

                    return true;
                }
                else
                {
                    iterationContext.PrevDocColumnGroup = CreateNewPrevDocColumnInfo();
                    SetIterationContextForIdentifier(topRow, cell, iterationContext);

                    return true;
                }
            }

            return false;
        }
        private void SetIterationContextForIdentifier(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            iterationContext.PrevDocColumnGroup.IdentifierIndex = topRow.Cells.IndexOf(cell);
            iterationContext.LastIdentifiedColumnOrder = m_PrevDocIdentifierMetaData.Order;
        }

        /// <summary>
        /// Registers the group in m_PrevDocColumnInfo at creation, so the group is read for every
        /// data row even if no further columns join it.
        /// </summary>
        private PrevDocColumnGroup CreateNewPrevDocColumnInfo()
        {
            var value = new PrevDocColumnGroup();
            m_PrevDocColumnInfo.Add(value);
            return value;
        }
        /// <summary>
        /// Each column-data entry adds its caption to at most one of the four lists, chosen by
        /// exact, case-sensitive URI comparison. Entries with other URIs are ignored.
        /// </summary>
        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData columnData in worksheetColumnData)
            {
                string columnUri = columnData.ColumnKeyUri;

                if (columnUri == m_PrevDocCategoryMetaData.Uri)
                {
                    m_PrevDocCategoryMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
                else if (columnUri == m_PrevDocTypeMetaData.Uri)
                {
                    m_PrevDocTypeMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
                else if (columnUri == m_PrevDocReferenceMetaData.Uri)
                {
                    m_PrevDocReferenceMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
                else if (columnUri == m_PrevDocIdentifierMetaData.Uri)
                {
                    m_PrevDocIdentifierMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }
    }
}

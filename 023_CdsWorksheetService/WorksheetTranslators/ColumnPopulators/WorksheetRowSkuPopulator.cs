/*
 * Reads an optional SKU column into each worksheet row. Setup loads the captions configured for
 * the SKU key and stores the position of the leftmost header cell that matches one of them,
 * ignoring case. PopulateRowFromColumn skips a row when that position is unknown, lies beyond the
 * row or holds an empty cell. Otherwise it validates the value against a 30-character limit.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.SpreadsheetReader;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    public class WorksheetRowSkuPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        private readonly SkuColumnMetaData m_SkuMetaData = new SkuColumnMetaData();
        private int? m_SkuColumnIndex;

        public WorksheetRowSkuPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (var cell in topRow.Cells)
            {
                // Only the first matching header cell counts because the loop returns at once.
                if (m_SkuMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_SkuColumnIndex = topRow.Cells.IndexOf(cell);
                    return;
                }
            }
        }

        private void PopulateKnownColumnCaptions(IEnumerable<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var column in worksheetColumnData)
            {
                if (column.ColumnKeyUri == m_SkuMetaData.Uri)
                {
                    m_SkuMetaData.KnownCaptions.Add(column.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // Count is compared with the nullable index after the null case is excluded. With
            // index 4, a row of 4 cells (positions 0 to 3) gives 4 <= 4 and returns, leaving Sku
            // unchanged and adding no message.
            if (!m_SkuColumnIndex.HasValue || currentRow.Cells.Count <= m_SkuColumnIndex)
            {
                return;
            }

            // A blank SKU returns before validation, so an empty cell never produces an error and
            // any Sku already on the row is kept.
            if (string.IsNullOrEmpty(currentRow.Cells[m_SkuColumnIndex.Value].Value))
            {
                return;
            }

            rowToPopulate.Sku = GetCellValueByMaxLengthMatchingRegex(currentRow, m_SkuColumnIndex, 30, @"^.{0,30}$", validationErrors, "SKU", true);
        }

        private class SkuColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/sku"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }
    }
}

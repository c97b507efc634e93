/*
 * Locates the quantity column in the header row and, for each data row, reads that column as a
 * decimal into the row's Quantity. Setup must run first. It collects the captions configured for
 * the quantity URI and keeps the position of the leftmost header cell equal to one of them,
 * ignoring case under the invariant culture. PopulateRowFromColumn reads that position through the
 * base decimal helper and rounds any value it gets back before storing it.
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
    public class WorksheetRowQuantityPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Set by Setup to the matched header's position. It stays null when no header matched, and
        /// null is then passed to the helper for every row.
        /// </summary>
        private int? m_QuantityColumnIndex;
        private readonly QuantityColumnMetaData m_QuantityMetaData = new QuantityColumnMetaData();

        public WorksheetRowQuantityPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (ICell cell in topRow.Cells)
            {
                // A null header value never matches, and the break keeps the leftmost match.
                if (m_QuantityMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_QuantityColumnIndex = topRow.Cells.IndexOf(cell);

                    break;
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive URI comparison. Each matching entry contributes its caption.
        /// </summary>
        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData columnData in worksheetColumnData)
            {
                if (columnData.ColumnKeyUri == m_QuantityMetaData.Uri)
                {
                    m_QuantityMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // The helper receives the column index, the error list and the label "Quantity". When
            // it returns null, Quantity is not assigned and keeps whatever value it already had.
            decimal? quantity = GetDecimalCellValue(currentRow, m_QuantityColumnIndex, validationErrors, "Quantity");

            if (quantity != null)
            {
                // Rounds to six decimal places with midpoints going away from zero. For example,
                // 2.0000005 becomes 2.000001 and -2.0000005 becomes -2.000001, whereas the default
                // banker's rounding of Math.Round would give 2.000000.
                rowToPopulate.Quantity = Math.Round((decimal)quantity, 6, MidpointRounding.AwayFromZero);
            }
        }

        private class QuantityColumnMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();
            public string Uri => "uri://worksheetColumn/quantity";
        }
    }
}

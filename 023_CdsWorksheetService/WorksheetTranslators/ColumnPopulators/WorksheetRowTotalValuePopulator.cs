/*
 * Fills a row's total value from a single worksheet column. Setup collects the captions of the
 * worksheet columns whose key URI is the total-value URI, then records the position of the first
 * header cell that matches one of them, ignoring case. PopulateRowFromColumn then reads that cell
 * from each data row as a decimal and stores it rounded to two places, so Setup must run first.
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
    public class WorksheetRowTotalValuePopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Null until Setup finds a matching header.
        /// </summary>
        private Int32? m_TotalValueColumnIndex;

        private readonly TotalValueColumnMetaData m_TotalValueMetaData = new TotalValueColumnMetaData();

        public WorksheetRowTotalValuePopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (ICell cell in topRow.Cells)
            {
                if (m_TotalValueMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {

                    m_TotalValueColumnIndex = topRow.Cells.IndexOf(cell);
                    // Only the first matching header is used; later headers with an accepted
                    // caption are ignored.
                    break;
                }
            }
        }

        private class TotalValueColumnMetaData
        {
            public String Uri
            {
                get { return "uri://worksheetColumn/totalValue"; }
            }

            public List<String> KnownCaptions { get; } = new List<string>();
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {

            // Every column carrying the total-value URI adds its caption, so several captions can
            // identify the same column.
            foreach (var worksheetColumn in worksheetColumnData)
            {
                if (worksheetColumn.ColumnKeyUri == m_TotalValueMetaData.Uri)
                {
                    m_TotalValueMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            decimal? value = GetDecimalCellValue(currentRow, m_TotalValueColumnIndex, validationErrors, "Total Value");
            
            // When the reading gives null, TotalValue is left unchanged rather than cleared.
            if (value != null)
            {
                // Rounded to 2 places with midpoints away from zero, so 10.005 becomes 10.01.
                rowToPopulate.TotalValue = Math.Round(value.Value, 2, MidpointRounding.AwayFromZero);
            }
        }
    }
}

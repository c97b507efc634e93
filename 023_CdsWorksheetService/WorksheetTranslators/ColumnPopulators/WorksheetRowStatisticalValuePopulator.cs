/*
 * Reads a statistical value column into each worksheet row as a decimal rounded to two places.
 * Setup loads the captions configured for the key and keeps the leftmost matching header position.
 * PopulateRowFromColumn parses the cell at that position for every data row. No validation
 * messages are added here: a missing column, a short row or text that does not parse leaves
 * StatisticalValue unchanged.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.SpreadsheetReader;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    public class WorksheetRowStatisticalValuePopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        private readonly StatisticalValueColumnMetaData m_StatisticalValueColumnMetaData = new StatisticalValueColumnMetaData();
        private int? m_StatisticalValueColumnIndex;

        public WorksheetRowStatisticalValuePopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (var cell in topRow.Cells)
            {
                if (m_StatisticalValueColumnMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_StatisticalValueColumnIndex = topRow.Cells.IndexOf(cell);
                    return;
                }
            }
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var column in worksheetColumnData)
            {
                if (column.ColumnKeyUri == m_StatisticalValueColumnMetaData.Uri)
                {
                    m_StatisticalValueColumnMetaData.KnownCaptions.Add(column.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // With index 3, a row of 3 cells gives 3 <= 3 and returns before the cell is read.
            if (!m_StatisticalValueColumnIndex.HasValue || currentRow.Cells.Count <= m_StatisticalValueColumnIndex)
            {
                return;
            }

            decimal decimalStatisticalValue;
            // decimal.TryParse uses the current culture and returns false for null, so a null cell
            // value is treated like text that does not parse.
            if (decimal.TryParse(currentRow.Cells[m_StatisticalValueColumnIndex.Value]?.Value, out decimalStatisticalValue))
            {
                // Midpoints round away from zero, so 12.345 becomes 12.35 and -12.345 becomes
                // -12.35, where the default banker's rounding would give 12.34.
                rowToPopulate.StatisticalValue = Math.Round(decimalStatisticalValue, 2, MidpointRounding.AwayFromZero);
            }
        }

        private class StatisticalValueColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/statisticalValue"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }
    }
}

/*
 * Finds the currency column in the header row and copies its value from each data row into the
 * row's Currency. Setup first gathers the captions registered for the currency column key, then
 * stores the position of the leftmost header cell matching one of them. PopulateRowFromColumn
 * reads that position for every row, so it depends on Setup having run.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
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

    public class WorksheetRowCurrencyPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Stays null if no header caption matches.
        /// </summary>
        private int? m_CurrencyColumnIndex;
        private readonly CurrencyColumnMetaData m_CurrencyMetaData = new CurrencyColumnMetaData();

        public WorksheetRowCurrencyPopulator(
          ISequoiaEntityLookupService lookupService,
          IDomainEntitiesProvider domainEntitiesProvider)
          : base(lookupService, domainEntitiesProvider)
        {
            // empty constructor
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            // Matching ignores case under the invariant culture, and the break stops at the first
            // hit, so only the leftmost currency column is used.
            foreach (var cell in topRow.Cells.Where(cell => m_CurrencyMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase))))
            {
                m_CurrencyColumnIndex = topRow.Cells.IndexOf(cell);
                break;
            }
        }

        /// <summary>
        /// Column definitions whose key equals the currency Uri add their caption, and nothing is
        /// removed between calls.
        /// </summary>
        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var columnData in worksheetColumnData)
            {
                if (columnData.ColumnKeyUri == m_CurrencyMetaData.Uri)
                {
                    m_CurrencyMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(
          ICdsWorksheetRow rowToPopulate,
          IRow currentRow,
          WorksheetTypeEnum worksheetType,
          IList<string> validationErrors)
        {
            // With a maximum length of 3, the pattern ^[A-Z]{3}$ as written accepts EUR but
            // rejects eur, EU and EU1. Each call overwrites Currency.
            rowToPopulate.Currency =
                this.GetCellValueByMaxLengthMatchingRegex(
                    currentRow,
                    m_CurrencyColumnIndex,
                    3,
                    @"^[A-Z]{3}$",
                    validationErrors,
                    "Currency",
                    true);
        }

        private class CurrencyColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/currency";
            public List<string> KnownCaptions { get; } = new List<string>();
        }
    }
}

/*
 * Finds the dispatch country column in the header row and writes its value from each data row into
 * DispatchCountry. Setup gathers the captions registered for the dispatch country key and then
 * keeps the position of the first header cell that matches one of them. PopulateRowFromColumn
 * reads that position from each data row, so it relies on Setup having run first.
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

    public class WorksheetRowDispatchCountryPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Remains null when the header has no matching caption.
        /// </summary>
        private int? m_EntityColumnIndex;
        private readonly DispatchCountryColumnMetaData m_DispatchCountryColumnMetaData = new DispatchCountryColumnMetaData();

        public WorksheetRowDispatchCountryPopulator(
          ISequoiaEntityLookupService lookupService,
          IDomainEntitiesProvider domainEntitiesProvider) 
            : base(lookupService, domainEntitiesProvider)
        {
            // empty constructor
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            // Captions match ignoring case under the invariant culture. The break means that only
            // the leftmost matching column is kept.
            foreach (var cell in topRow.Cells.Where(cell => m_DispatchCountryColumnMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase))))
            {
                m_EntityColumnIndex = topRow.Cells.IndexOf(cell);
                break;
            }
        }

        /// <summary>
        /// Captions accumulate across calls, because the list is only ever appended to.
        /// </summary>
        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var columnData in worksheetColumnData)
            {
                if (columnData.ColumnKeyUri == m_DispatchCountryColumnMetaData.Uri)
                {
                    m_DispatchCountryColumnMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(
          ICdsWorksheetRow rowToPopulate,
          IRow currentRow,
          WorksheetTypeEnum worksheetType,
          IList<string> validationErrors)
        {
            // Uses the same two-letter rule as the destination country: ^[A-Z]{2}$ with a maximum
            // length of 2, so DE fits and de does not. The value is assigned afresh on each call.
            rowToPopulate.DispatchCountry = GetCellValueByMaxLengthMatchingRegex(
                currentRow,
                m_EntityColumnIndex,
                2,
                "^[A-Z]{2}$",
                validationErrors,
                "Dispatch Country",
                true);
        }

        private class DispatchCountryColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/dispatchCountry";

            public List<string> KnownCaptions { get; } = new List<string>();
        }
    }
}

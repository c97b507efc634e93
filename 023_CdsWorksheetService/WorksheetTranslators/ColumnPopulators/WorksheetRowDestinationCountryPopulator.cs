/*
 * Finds the destination country column in the header row and writes its value from each data row
 * into DestinationCountry. Setup first collects the captions registered for the destination
 * country key, then stores the position of the leftmost header cell matching one of them.
 * PopulateRowFromColumn reads that position from each row, so Setup has to run before it.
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

    public class WorksheetRowDestinationCountryPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Null until Setup matches a header cell, and it stays null when none matches.
        /// </summary>
        private int? m_EntityColumnIndex;

        private readonly DestinationCountryColumnMetaData m_DestinationCountryColumnMetaData =
            new DestinationCountryColumnMetaData();

        public WorksheetRowDestinationCountryPopulator(
          ISequoiaEntityLookupService lookupService,
          IDomainEntitiesProvider domainEntitiesProvider)
          : base(lookupService, domainEntitiesProvider)
        {
            // empty constructor
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            // Captions are compared ignoring case under the invariant culture. Because of the
            // break, a second matching column further right is never used.
            foreach (var cell in topRow.Cells.Where(cell =>
                m_DestinationCountryColumnMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase))))
            {
                m_EntityColumnIndex = topRow.Cells.IndexOf(cell);
                break;
            }
        }

        /// <summary>
        /// Every column definition with the destination country key adds its caption, so several
        /// captions can name the same column.
        /// </summary>
        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var columnData in worksheetColumnData)
            {
                if (columnData.ColumnKeyUri == m_DestinationCountryColumnMetaData.Uri)
                {
                    m_DestinationCountryColumnMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(
          ICdsWorksheetRow rowToPopulate,
          IRow currentRow,
          WorksheetTypeEnum worksheetType,
          IList<string> validationErrors)
        {
            // The maximum length is 2 and the pattern is ^[A-Z]{2}$, so as written FR passes while
            // fr, F and F1 do not. Each call replaces DestinationCountry.
            rowToPopulate.DestinationCountry = GetCellValueByMaxLengthMatchingRegex(
                currentRow,
                m_EntityColumnIndex,
                2,
                "^[A-Z]{2}$",
                validationErrors,
                "Destination Country",
                true);
        }

        private class DestinationCountryColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/destinationCountry";

            public List<string> KnownCaptions { get; } = new List<string>();
        }
    }
}

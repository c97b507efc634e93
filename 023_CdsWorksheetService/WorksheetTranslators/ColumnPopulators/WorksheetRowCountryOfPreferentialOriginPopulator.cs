/*
 * Finds the country of preferential origin column in the header row and copies its value from each
 * data row into CountryPreferentialOrigin. Setup collects the captions registered for the column
 * key and remembers the position of the first header cell that matches one of them.
 * PopulateRowFromColumn reads that position from every row, so Setup must come first.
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

    public class WorksheetRowCountryOfPreferentialOriginPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Stays null when no header cell matches a known caption, and it is passed on as null in
        /// that case.
        /// </summary>
        private int? m_CountryOfPreferentialCountryIndex;

        private readonly CountryOfPreferentialOriginMetaData m_CountryOfPreferentialOriginMetaData =
            new CountryOfPreferentialOriginMetaData();

        #region Constructor

        public WorksheetRowCountryOfPreferentialOriginPopulator(
            ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        #endregion

        #region IPopulateWorksheetRowFromColumn members

        public void Setup(IRow topRow,
            IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            // Matching here ignores case under the current culture, while the other populators use
            // the invariant culture. The break keeps only the leftmost match, so a duplicate
            // column further right is ignored.
            foreach (var topRowCell in topRow.Cells
                .Where(topRowCell =>
                    m_CountryOfPreferentialOriginMetaData.KnownCaptions.Any(x => x.Equals(topRowCell.Value, StringComparison.CurrentCultureIgnoreCase))))
            {
                m_CountryOfPreferentialCountryIndex = topRow.Cells.IndexOf(topRowCell);
                break;
            }
        }

        public void PopulateRowFromColumn(
            ICdsWorksheetRow rowToPopulate,
            IRow currentRow,
            WorksheetTypeEnum worksheetType,
            IList<string> validationErrors)
        {
            // Replaces the property on every call. With a maximum length of 4, the pattern
            // ^[A-Z0-9]{0,4}$ accepts an empty value as well as e.g. AB12, but rejects ab12.
            rowToPopulate.CountryPreferentialOrigin = GetCellValueByMaxLengthMatchingRegex(
                currentRow,
                m_CountryOfPreferentialCountryIndex,
                4,
                "^[A-Z0-9]{0,4}$",
                validationErrors,
                "Country of Preferential Origin",
                true);
        }

        /// <summary>
        /// Captions are appended and never cleared, so a repeated Setup adds the same captions
        /// again.
        /// </summary>
        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var columnData in worksheetColumnData)
            {
                if (columnData.ColumnKeyUri == m_CountryOfPreferentialOriginMetaData.Uri)
                {
                    m_CountryOfPreferentialOriginMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        #endregion

        #region Private Classes

        private class CountryOfPreferentialOriginMetaData
        {
            public string Uri => "uri://worksheetColumn/countryofPreferentialOrigin";

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        #endregion Private Classes
    }
}

/*
 * Fills a worksheet row's OriginCountry from a spreadsheet column found by header caption. Setup
 * gathers the captions configured for the origin country column URI, then keeps the index of the
 * first header cell that matches one, ignoring case. PopulateRowFromColumn uses that index, so
 * Setup must come first. For each data row, it passes the index, a two-character limit, an
 * uppercase-letters pattern and the shared validationErrors list to the base helper.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
    using Common.Domain.Entities.CdsWorksheet;
    using Common.Domain.Enum;
    using Common.Domain.Factories;
    using CYRETIX.Common.SpreadsheetReader;
    using Client.Service.Contracts.Lookup;
    using DataProvider.Contracts.Model;
    using System.Collections.Generic;

    public class WorksheetRowOriginCountryPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Null until Setup finds a matching header. An unmatched sheet leaves it null for every
        /// row read.
        /// </summary>
        private int? m_OriginCountryNumberColumnIndex;
        private readonly OriginCountryNumberColumnMetaData m_OriginCountryNumberMetaData = new OriginCountryNumberColumnMetaData();

        public WorksheetRowOriginCountryPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider) : base(lookupService, domainEntitiesProvider)
        { }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // Setup depends on this step running before the scan. Without captions, the loop below
            // can never set the index.
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (ICell topRowCell in topRow.Cells)
            {
                // Captions match case-insensitively under invariant culture rules. The break keeps
                // only the first match.
                if (m_OriginCountryNumberMetaData.KnownCaptions.Any(x => x.Equals(topRowCell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_OriginCountryNumberColumnIndex = topRow.Cells.IndexOf(topRowCell);
                    break;
                }
            }
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData cdsWorksheetColumn in worksheetColumnData)
            {
                // The configured column counts only when its URI equals this string exactly
                // (ordinal, case-sensitive).
                if (cdsWorksheetColumn.ColumnKeyUri != m_OriginCountryNumberMetaData.Uri) continue;
                m_OriginCountryNumberMetaData.KnownCaptions.Add(cdsWorksheetColumn.ColumnCaption);
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // The value must be exactly two uppercase letters, for example "DE". Lowercase "de" or
            // a digit such as "D1" does not fit the pattern.
            rowToPopulate.OriginCountry = GetCellValueByMaxLengthMatchingRegex(currentRow, m_OriginCountryNumberColumnIndex, 2, "^[A-Z]{2}$", validationErrors, "Origin Country", true);
        }

        #region Nested Types

        private class OriginCountryNumberColumnMetaData
        {
            public string Uri { get { return "uri://worksheetColumn/originCountry"; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }

        #endregion
    }
}

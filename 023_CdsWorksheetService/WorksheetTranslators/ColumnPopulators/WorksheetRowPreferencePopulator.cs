/*
 * Fills a worksheet row's Preference from the spreadsheet column whose header equals a caption
 * configured for the preference column URI. Setup loads those captions and records the index of
 * the first matching header cell, so it must run before PopulateRowFromColumn. For each data row,
 * that method passes the index, a three-character limit, an uppercase alphanumeric pattern and the
 * shared validationErrors list to the base helper, and stores the result.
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

    public class WorksheetRowPreferencePopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        private readonly PreferenceMetaData m_PreferenceMetaData = new PreferenceMetaData();
        /// <summary>
        /// Null until Setup finds a matching header. Left null, it is passed unchanged for every
        /// row.
        /// </summary>
        private int? m_PreferenceIndex;

        public WorksheetRowPreferencePopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider) : base(lookupService, domainEntitiesProvider)
        { }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // The caption list has to be filled before the scan, which compares header text only
            // against it.
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (ICell topRowCell in topRow.Cells)
            {
                // This match ignores case using the current culture's rules. The break keeps the
                // first matching cell.
                if (m_PreferenceMetaData.KnownCaptions.Any(x => x.Equals(topRowCell.Value, StringComparison.CurrentCultureIgnoreCase)))
                {
                    m_PreferenceIndex = topRow.Cells.IndexOf(topRowCell);
                    break;
                }
            }
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData cdsWorksheetColumn in worksheetColumnData)
            {
                // The URI must be equal ordinally and case-sensitively for a column's caption to
                // be collected.
                if (cdsWorksheetColumn.ColumnKeyUri != m_PreferenceMetaData.Uri) continue;
                m_PreferenceMetaData.KnownCaptions.Add(cdsWorksheetColumn.ColumnCaption);
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // The value must be exactly three uppercase letters or digits, for example "100" or
            // "A1B". Two characters, or any lowercase letter, do not fit.
            rowToPopulate.Preference = GetCellValueByMaxLengthMatchingRegex(currentRow, m_PreferenceIndex, 3, "^[A-Z0-9]{3}$", validationErrors, "Preference", true);
        }

        #region Nested Types

        private class PreferenceMetaData
        {
            public string Uri { get { return "uri://worksheetColumn/preference"; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }

        #endregion
    }
}

/*
 * Finds the quota column in the header row and copies each data row's cell from it into the row's
 * Quota. Setup must run before PopulateRowFromColumn. It collects the captions configured for the
 * quota URI, then records the leftmost header cell equal to one of them. Unlike the other
 * populators, the comparison uses the current culture's case rules. That position, or null when
 * nothing matched, is handed to the base helper for every data row.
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
    public class WorksheetRowQuotaPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Header position of the quota column, null until Setup finds it.
        /// </summary>
        private int? m_QuotaIndex;
        private readonly QutaMetaData m_QuotaMetaData = new QutaMetaData();
        public WorksheetRowQuotaPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (ICell cell in topRow.Cells)
            {
                // Case is ignored under the current culture rather than the invariant one, so the
                // outcome can depend on the thread's culture, as with the Turkish dotted and
                // dotless i. A null header never matches, and the break keeps the first match.
                if (m_QuotaMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.CurrentCultureIgnoreCase)))
                {
                    m_QuotaIndex = topRow.Cells.IndexOf(cell);
                    break;
                }
            }
        }
        /// <summary>
        /// Only entries whose URI equals the quota URI exactly, with case sensitivity, add a
        /// caption.
        /// </summary>
        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData columnData in worksheetColumnData)
            {
                if (columnData.ColumnKeyUri == m_QuotaMetaData.Uri)
                {
                    m_QuotaMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // Length limit 6, with a pattern that by itself accepts exactly six characters from
            // A–Z and 0–9. An empty value or a five-character code does not satisfy it.
            rowToPopulate.Quota = GetCellValueByMaxLengthMatchingRegex(currentRow, m_QuotaIndex, 6, "^[A-Z0-9]{6}$", validationErrors, "Quota", true);
        }

        private class QutaMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();
            public string Uri => "uri://worksheetColumn/quota";
        }
    }
}

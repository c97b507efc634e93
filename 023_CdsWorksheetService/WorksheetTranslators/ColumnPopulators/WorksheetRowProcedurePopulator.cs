/*
 * Locates the procedure column in the header row and, for each data row, copies that column's cell
 * into the row's ProcedureCode. Setup must run before PopulateRowFromColumn. Setup collects the
 * captions configured for the procedure URI, then records the position of the leftmost header cell
 * equal to one of them, compared without case under the invariant culture. That position, or null
 * if no header matched, is what the base helper receives for every data row.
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
    public class WorksheetRowProcedurePopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Null until Setup finds a matching header. The value is shared by all data rows.
        /// </summary>
        private int? m_ProcedureColumnIndex;
        private readonly ProcedureColumnMetaData m_ProcedureMetaData = new ProcedureColumnMetaData();

        public WorksheetRowProcedurePopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (ICell cell in topRow.Cells)
            {
                // A null header value never matches, and the break makes the leftmost qualifying
                // header win.
                if (m_ProcedureMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ProcedureColumnIndex = topRow.Cells.IndexOf(cell);

                    break;
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive URI comparison. Every matching entry adds its caption, duplicates
        /// included.
        /// </summary>
        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData columnData in worksheetColumnData)
            {
                if (columnData.ColumnKeyUri == m_ProcedureMetaData.Uri)
                {
                    m_ProcedureMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // Length limit 4, with a pattern that on its own accepts exactly four characters from
            // A–Z and 0–9. An empty value or a five-character code does not satisfy the pattern.
            rowToPopulate.ProcedureCode = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ProcedureColumnIndex, 4, "^[A-Z0-9]{4}$", validationErrors, "Procedure", true);
        }

        private class ProcedureColumnMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();
            public string Uri => "uri://worksheetColumn/procedure";
        }
    }
}

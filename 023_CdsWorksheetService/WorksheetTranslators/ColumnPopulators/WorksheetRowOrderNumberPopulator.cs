/*
 * Finds the order-number column in a worksheet's header row and copies each data row's cell from
 * that column into the row's OrderNumber. Setup must run before PopulateRowFromColumn. Setup
 * gathers every caption whose column data carries the order-number URI, then stores the position
 * of the leftmost header cell equal to one of those captions, ignoring case under the invariant
 * culture. PopulateRowFromColumn hands that position to the base helper for each data row. If no
 * header matched, the stored index stays null and null is what the helper receives.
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
    public class WorksheetRowOrderNumberPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Position of the matched header within topRow.Cells. It stays null until Setup finds a
        /// match, and the same value is reused for every data row.
        /// </summary>
        private int? m_OrderNumberColumnIndex;
        /// <summary>
        /// The caption list starts empty and is filled only from the column data given to Setup, so
        /// without matching column data no header can match.
        /// </summary>
        private readonly OrderNumberNumberColumnMetaData m_OrderNumberNumberMetaData = new OrderNumberNumberColumnMetaData();

        public WorksheetRowOrderNumberPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (ICell cell in topRow.Cells)
            {
                // A null header value never equals a caption, so blank header cells are passed
                // over. The break keeps the leftmost match when several headers qualify.
                if (m_OrderNumberNumberMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_OrderNumberColumnIndex = topRow.Cells.IndexOf(cell);

                    break;
                }
            }
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData columnData in worksheetColumnData)
            {
                // Exact, case-sensitive URI comparison. Every matching entry adds its caption,
                // duplicates included.
                if (columnData.ColumnKeyUri == m_OrderNumberNumberMetaData.Uri)
                {
                    m_OrderNumberNumberMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // The length limit is 20, and the pattern on its own accepts zero to twenty characters
            // other than a newline, so an empty value satisfies it. The error list and the "Order
            // Number" label are handed to the helper with them.
            rowToPopulate.OrderNumber = GetCellValueByMaxLengthMatchingRegex(currentRow, m_OrderNumberColumnIndex, 20, "^.{0,20}$", validationErrors, "Order Number", true);
        }

        private class OrderNumberNumberColumnMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();
            public string Uri => "uri://worksheetColumn/orderNumber";
        }
    }
}

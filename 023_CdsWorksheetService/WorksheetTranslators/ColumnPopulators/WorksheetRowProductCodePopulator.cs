/*
 * Finds the product-code column in the header row and copies each data row's cell from it into the
 * row's ProductCode. Setup must be called first. It gathers the captions configured for the
 * product-code URI, then stores the index of the leftmost header cell equal to one of them,
 * ignoring case under the invariant culture. PopulateRowFromColumn passes that index to the base
 * helper for each data row. If no header matched, the index is still null and null is passed.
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
    public class WorksheetRowProductCodePopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Header position found by Setup, or null when no caption matched. The same value is used
        /// for every data row.
        /// </summary>
        private int? m_ProductCodeNumberColumnIndex;
        private readonly ProductCodeNumberColumnMetaData m_ProductCodeNumberMetaData = new ProductCodeNumberColumnMetaData();

        public WorksheetRowProductCodePopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (ICell cell in topRow.Cells)
            {
                // Null header values match no caption. Because of the break, later headers with a
                // known caption are ignored once one has matched.
                if (m_ProductCodeNumberMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ProductCodeNumberColumnIndex = topRow.Cells.IndexOf(cell);

                    break;
                }
            }
        }

        /// <summary>
        /// Captions are added for every column-data entry whose URI equals the product-code URI
        /// exactly, case-sensitively. Duplicates are kept but do not change the matching.
        /// </summary>
        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData columnData in worksheetColumnData)
            {
                if (columnData.ColumnKeyUri == m_ProductCodeNumberMetaData.Uri)
                {
                    m_ProductCodeNumberMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // Length limit 30, with a pattern that by itself accepts zero to thirty characters
            // other than a newline, so an empty cell satisfies the pattern and a 31-character code
            // does not.
            rowToPopulate.ProductCode = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ProductCodeNumberColumnIndex, 30, "^.{0,30}$", validationErrors, "Product Code", true);
        }

        private class ProductCodeNumberColumnMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();
            public string Uri => "uri://worksheetColumn/productCode";
        }
    }
}

/*
 * Reads the unit price column of a worksheet into each worksheet row, rounded to two decimal
 * places. Setup must be called first. It collects the captions configured under the unit price
 * URI, then records the index of the first header cell that equals one of them, ignoring case. If
 * nothing matches, the index stays null. PopulateRowFromColumn hands that index, the error list
 * and the "Unit Price" label to the base decimal reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    public class WorksheetRowUnitPricePopulator
        : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        class UnitPriceColumnMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();

            public string Uri
            {
                get { return "uri://worksheetColumn/unitPrice"; }
            }
        }

        readonly UnitPriceColumnMetaData m_UnitPriceMetaData = new UnitPriceColumnMetaData();

        private int? m_UnitPriceColumnIndex;

        public WorksheetRowUnitPricePopulator(
        ISequoiaEntityLookupService lookupService,
        IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }


        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (var cell in topRow.Cells)
            {
                if (m_UnitPriceMetaData.KnownCaptions.Any(
                    x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_UnitPriceColumnIndex = topRow.Cells.IndexOf(cell);
                    // The first matching header column is kept; any later duplicates are ignored.
                    break;
                }
            }
        }

        void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var worksheetColumn in worksheetColumnData)
            {
                if (worksheetColumn.ColumnKeyUri == m_UnitPriceMetaData.Uri)
                {
                    m_UnitPriceMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            var unitPriceValue = GetDecimalCellValue(currentRow, m_UnitPriceColumnIndex, validationErrors, "Unit Price");

            // If the reader gives no value, UnitPrice is left as it was rather than cleared.
            if (unitPriceValue.HasValue)
            {
                // Halves round away from zero, so an exact 12.345 becomes 12.35 and -12.345
                // becomes -12.35, whereas the to-even default would give 12.34.
                rowToPopulate.UnitPrice = Math.Round(unitPriceValue.Value, 2, MidpointRounding.AwayFromZero);
            }
        }
    }
}

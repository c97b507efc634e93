/*
 * Copies the valuation indicators column of a worksheet into each worksheet row after checking its
 * shape. Setup must be called before rows are populated. It gathers the captions configured under
 * the valuation indicators URI and stores the index of the first header cell equal to one of them,
 * compared case-insensitively with the invariant culture. If no header matches, the index stays
 * null. PopulateRowFromColumn reads the cell through the base helper, passing a maximum length, a
 * pattern, the error list and the "Valuation Indicator" label.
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
    public class WorksheetRowValuationIndicatorsPopulator
        : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        class ValuationIndicatorsColumnMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();

            public string Uri
            {
                get { return "uri://worksheetColumn/valuationIndicators"; }
            }
        }

        readonly ValuationIndicatorsColumnMetaData m_ValuationIndicatorsMetaData = new ValuationIndicatorsColumnMetaData();

        private int? m_ValuationIndicatorsColumnIndex;

        public WorksheetRowValuationIndicatorsPopulator(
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
                if (m_ValuationIndicatorsMetaData.KnownCaptions.Any(
                    x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ValuationIndicatorsColumnIndex = topRow.Cells.IndexOf(cell);
                    // Only the first matching header is kept.
                    break;
                }
            }
        }

        void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var worksheetColumn in worksheetColumnData)
            {
                if (worksheetColumn.ColumnKeyUri == m_ValuationIndicatorsMetaData.Uri)
                {
                    m_ValuationIndicatorsMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // The pattern needs exactly four characters, each 0 or 1. "0101" and "1111" match;
            // "101", "0121" and "01010" do not. The length limit of 4 equals the pattern's fixed
            // length.
            rowToPopulate.ValuationIndicators = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ValuationIndicatorsColumnIndex, 4, @"^[0-1]{4}$", validationErrors, "Valuation Indicator", false);
        }
    }
}

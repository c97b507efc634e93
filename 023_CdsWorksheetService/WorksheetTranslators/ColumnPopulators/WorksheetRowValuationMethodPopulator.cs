/*
 * Copies the valuation method column of a worksheet into each worksheet row. Setup must run first.
 * It collects the captions configured for the valuation method URI and records the index of the
 * first header cell equal to one of them, ignoring case. If none matches, the index stays null.
 * PopulateRowFromColumn passes that index to the base helper with a maximum length, a pattern, the
 * error list and the "Valuation Method" label.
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
    public class WorksheetRowValuationMethodPopulator
        : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        class ValuationMethodColumnMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();

            public string Uri
            {
                get { return "uri://worksheetColumn/valuationMethod"; }
            }
        }

        readonly ValuationMethodColumnMetaData m_ValuationMethodMetaData = new ValuationMethodColumnMetaData();

        private int? m_ValuationMethodColumnIndex;

        public WorksheetRowValuationMethodPopulator(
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
                if (m_ValuationMethodMetaData.KnownCaptions.Any(
                    x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ValuationMethodColumnIndex = topRow.Cells.IndexOf(cell);
                    // When several headers match, the leftmost one is used.
                    break;
                }
            }
        }

        void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var worksheetColumn in worksheetColumnData)
            {
                if (worksheetColumn.ColumnKeyUri == m_ValuationMethodMetaData.Uri)
                {
                    m_ValuationMethodMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // The pattern accepts exactly one digit from 0 to 9. "3" matches; "12", "a" and "" do
            // not. The length limit of 1 matches the single character the pattern allows.
            rowToPopulate.ValuationMethod = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ValuationMethodColumnIndex , 1, @"^[0-9]$", validationErrors, "Valuation Method", false);
        }
    }
}

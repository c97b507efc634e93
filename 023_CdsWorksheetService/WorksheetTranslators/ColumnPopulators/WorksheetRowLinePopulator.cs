/*
 * Finds the line number column in a worksheet's header row and sets each worksheet row's line
 * number from it. Setup must come first. It gathers the captions configured under the line number
 * URI and stores the index of the first header cell equal to one of them, ignoring case and using
 * the invariant culture. If no header matches, the index stays null. PopulateRowFromColumn reads
 * the cell through the base integer reader, which also receives the error list and the "Line
 * Number" label.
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
    public class WorksheetRowLinePopulator
        : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        class LineNumberColumnMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();

            public string Uri
            {
                get { return "uri://worksheetColumn/lineNumber"; }
            }
        }

        readonly LineNumberColumnMetaData m_LineNumberMetaData = new LineNumberColumnMetaData();

        private int? m_LineNumberColumnIndex;

        public WorksheetRowLinePopulator(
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
                if (m_LineNumberMetaData.KnownCaptions.Any(
                    x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_LineNumberColumnIndex = topRow.Cells.IndexOf(cell);
                    // Only the leftmost matching header is used; later columns with the same
                    // caption are ignored.
                    break;
                }
            }
        }

        void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var worksheetColumn in worksheetColumnData)
            {
                if (worksheetColumn.ColumnKeyUri == m_LineNumberMetaData.Uri)
                {
                    m_LineNumberMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // When the reader returns null, LineNumber is set to 0 rather than left unchanged, so
            // every row this populator handles ends up with a number.
            rowToPopulate.LineNumber = GetIntegerCellValue(currentRow, m_LineNumberColumnIndex, validationErrors, "Line Number") ?? 0;
        }
    }
}

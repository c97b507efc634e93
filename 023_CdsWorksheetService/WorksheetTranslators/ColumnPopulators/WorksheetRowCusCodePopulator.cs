/*
 * Fills a worksheet row's CusCode from the spreadsheet column whose header matches a caption
 * configured under the CUS code column URI. Setup gathers those captions and records the index of
 * the first matching header cell. It must run before PopulateRowFromColumn, which hands that index
 * to the base helper for each data row, along with an 8-character limit, a digits-only pattern and
 * the shared validationErrors list. The worksheet type does not change the rule here.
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

    public class WorksheetRowCusCodePopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Null until Setup matches a header cell. If nothing matches, the null index is what each
        /// later row read receives.
        /// </summary>
        private int? m_CusCodeNumberColumnIndex;
        private readonly CusCodeNumberColumnMetaData m_CusCodeNumberMetaData = new CusCodeNumberColumnMetaData();

        public WorksheetRowCusCodePopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider) : base(lookupService, domainEntitiesProvider)
        { }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (ICell topRowCell in topRow.Cells)
            {
                // A header matches when it equals a known caption, ignoring case under invariant
                // culture rules. Only the first such cell is kept.
                if (m_CusCodeNumberMetaData.KnownCaptions.Any(x => x.Equals(topRowCell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_CusCodeNumberColumnIndex = topRow.Cells.IndexOf(topRowCell);
                    break;
                }
            }
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData cdsWorksheetColumn in worksheetColumnData)
            {
                // The URI must match exactly, including its mixed-case spelling, because string
                // inequality is ordinal.
                if (cdsWorksheetColumn.ColumnKeyUri != m_CusCodeNumberMetaData.Uri) continue;
                m_CusCodeNumberMetaData.KnownCaptions.Add(cdsWorksheetColumn.ColumnCaption);
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // The code must be exactly eight digits, for example "00123456". Letters or a
            // seven-digit value do not satisfy the pattern.
            rowToPopulate.CusCode = GetCellValueByMaxLengthMatchingRegex(currentRow, m_CusCodeNumberColumnIndex, 8, "^[0-9]{8}$", validationErrors, "Cus Code", true);
        }

        #region Nested Types

        private class CusCodeNumberColumnMetaData
        {
            public string Uri { get { return "uri://worksheetColumn/cUSCode"; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }

        #endregion
    }
}

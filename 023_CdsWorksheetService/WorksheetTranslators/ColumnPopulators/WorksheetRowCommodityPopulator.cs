/*
 * Fills a worksheet row's CommodityCode from one spreadsheet column, found by matching header
 * captions. Setup must run first. It collects every caption configured under the commodity column
 * URI, then scans the header row and keeps the index of the first cell that matches one of them.
 * For each data row, PopulateRowFromColumn passes that index to the base helper together with a
 * length and pattern chosen by worksheet type, and the shared validationErrors list.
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

    public class WorksheetRowCommodityPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Null until Setup finds a matching header cell. It stays null when no header matches, and
        /// PopulateRowFromColumn then passes that null to the base helper.
        /// </summary>
        private int? m_CommodityColumnIndex;
        private readonly CommodityColumnMetaData m_CommodityMetaData = new CommodityColumnMetaData();

        public WorksheetRowCommodityPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider) : base(lookupService, domainEntitiesProvider)
        { }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // Captions have to be gathered before the header scan, since the scan only compares
            // against this list. With no configured captions, no column is ever matched.
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (ICell topRowCell in topRow.Cells)
            {
                // Captions match ignoring case under invariant culture rules. The break keeps the
                // first matching cell when several headers carry a known caption.
                if (m_CommodityMetaData.KnownCaptions.Any(x => x.Equals(topRowCell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_CommodityColumnIndex = topRow.Cells.IndexOf(topRowCell);
                    break;
                }
            }
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData cdsWorksheetColumn in worksheetColumnData)
            {
                // The URI comparison uses string inequality, which is ordinal and case-sensitive,
                // unlike the caption match.
                if (cdsWorksheetColumn.ColumnKeyUri != m_CommodityMetaData.Uri) continue;
                m_CommodityMetaData.KnownCaptions.Add(cdsWorksheetColumn.ColumnCaption);
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // For example, "0901210000" fits a non-export sheet (10 characters), but an Export
            // sheet needs exactly 8 uppercase letters or digits, such as "09012100". The length
            // and the regex are picked from the same condition, so they always agree.
            var commodityCodeLength = worksheetType == WorksheetTypeEnum.Export ? 8 : 10;
            var regexString = worksheetType == WorksheetTypeEnum.Export ? "^[A-Z0-9]{8}$" : "^[A-Z0-9]{10}$";

            rowToPopulate.CommodityCode = GetCellValueByMaxLengthMatchingRegex(currentRow, m_CommodityColumnIndex, commodityCodeLength, regexString, validationErrors, "Commodity Code", true);
        }

        #region Nested Types

        private class CommodityColumnMetaData
        {
            public string Uri { get { return "uri://worksheetColumn/commodity"; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }

        #endregion
    }
}

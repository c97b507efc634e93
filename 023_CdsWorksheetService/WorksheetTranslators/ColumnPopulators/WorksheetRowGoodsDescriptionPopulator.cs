/*
 * Fills a worksheet row's GoodsDescription from one spreadsheet column identified by header
 * caption. Setup collects the captions configured for the goods description column URI, then
 * records the index of the first header cell equal to one of them, ignoring case.
 * PopulateRowFromColumn relies on that index, so Setup must be called first. For each data row, it
 * passes the index, a 512-character limit, a matching pattern and the shared validationErrors list
 * to the base helper, and stores the returned value.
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

    public class WorksheetRowGoodsDescriptionPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Remains null when no header cell carries a known caption. That null is then passed on
        /// for every row.
        /// </summary>
        private int? m_GoodsDescriptionNumberColumnIndex;
        private readonly GoodsDescriptionNumberColumnMetaData m_GoodsDescriptionNumberMetaData = new GoodsDescriptionNumberColumnMetaData();

        public WorksheetRowGoodsDescriptionPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider) : base(lookupService, domainEntitiesProvider)
        { }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // The caption list is filled before scanning, because the scan only compares header
            // text against it.
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (ICell topRowCell in topRow.Cells)
            {
                // Header matching ignores case under invariant culture rules. The break keeps the
                // leftmost matching column if several match.
                if (m_GoodsDescriptionNumberMetaData.KnownCaptions.Any(x => x.Equals(topRowCell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_GoodsDescriptionNumberColumnIndex = topRow.Cells.IndexOf(topRowCell);
                    break;
                }
            }
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData cdsWorksheetColumn in worksheetColumnData)
            {
                // Only columns whose URI equals this one exactly (ordinal, case-sensitive) add
                // captions.
                if (cdsWorksheetColumn.ColumnKeyUri != m_GoodsDescriptionNumberMetaData.Uri) continue;
                m_GoodsDescriptionNumberMetaData.KnownCaptions.Add(cdsWorksheetColumn.ColumnCaption);
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // The pattern accepts free text from 0 to 512 characters. In .NET, '.' does not match
            // a newline character, so the whole value must lie on one line to fit the pattern.
            rowToPopulate.GoodsDescription = GetCellValueByMaxLengthMatchingRegex(currentRow, m_GoodsDescriptionNumberColumnIndex, 512, "^.{0,512}$", validationErrors, "Goods Description", true);
        }

        #region Nested Types

        private class GoodsDescriptionNumberColumnMetaData
        {
            public string Uri { get { return "uri://worksheetColumn/goodsDescription"; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }

        #endregion
    }
}

/*
 * Reads additional commodity codes from every worksheet column whose header matches a configured
 * caption, and appends one commodity-code entity per such column to each row. Setup runs first. It
 * gathers the captions configured under the additional-commodity-code URI, then scans the header
 * row and records the position of each matching column. PopulateRowFromColumn then runs once per
 * data row and reads each recorded position through the base class helper. If Setup found no
 * matching header, it adds no codes, but it still gives the row an empty list when the row had
 * none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    public class WorksheetRowAdditionalCommodityCodePopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Pairs a fixed column key URI with the captions that configuration maps to it;
        /// KnownCaptions starts empty and is filled only by PopulateKnownColumnCaptions.
        /// </summary>
        private class AdditionalCommodityCodeColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/addCommodityCode"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private readonly AdditionalCommodityCodeColumnMetaData m_AdditionalCommodityCodeMetaData = new AdditionalCommodityCodeColumnMetaData();

        /// <summary>
        /// Positions returned by topRow.Cells.IndexOf, kept in header order; several can be held,
        /// since any number of columns may carry a matching caption.
        /// </summary>
        private readonly IList<int> m_AdditionalCommodityCodeColumns = new List<int>();

        public WorksheetRowAdditionalCommodityCodePopulator(ISequoiaEntityLookupService lookupService,
                                                            IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // Captions must be loaded before the header scan, because the scan matches against
            // them; nothing clears the caption or index lists, so a second Setup call appends
            // again and each matching column would then be read twice per row.
            PopulateKnownColumnCaptions(worksheetColumnData);
            foreach (var cell in topRow.Cells)
            {
                // Matching ignores case under the invariant culture, so a configured caption "Add
                // Code" also matches a header "ADD CODE"; a cell equal to no caption is skipped.
                if (m_AdditionalCommodityCodeMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_AdditionalCommodityCodeColumns.Add(topRow.Cells.IndexOf(cell));
                }
            }
        }


        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var worksheetColumn in worksheetColumnData)
            {
                // The URI is compared exactly and case-sensitively; every column-data entry with
                // this URI adds its caption, so one field can accept more than one header text.
                if (worksheetColumn.ColumnKeyUri == m_AdditionalCommodityCodeMetaData.Uri)
                {
                    m_AdditionalCommodityCodeMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // An existing list is kept, so codes already on the row stay and the new ones are
            // appended after them.
            if (rowToPopulate.CommodityAdditionalCodes == null)
            {
                rowToPopulate.CommodityAdditionalCodes = new List<ICdsCommodityAdditionalCode>();
            }
            foreach (int additionalCommodityCodeColumnIndex in m_AdditionalCommodityCodeColumns)
            {
                // Only exactly four characters from A-Z and 0-9 fit the pattern, with the length
                // limit also 4; for example 1A2B fits and 12A does not. The field is flagged
                // mandatory.
                var additionalCommodityCode = GetCellValueByMaxLengthMatchingRegex(currentRow, additionalCommodityCodeColumnIndex, 4,
                                            @"^[A-Z0-9]{4}$", validationErrors, "Additional Commodity Code", /* mandatory */ true);

                // An entity is added for every recorded column whatever the helper returned, so
                // matching headers at positions 5 and 6 give the row two codes, in that order.
                var rowAdditionalCommodityCode = DomainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();
                rowAdditionalCommodityCode.Code = additionalCommodityCode;
                rowToPopulate.CommodityAdditionalCodes.Add(rowAdditionalCommodityCode);
            }
        }
    }
}

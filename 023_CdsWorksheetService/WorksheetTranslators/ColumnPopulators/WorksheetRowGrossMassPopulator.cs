/*
 * Locates the gross mass column in a worksheet's header row and copies its numeric value into each
 * worksheet row, rounded according to the worksheet type. Setup must run first. It collects the
 * captions whose column URI equals the gross mass URI exactly, then records the index of the first
 * header cell matching one of them, ignoring case. If nothing matches, the index stays null.
 * PopulateRowFromColumn passes that index to the base decimal reader along with the error list and
 * the "Gross Mass" label.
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
    public class WorksheetRowGrossMassPopulator
        : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        class GrossMassColumnMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();

            public string Uri
            {
                get { return "uri://worksheetColumn/grossMass"; }
            }
        }

        readonly GrossMassColumnMetaData m_GrossMassMetaData = new GrossMassColumnMetaData();

        private int? m_GrossMassColumnIndex;

        public WorksheetRowGrossMassPopulator(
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
                if (m_GrossMassMetaData.KnownCaptions.Any(
                    x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_GrossMassColumnIndex = topRow.Cells.IndexOf(cell);
                    // Stopping here keeps the leftmost header when several carry a gross mass
                    // caption.
                    break;
                }
            }
        }

        void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var worksheetColumn in worksheetColumnData)
            {
                if (worksheetColumn.ColumnKeyUri == m_GrossMassMetaData.Uri)
                {
                    m_GrossMassMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            var grossMassValue = GetDecimalCellValue(currentRow, m_GrossMassColumnIndex, validationErrors, "Gross Mass");

            // When the reader gives no value, GrossMass keeps whatever it already held.
            if (grossMassValue.HasValue)
            {
                // Valuation worksheets keep six decimal places, with halves rounded away from
                // zero. Other types keep three places using Math.Round's default to-even rule, so
                // an exact half such as 2.0005 becomes 2.000 while 2.0015 becomes 2.002.
                rowToPopulate.GrossMass = worksheetType == WorksheetTypeEnum.Valuation ?
                    Math.Round(grossMassValue.Value, 6, MidpointRounding.AwayFromZero) :
                    Math.Round(grossMassValue.Value, 3);
            }
        }
    }
}

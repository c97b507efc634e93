/*
 * Locates the net mass column in a worksheet header row by its configured captions, then reads and
 * rounds that column's value into each row. Setup must run first to find the column index that
 * PopulateRowFromColumn uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    public class WorksheetRowNetMassPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Stays null until Setup finds a matching header cell.
        /// </summary>
        private int? m_NetMassColumnIndex;
        private readonly NetMassColumnMetaData m_NetMassMetaData = new NetMassColumnMetaData();

        public WorksheetRowNetMassPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        /// <summary>
        /// Only the first header cell whose value matches a known caption, ignoring case, is used;
        /// the scan stops there.
        /// </summary>
        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (var cell in topRow.Cells)
            {
                if (m_NetMassMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_NetMassColumnIndex = topRow.Cells.IndexOf(cell);
                    return;
                }
            }
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var columnData in worksheetColumnData)
            {
                if (columnData.ColumnKeyUri == m_NetMassMetaData.Uri)
                {
                    m_NetMassMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        /// <summary>
        /// When no value comes back, NetMass on the row is left unchanged.
        /// </summary>
        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            var netMass = GetDecimalCellValue(currentRow, m_NetMassColumnIndex, validationErrors, "Net Mass");

            if (netMass != null)
            {
                // Rms worksheets keep six decimal places and all others keep three, with halves
                // rounded away from zero; for example, 12.3455 becomes 12.346 on a non-Rms sheet.
                rowToPopulate.NetMass = worksheetType == WorksheetTypeEnum.Rms ? Math.Round((decimal)netMass, 6, MidpointRounding.AwayFromZero) : Math.Round((decimal)netMass, 3, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Holds the key URI used to pick net mass captions from the column configuration.
        /// </summary>
        private class NetMassColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/netMass";

            public List<string> KnownCaptions { get; } = new List<string>();
        }
    }
}

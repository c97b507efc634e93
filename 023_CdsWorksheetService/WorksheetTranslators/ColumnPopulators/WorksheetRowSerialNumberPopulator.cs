/*
 * Reads a serial number column into each worksheet row. Setup loads the captions configured for
 * the serial number key, then records the position of the first header cell that matches one of
 * them, ignoring case. PopulateRowFromColumn uses that position for every data row.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.SpreadsheetReader;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    public class WorksheetRowSerialNumberPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        private readonly SerialNumberColumnMetaData m_SerialNumberMetaData = new SerialNumberColumnMetaData();
        private int? m_SerialNumberColumnIndex;

        public WorksheetRowSerialNumberPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (var cell in topRow.Cells)
            {
                // Returning on the first match means that when several header cells carry a known
                // caption, the leftmost one is used.
                if (m_SerialNumberMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_SerialNumberColumnIndex = topRow.Cells.IndexOf(cell);
                    return;
                }
            }
        }

        private void PopulateKnownColumnCaptions(IEnumerable<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var column in worksheetColumnData)
            {
                if (column.ColumnKeyUri == m_SerialNumberMetaData.Uri)
                {
                    m_SerialNumberMetaData.KnownCaptions.Add(column.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // Unlike the SKU populator there is no guard here, so SerialNumber is assigned the
            // helper's result on every call, whether or not the column was found. The pattern caps
            // the value at 20 characters of any kind.
            rowToPopulate.SerialNumber = GetCellValueByMaxLengthMatchingRegex(currentRow, m_SerialNumberColumnIndex, 20, @"^.{0,20}$", validationErrors, "Serial Number", true);
        }

        private class SerialNumberColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/serialNumber"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }
    }
}

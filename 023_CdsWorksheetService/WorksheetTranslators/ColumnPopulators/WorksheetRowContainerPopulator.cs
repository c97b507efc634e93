/*
 * Finds which spreadsheet columns hold container numbers and turns their cell values into
 * container entities on each worksheet row. Setup must run first: it gathers the captions
 * configured for the container-number column key, then records the index of every header cell
 * matching one of them. PopulateRowFromColumn then reads each recorded column of a data row,
 * checks the value and appends one container per non-blank cell.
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
    public class WorksheetRowContainerPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        #region Inner Classes

        /// <summary>
        /// Holds the fixed column key URI for container numbers and the captions collected for it
        /// from the worksheet column data.
        /// </summary>
        private class ContainerColumnMetaData
        {
            public string Uri { get { return "uri://worksheetColumn/containerNumber"; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }


        #endregion 

        #region Instance variables and fields

        private readonly ContainerColumnMetaData m_ContainerMetaData = new ContainerColumnMetaData();
        /// <summary>
        /// Header-cell positions whose text matched a container caption; filled by Setup and never
        /// cleared, so each Setup call appends to it.
        /// </summary>
        private readonly IList<int> m_ContainerColumns = new List<int>();
        #endregion

        #region Constructors

        public WorksheetRowContainerPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider) { }
        #endregion

        #region Public methods

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);
            foreach (var cell in topRow.Cells)
            {
                // Matching ignores case, so a caption "Container" picks up a header cell
                // "CONTAINER". Several matching headers each add their index; matches at cells 3
                // and 5 give [3, 5].
                if (m_ContainerMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                    m_ContainerColumns.Add(topRow.Cells.IndexOf(cell));
            }

        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType,
            IList<string> validationErrors)
        {
            // Created even when no container columns were found, so callers get an empty list
            // rather than null.
            if(rowToPopulate.Containers == null)
                rowToPopulate.Containers = new List<ICdsContainer>();
            foreach (var containerNumberColumnIndex in m_ContainerColumns)
            {
                var containerCell = currentRow.Cells.ElementAtOrDefault(containerNumberColumnIndex);
                // ElementAtOrDefault yields null when the row is shorter than the header, so short
                // rows and blank cells add no container.
                if (containerCell == null || string.IsNullOrWhiteSpace(containerCell.Value))
                    continue;
                // Limits the value to 17 uppercase letters or digits and reports problems into
                // validationErrors under the "Container Number" label.
                var containerNumber = GetCellValueByMaxLengthMatchingRegex(currentRow, containerNumberColumnIndex,
                    17, "^[A-Z0-9]{1,17}$", validationErrors, "Container Number", true);
                var newContainer = DomainEntitiesProvider.CreateSequoiaEntity<ICdsContainer>();
                newContainer.Number = containerNumber;
                rowToPopulate.Containers.Add(newContainer);
            }

        }

        #endregion

        #region private methods

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var column in worksheetColumnData)
            {
                // The URI comparison is exact and case-sensitive, and captions accumulate across
                // calls.
                if (column.ColumnKeyUri == m_ContainerMetaData.Uri)
                    m_ContainerMetaData.KnownCaptions.Add(column.ColumnCaption);
            }
        }
        #endregion
    }
}

/*
 * Reads additional procedure codes from each worksheet column whose header matches a caption
 * configured for the additional-procedure-code URI, and appends one procedure-code entity per such
 * column to every row. Setup must run before any row is populated. It loads the captions, then
 * walks the header row and stores the position of each matching cell. PopulateRowFromColumn then
 * reads every stored position from the current row through the base class helper, adding codes in
 * header order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    public class WorksheetRowAdditionalProcedureCodePopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Holds the fixed URI that selects this field's column-data entries, plus the captions
        /// gathered for it; the list stays empty until Setup runs.
        /// </summary>
        private class AdditionalProcedureCodeColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/addProcedureCode"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private readonly AdditionalProcedureCodeColumnMetaData m_AdditionalProcedureCodeMetaData = new AdditionalProcedureCodeColumnMetaData();

        /// <summary>
        /// Header positions of the matching columns, filled by Setup and read for every data row.
        /// </summary>
        private readonly IList<int> m_AdditionalProcedureCodeColumns = new List<int>();

        public WorksheetRowAdditionalProcedureCodePopulator(ISequoiaEntityLookupService lookupService,
                                                            IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // The scan below depends on these captions being present; repeated Setup calls keep
            // appending, which would read each matching column more than once per row.
            PopulateKnownColumnCaptions(worksheetColumnData);
            foreach (var cell in topRow.Cells)
            {
                // A header counts when it equals any known caption ignoring case under the
                // invariant culture; several matching headers each add their own position.
                if (m_AdditionalProcedureCodeMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_AdditionalProcedureCodeColumns.Add(topRow.Cells.IndexOf(cell));
                }
            }
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var worksheetColumn in worksheetColumnData)
            {
                // Only entries whose URI equals this one exactly contribute a caption; all other
                // column data is ignored here.
                if (worksheetColumn.ColumnKeyUri == m_AdditionalProcedureCodeMetaData.Uri)
                {
                    m_AdditionalProcedureCodeMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // The list is created only when missing, so any procedure codes already present are
            // preserved and new ones follow them.
            if (rowToPopulate.AdditionalProcedureCodes == null)
            {
                rowToPopulate.AdditionalProcedureCodes = new List<Common.Domain.Entities.Cds.ICdsProcedureCode>();
            }
            foreach (int additionalProcedureCodeColumnIndex in m_AdditionalProcedureCodeColumns)
            {
                // The pattern takes exactly three characters from A-Z and 0-9 with a length limit
                // of 3; A12 fits, while A1 or A123 does not. The field is mandatory.
                var additionalProcedureCode = GetCellValueByMaxLengthMatchingRegex(currentRow, additionalProcedureCodeColumnIndex, 3,
                    @"^[A-Z0-9]{3}$", validationErrors, "Additional Procedure Code", /* mandatory */ true);

                // One entity is created and added for each stored column regardless of the
                // helper's result, so the number of codes equals the number of matching headers.
                var rowAdditionalProcedureCode = DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Cds.ICdsProcedureCode>();
                rowAdditionalProcedureCode.Code = additionalProcedureCode;
                rowToPopulate.AdditionalProcedureCodes.Add(rowAdditionalProcedureCode);
            }
        }
    }
}

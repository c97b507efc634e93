/*
 * Fills one worksheet row object from one spreadsheet row, using column definitions given
 * beforehand, and adds validation problems to a list that the caller owns.
 */
using System.Collections.Generic;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces
{
    public interface IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Takes the top row and the column data, which PopulateRowFromColumn does not receive, so
        /// callers run it first.
        /// </summary>
        void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData);
        void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType,
                                   IList<string> validationErrors);
    }
}

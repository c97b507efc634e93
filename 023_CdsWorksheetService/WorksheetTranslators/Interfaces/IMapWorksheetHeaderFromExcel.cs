/*
 * Builds a worksheet header from spreadsheet header rows, adding any problems found to the
 * validation error list that the caller passes in.
 */
using System.Collections.Generic;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces
{
    public interface IMapWorksheetHeaderFromExcel
    {
        ICdsWorksheetHeader MapWorksheetHeader(IList<IRow> worksheetHeaderRows, IList<string> validationErrors);
    }
}

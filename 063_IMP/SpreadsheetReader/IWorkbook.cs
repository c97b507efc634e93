/*
 * A workbook as its list of worksheets.
 */
using System.Collections.Generic;

namespace CYRETIX.Common.SpreadsheetReader
{
    public interface IWorkbook
    {
        List<IWorksheet> Worksheets { get; }
    }
}

/*
 * One spreadsheet row as an indexable list of cells.
 */
using System.Collections.Generic;

namespace CYRETIX.Common.SpreadsheetReader
{
    public interface IRow
    {
        IList<ICell> Cells { get; }
    }
}

/*
 * A named worksheet with its rows.
 */
using System.Collections.Generic;

namespace CYRETIX.Common.SpreadsheetReader
{
    public interface IWorksheet
    {
        string Name { get; }
        IList<IRow> Rows { get;}
    }
}

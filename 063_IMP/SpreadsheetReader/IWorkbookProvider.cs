/*
 * Opens a workbook from a stream in either the Xlsx or the Biff format.
 */
using System.IO;

namespace CYRETIX.Common.SpreadsheetReader
{
    public enum SpreadsheetType
    {
        Xlsx,
        Biff
    }

    public interface IWorkbookProvider
    {
        IWorkbook GetWorkbook(Stream stream, SpreadsheetType spreadsheetType);
    }
}

// Reads an Excel workbook (BIFF .xls or OpenXml .xlsx) into the CYRETIX.Common.SpreadsheetReader model,
// on ExcelDataReader (the Koogra-based reader these callers name is not part of the first commit).
using System.Collections.Generic;
using System.IO;
using CYRETIX.Common.SpreadsheetReader;
using ExcelDataReader;

namespace CYRETIX.SpreadsheetReaders.Koogra
{
    public class WorkbookProvider : IWorkbookProvider
    {
        /// <summary>
        /// Biff picks the binary reader, and any other type picks the OpenXml reader. The do/while
        /// reads the first sheet before NextResult moves on, so every sheet becomes a Worksheet in
        /// file order.
        /// </summary>
        public IWorkbook GetWorkbook(Stream stream, SpreadsheetType spreadsheetType)
        {
            var workbook = new Workbook();
            using (var reader = spreadsheetType == SpreadsheetType.Biff
                       ? ExcelReaderFactory.CreateBinaryReader(stream)
                       : ExcelReaderFactory.CreateOpenXmlReader(stream))
            {
                do
                {
                    var worksheet = new Worksheet(reader.Name);
                    while (reader.Read())
                    {
                        var row = new Row();
                        // Each row gets FieldCount cells, the width of the current sheet, so rows
                        // within one sheet have the same number of cells, with blank cells
                        // included as their raw values.
                        for (var i = 0; i < reader.FieldCount; i++)
                        {
                            row.Cells.Add(new Cell(reader.GetValue(i)));
                        }
                        worksheet.Rows.Add(row);
                    }
                    workbook.Worksheets.Add(worksheet);
                } while (reader.NextResult());
            }
            return workbook;
        }

        private class Workbook : IWorkbook
        {
            public List<IWorksheet> Worksheets { get; } = new List<IWorksheet>();
        }

        private class Worksheet : IWorksheet
        {
            public Worksheet(string name) { Name = name; }
            public string Name { get; }
            public IList<IRow> Rows { get; } = new List<IRow>();
        }

        private class Row : IRow
        {
            public IList<ICell> Cells { get; } = new List<ICell>();
        }

        private class Cell : ICell
        {
            public Cell(object rawValue) { RawValue = rawValue; }
            public object RawValue { get; }
            /// <summary>
            /// Value is the raw value's default ToString, so it is null when the cell is empty and
            /// follows the current culture for numbers and dates.
            /// </summary>
            public string Value => RawValue?.ToString();
        }
    }
}

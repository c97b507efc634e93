/*
 * Checks the Excel import translator end to end on a minimal .xlsx package built in memory. Cell
 * and Sheet produce SpreadsheetML rows, and Workbook zips two of them as a workbook whose first
 * sheet holds the header and whose second holds the item rows. Each test hands that stream to the
 * provider's translator. One test traces header and row values into the worksheet, and the other
 * shows a malformed number stopping the import.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Worksheet.Translators.Providers;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.WorksheetTranslators
{
    public class ExcelImportWorksheetTranslatorTests
    {
        // a cell: text as an inline string, numbers as they are (@ stands for the row number)
        static string Cell(int column, object value)
        {
            // Column is zero-based, and from 26 on a first letter is added: column 13 gives N@,
            // while column 29 gives 'A' plus 29/26-1=0, which is A, then 29%26=3, which is D,
            // making AD@. This covers at most two letters.
            var reference = (column < 26 ? "" : ((char)('A' + column / 26 - 1)).ToString()) + (char)('A' + column % 26) + "@";
            // Strings are written as inline strings, so the package needs no shared-strings part,
            // and any other value is written with its ToString.
            return value is string
                ? "<c r=\"" + reference + "\" t=\"inlineStr\"><is><t>" + value + "</t></is></c>"
                : "<c r=\"" + reference + "\"><v>" + value + "</v></c>";
        }

        static string Sheet(params string[] rows)
        {
            // Rows are numbered from 1 and each @ is replaced by that number, while the dimension
            // always runs from A1 to column AD, the widest cell these tests use.
            return "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><dimension ref=\"A1:AD" + rows.Length + "\"/><sheetData>" +
                   string.Concat(rows.Select((r, i) => "<row r=\"" + (i + 1) + "\">" + r.Replace("@", (i + 1).ToString()) + "</row>")) + "</sheetData></worksheet>";
        }

        static MemoryStream Workbook(string headerSheet, string rowsSheet)
        {
            var stream = new MemoryStream();
            // The third argument leaves the stream open, so disposing the archive writes the zip
            // directory without closing the MemoryStream.
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                Action<string, string> add = (name, xml) =>
                {
                    // Disposing the writer closes the entry, which create mode requires before the
                    // next entry is opened.
                    using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), Encoding.UTF8)) writer.Write(xml);
                };
                // The content types, the root relationship to xl/workbook.xml, the workbook
                // listing sheets Header and Rows under ids s1 and s2, and the relationships from
                // those ids to the sheet files together make up the package.
                add("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>" +
                    "<Default Extension=\"xml\" ContentType=\"application/xml\"/></Types>");
                add("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"r1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                add("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" " +
                    "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets>" +
                    "<sheet name=\"Header\" sheetId=\"1\" r:id=\"s1\"/><sheet name=\"Rows\" sheetId=\"2\" r:id=\"s2\"/></sheets></workbook>");
                add("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"s1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/>" +
                    "<Relationship Id=\"s2\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet2.xml\"/></Relationships>");
                add("xl/worksheets/sheet1.xml", headerSheet);
                add("xl/worksheets/sheet2.xml", rowsSheet);
            }
            stream.Position = 0;
            return stream;
        }

        [Fact]
        public void ImportWorkbookBecomesAWorksheetWithItsRows()
        {
            // Each sheet starts with a title row. The header data row holds the invoice number in
            // column 0, a date serial in column 2 that the test expects to read as 15 March 2020,
            // and the net mass in column 13.
            var header = Sheet(Cell(0, "Invoice"), Cell(0, "INV1") + Cell(1, "PO1") + Cell(2, 43905) + Cell(3, "MAWB") + Cell(4, "HAWB") + Cell(5, "T1") + Cell(13, 12.5));
            // The first item row has X in column AD, while the second holds only an empty AD cell
            // and is expected to be left out.
            var rows = Sheet(Cell(0, "Line"),
                             Cell(0, 7) + Cell(1, "ORD1") + Cell(2, "P1") + Cell(5, "Widgets #1") + Cell(7, 1.23456) + Cell(24, 3) + Cell(29, "X"),
                             Cell(29, ""));
            var provider = new ExcelXlsxImportWorksheetTranslatorProvider(new DomainEntitiesProvider(new UnityContainer()));

            var worksheet = provider.GetTranslator(Workbook(header, rows)).TranslateWorksheet();

            Assert.Equal("Import", worksheet.WorksheetType);
            Assert.Equal("INV1", worksheet.InvoiceNumber);
            Assert.Equal(new DateTime(2020, 3, 15), worksheet.ShipmentDate);
            Assert.Equal(12.5m, worksheet.NetMass);
            Assert.True(worksheet.ApportionNetMassByValue);
            var row = Assert.Single(worksheet.WorksheetRows);
            Assert.Equal(7, row.LineNumber);
            Assert.Equal("ORD1", row.OrderNumber);
            // The test expects the # to be dropped from the description and the gross mass 1.23456
            // to be rounded to three places, giving 1.235.
            Assert.Equal("Widgets 1", row.GoodsDescription);
            Assert.Equal(1.235m, row.ItemGrossMass);
            Assert.Equal(3, row.PackagesNumberOf);
            Assert.Same(worksheet, row.Parent);
        }

        // A row whose gross mass is not a number stops the import with the converter's row and cell message
        // instead of importing the row without its mass
        [Fact]
        public void AnInvalidNumberInARowStopsTheImportWithItsRowAndCell()
        {
            var header = Sheet(Cell(0, "Invoice"), Cell(0, "INV1") + Cell(5, "T1"));
            var rows = Sheet(Cell(0, "Line"), Cell(1, "ORD1") + Cell(7, "12,5kg") + Cell(29, "X"));
            var provider = new ExcelXlsxImportWorksheetTranslatorProvider(new DomainEntitiesProvider(new UnityContainer()));

            var error = Assert.Throws<InvalidOperationException>(() => provider.GetTranslator(Workbook(header, rows)).TranslateWorksheet());

            // Row 1 is the first item row under the title row, which is sheet row 2, and cell 7 is
            // the zero-based column H holding the gross mass.
            Assert.Equal("The value '12,5kg' in row 1, cell 7 is not a valid decimal", error.Message);
        }
    }
}

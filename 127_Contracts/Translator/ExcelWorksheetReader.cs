/*
 * Wraps an already opened workbook so translators can reach it through Reader, which is set once
 * in the constructor.
 */
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.Worksheet.Translators.Interface;

namespace CYRETIX.Sequoia.Worksheet.Translators.Translator
{
    public class ExcelWorksheetReader : IWorksheetReader<IWorkbook>
    {
        public IWorkbook Reader { get; private set; }

        public ExcelWorksheetReader(IWorkbook workbook)
        {
            Reader = workbook;
        }
    }
}

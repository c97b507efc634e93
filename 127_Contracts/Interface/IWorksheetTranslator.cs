/*
 * Contract for turning a parsed worksheet source into a worksheet header.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;


namespace CYRETIX.Sequoia.Worksheet.Translators.Interface
{
    public interface IWorksheetTranslator
    {
        IWorksheetHeader TranslateWorksheet();
    }
}

/*
 * Contract for picking a worksheet translator that reads a given stream.
 */
using System.IO;

namespace CYRETIX.Sequoia.Worksheet.Translators.Interface
{
    public interface IWorksheetTranslatorProvider
    {
        IWorksheetTranslator GetTranslator(Stream worksheetStream);
    }
}

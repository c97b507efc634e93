/*
 * Returns a worksheet translator chosen by a name string.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces
{
    public interface ICdsWorksheetTranslatorFactory
    {
        ICdsWorksheetTranslator GetTranslator(string translatorName);
    }
}

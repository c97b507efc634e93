/*
 * Holds the uppercase text labels for the worksheet translators: import Excel, export Excel and
 * XML.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class CdsWorksheetTranslators
    {
        public const string ImportExcel = "IMPORT EXCEL";
        public const string ExportExcel = "EXPORT EXCEL";
        public const string Xml = "XML";
    }
}

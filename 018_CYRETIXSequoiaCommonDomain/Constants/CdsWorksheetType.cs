/*
 * Holds the two display strings naming CDS import and export worksheets.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class CdsWorksheetType
    {
        public const string CdsImport = "CDS Import";
        public const string CdsExport = "CDS Export";
    }
}

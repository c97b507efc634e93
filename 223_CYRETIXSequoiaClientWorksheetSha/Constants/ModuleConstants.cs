/*
 * Holds the string keys for importing, creating and deleting Cds and Chief worksheets, one
 * constant per operation and worksheet kind, six in all.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.Constants
{
    public class ModuleConstants
    {
        public const string ImportChiefWorksheet = "importChiefWorksheet";
        public const string CreateCdsWorksheet = "createCdsWorksheet";
        public const string CreateChiefWorksheet = "createChiefWorksheet";
        public const string DeleteCdsWorksheet = "deleteCdsWorksheet";
        public const string DeleteChiefWorksheet = "deleteChiefWorksheet";
        public const string ImportCdsWorksheet = "importCdsWorksheet";
    }
}

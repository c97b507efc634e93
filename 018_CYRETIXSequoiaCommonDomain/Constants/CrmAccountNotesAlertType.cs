/*
 * Uppercase alert type strings that tell import declaration notes from export ones.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class CrmAccountNotesAlertType
    {
        public const string ImportDeclaration = "IMPORTDECLARATION";

        public const string ExportDeclaration = "EXPORTDECLARATION";
    }
}

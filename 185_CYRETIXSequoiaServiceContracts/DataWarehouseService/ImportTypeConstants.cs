/*
 * Holds two import type names, each with a value spelled the same as its field.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DataWarehouseService
{
    public static class ImportTypeConstants
    {
        public static string DeclarationFind = "DeclarationFind";
        public static string CdsDeclarationFind = "CdsDeclarationFind";
    }
}

/*
 * Holds one public string const, which C# copies into every caller at compile time.
 */
namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    public static class Constants
    {
        public const string PetaPocoSequoiaDataWarehouseDatabaseName = "PetaPocoSequoiaDataWarehouseDatabase";
    }
}

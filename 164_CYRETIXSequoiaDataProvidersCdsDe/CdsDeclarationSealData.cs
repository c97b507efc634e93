/*
 * PetaPoco row class for Sequoia.CdsDeclarationSeal, keyed by IdentificationNumber. AutoIncrement
 * is false, so the caller's value is inserted as the key.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsDeclarationSeal")]
    [PrimaryKey("IdentificationNumber", AutoIncrement = false)]
    internal class CdsDeclarationSealData : ICdsDeclarationSealData
    {
        public string IdentificationNumber { get; set; }

        [Ignore]
        public int Order { get; set; }
    }
}

/*
 * PetaPoco row class for Sequoia.CdsPackage that holds a Type, Marks and an int Number, which is
 * stored as 0 when unset; Order is unmapped.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsPackage")]
    [PrimaryKey("Order")]
    internal class CdsPackageData : ICdsPackageData
    {
        public string Type { get; set; }

        public int Number { get; set; }

        public string Marks { get; set; }

        [Ignore]
        public int Order { get; set; }
    }
}

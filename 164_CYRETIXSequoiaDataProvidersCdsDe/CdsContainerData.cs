/*
 * PetaPoco row class for Sequoia.CdsContainer, keyed by Number, which is also its only mapped
 * column.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsContainer")]
    [PrimaryKey("Number")]
    internal class CdsContainerData : ICdsContainerData
    {
        public string Number { get; set; }

        [Ignore]
        public int Order { get; set; }
    }
}

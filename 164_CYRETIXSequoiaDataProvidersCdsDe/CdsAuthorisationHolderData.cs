/*
 * PetaPoco row class for Sequoia.CdsAuthorisationHolder. Code and Order carry [Ignore], so
 * Identifier is the only column PetaPoco reads or writes.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsAuthorisationHolder")]
    [PrimaryKey("Code")]
    internal class CdsAuthorisationHolderData : ICdsAuthorisationHolderData
    {
        [Ignore]
        public string Code { get; set; }

        public string Identifier { get; set; }

        [Ignore]
        public int Order { get; set; }
    }
}

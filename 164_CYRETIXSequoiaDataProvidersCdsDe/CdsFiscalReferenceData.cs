/*
 * PetaPoco row class for Sequoia.CdsFiscalReference that pairs a Role with an Identifier; Order is
 * unmapped and stays 0 after a fetch.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsFiscalReference")]
    [PrimaryKey("Identifier")]
    internal class CdsFiscalReferenceData : ICdsFiscalReferenceData
    {
        public string Role { get; set; }

        public string Identifier { get; set; }

        [Ignore]
        public int Order { get; set; }
    }
}

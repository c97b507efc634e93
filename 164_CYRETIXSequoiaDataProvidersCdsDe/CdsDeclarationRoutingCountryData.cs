/*
 * PetaPoco row class for Sequoia.CdsDeclarationRoutingCountry, with Country as its only mapped
 * column; Order is unmapped and stays 0 after a fetch.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsDeclarationRoutingCountry")]
    [PrimaryKey("Order")]
    internal class CdsDeclarationRoutingCountryData : ICdsDeclarationRoutingCountryData
    {
        public string Country { get; set; }

        [Ignore]
        public int Order { get; set; }
    }
}

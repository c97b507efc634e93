/*
 * PetaPoco row class for Sequoia.CdsProcedureCode, with Code as its only mapped column; Order
 * stays 0 after a fetch.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsProcedureCode")]
    [PrimaryKey("Order")]
    internal class CdsProcedureCodeData : ICdsProcedureCodeData
    {
        public string Code { get; set; }

        [Ignore]
        public int Order { get; set; }
    }
}

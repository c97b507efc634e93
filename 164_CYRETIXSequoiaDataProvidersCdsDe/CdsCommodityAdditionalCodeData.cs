/*
 * PetaPoco row class for Sequoia.CdsCommodityAdditionalCode, with Code as its only mapped column.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsCommodityAdditionalCode")]
    [PrimaryKey("Order")]
    internal class CdsCommodityAdditionalCodeData : ICdsCommodityAdditionalCodeData
    {
        public string Code { get; set; }

        /// <summary>
        /// PetaPoco does not map this property, so it stays 0 after a fetch.
        /// </summary>
        [Ignore]
        public int Order { get; set; }
    }
}

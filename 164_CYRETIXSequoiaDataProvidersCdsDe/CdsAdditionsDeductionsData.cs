/*
 * PetaPoco row class for Sequoia.CdsAdditionsDeductions that holds a code with an optional amount
 * and that amount's currency.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsAdditionsDeductions")]
    [PrimaryKey("Code")]
    internal class CdsAdditionsDeductionsData : ICdsAdditionsDeductionsData
    {
        public string Currency { get; set; }

        /// <summary>
        /// This is nullable, so a missing amount is stored as NULL rather than as zero.
        /// </summary>
        public decimal? Amount { get; set; }

        public string Code { get; set; }

        [Ignore]
        public int Order { get; set; }
    }
}

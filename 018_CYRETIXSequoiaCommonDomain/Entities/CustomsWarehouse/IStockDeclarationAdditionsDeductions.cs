/*
 * Declares one addition or deduction entry: a currency, a nullable amount, a code and a required
 * integer Order.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface IStockDeclarationAdditionsDeductions : ISequoiaEntity
    {
        string Currency { get; set; }

        decimal? Amount { get; set; }

        string Code { get; set; }

        /// <summary>
        /// Non-nullable, so every entry left unset shares Order 0.
        /// </summary>
        int Order { get; set; }
    }
}

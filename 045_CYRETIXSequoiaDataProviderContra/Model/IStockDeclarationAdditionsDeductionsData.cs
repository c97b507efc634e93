#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Data containing adjustments to non-transient data for declarations.
    /// </summary>
    public interface IStockDeclarationAdditionsDeductionsData
    {
        /// <summary>
        ///     The primary key for the record.
        /// </summary>
        Guid StockDeclarationAdditionsDeductionsId { get; set; }

        /// <summary>
        ///     The stock declaration this addition or deduction applies to.
        /// </summary>
        Guid AssociatedStockDeclarationId { get; set; }

        /// <summary>
        ///     The accounting currency to apply to the amount.
        /// </summary>
        string Currency { get; set; }

        /// <summary>
        ///     The amount of the addition or deduction.
        /// </summary>
        Nullable<decimal> Amount { get; set; }

        /// <summary>
        ///     The accounting code for the addition deduction.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     The display or sorting order for the object.
        /// </summary>
        int Order { get; set; }
    }
}

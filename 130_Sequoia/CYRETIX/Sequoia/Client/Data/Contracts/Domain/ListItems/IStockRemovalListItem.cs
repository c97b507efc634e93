/*
 * Declares the shape of one StockRemoval list row: removal id, the declarations it may link to, an
 * exception message, removal state, references, stock lot and number, goods and product, quantity
 * and value removed, removal date, modification time and site.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's StockRemoval list, as the list service returns it.
    /// </summary>
    public interface IStockRemovalListItem : IRecordIdentifier
    {
        Guid StockRemovalId { get; set; }

        /// <summary>
        /// DeclarationId and CdsDeclarationId are both nullable, so a removal may carry either,
        /// both or neither.
        /// </summary>
        Guid? DeclarationId { get; set; }

        Guid? CdsDeclarationId { get; set; }

        /// <summary>
        /// ExceptionMessage is a free string; a row with no exception may leave it null or empty.
        /// </summary>
        string ExceptionMessage { get; set; }

        Guid RemovalStateId { get; set; }

        string RemovalState { get; set; }

        string StockRemovalReference { get; set; }

        string CustomerRemovalReference { get; set; }

        int StockLotNumber { get; set; }

        string StockNumber { get; set; }

        string GoodsDescription { get; set; }

        string ProductCode { get; set; }

        /// <summary>
        /// QuantityRemoved and ValueRemoved are non-nullable decimals, so a row always has both,
        /// zero when unset.
        /// </summary>
        decimal QuantityRemoved { get; set; }

        decimal ValueRemoved { get; set; }

        DateTime RemovalDate { get; set; }

        DateTime? ModifiedOn { get; set; }

        string Site { get; set; }
    }
}

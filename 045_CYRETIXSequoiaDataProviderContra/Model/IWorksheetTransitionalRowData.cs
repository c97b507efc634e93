using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to manage data between clients and server
    /// </summary>
    public interface IWorksheetTransitionalRowData
    {
        /// <summary>
        /// Identifier for the worksheet row
        /// </summary>
        Guid WorksheetRowId { get; set; }

        /// <summary>
        /// Identifier for the transitional row
        /// </summary>
        Guid TransitionalRowId { get; set; }

        /// <summary>
        /// Identifier for the cds declaration item
        /// </summary>
        Guid CdsDeclarationItemId { get; set; }

        /// <summary>
        /// Gross mass of all stock associated with transitional row
        /// </summary>
        decimal? ItemGrossMass { get; set; }

        /// <summary>
        /// Net mass of all stock associated with transitional row
        /// </summary>
        decimal? ItemNetMass { get; set; }

        /// <summary>
        /// Qty of stock associated with transitional row
        /// </summary>
        decimal? Quantity { get; set; }

        /// <summary>
        /// The unit price of the stock associated with the transitional row
        /// </summary>
        decimal? UnitPrice { get; set; }

        /// <summary>
        /// The total value the stock was removed at from the warehouse
        /// </summary>
        decimal? TotalValue { get; set; }

        /// <summary>
        /// The statistical value of the item
        /// </summary>
        decimal? ItemStatisticalValue { get; set; }
        
        /// <summary>
        /// User that created it
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        /// When it was created
        /// </summary>
        DateTime CreatedOn { get; set; }
    }
}

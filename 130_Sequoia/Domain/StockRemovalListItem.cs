/*
 * Carries one stock removal row for IStockRemovalListItem as plain settable properties, keyed by
 * StockRemovalId through PrimaryKey.
 */
namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    using System;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    public class StockRemovalListItem : IStockRemovalListItem
    {
        public Guid PrimaryKey
        {
            get
            {
                return this.StockRemovalId;
            }
        }

        public Guid StockRemovalId { get; set; }

        /// <summary>
        /// DeclarationId and CdsDeclarationId are separate nullable links; nothing here requires
        /// exactly one of them, so both or neither may be set.
        /// </summary>
        public Guid? DeclarationId { get; set; }

        public Guid? CdsDeclarationId { get; set; }
        
        public string ExceptionMessage { get; set; }

        public Guid RemovalStateId { get; set; }

        public string RemovalState { get; set; }

        public string StockRemovalReference { get; set; }

        public string CustomerRemovalReference { get; set; }

        public int StockLotNumber { get; set; }

        public string StockNumber { get; set; }

        public string GoodsDescription { get; set; }

        public string ProductCode { get; set; }

        /// <summary>
        /// QuantityRemoved and ValueRemoved are independent decimals with no sign or range check.
        /// </summary>
        public decimal QuantityRemoved { get; set; }

        public decimal ValueRemoved { get; set; }

        public DateTime RemovalDate { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public string Site { get; set; }
    }
}
